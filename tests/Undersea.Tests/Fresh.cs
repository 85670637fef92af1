using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and empty PlayerPrefs.</summary>
public abstract class Fresh
{
    protected Fresh()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
    }

    protected static T Make<T>() where T : Component
    {
        return Scenes.Wire(new GameObject(typeof(T).Name).AddComponent<T>());
    }

    /// <summary>Whether the object is gone: a destroyed object is no longer found, even active.</summary>
    protected static bool Gone(GameObject gameObject)
    {
        gameObject.SetActive(true);
        return GameObject.Find(gameObject.name) != gameObject;
    }

    protected static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
