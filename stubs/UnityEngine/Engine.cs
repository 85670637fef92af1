// Stand-in for the Unity player loop (host part only): frames, Invoke calls, coroutines, destroys and level loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Pending { public MonoBehaviour target; public string method; public double due; }
        class Routine { public MonoBehaviour owner; public IEnumerator steps; public double due; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        static readonly List<Pending> calls = new List<Pending>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static int levelToLoad = -1;
        internal static double clock;

        // Float frame times add up a little short of whole seconds.
        const double Slack = 1e-5;

        /// <summary>
        /// One frame: scaled time, Awake, Start, FixedUpdate, Update, due Invoke calls and coroutine
        /// steps, pending destroys, a pending level load.
        /// </summary>
        public static void Step(float deltaTime = 0.02f)
        {
            Time.deltaTime = deltaTime * Time.timeScale;
            clock += Time.deltaTime;
            Input.NextFrame();
            var all = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            // Awake runs at the next Step, not inside AddComponent as in Unity for an active
            // object, so fields set right after AddComponent are already filled when it runs.
            foreach (var b in all.Where(b => !b.awoken))
            {
                if (b.destroyed || !b.gameObject.activeSelf) continue;
                b.awoken = true;
                Call(b, "Awake", null);
            }
            foreach (var b in all.Where(b => !b.started))
            {
                if (b.destroyed || !b.awoken || !b.isActiveAndEnabled) continue;
                b.started = true;
                // A coroutine that Start begins and that yields null resumes in this same Step,
                // because its due time equals the current clock; Unity resumes it a frame later.
                if (Call(b, "Start", null) is IEnumerator steps) Advance(new Routine { owner = b, steps = steps });
            }
            // FixedUpdate runs once per Step on the frame time, where Unity runs it on a fixed
            // timestep, zero or more times a frame.
            foreach (var phase in new[] { "FixedUpdate", "Update" })
            {
                foreach (var b in all.Where(b => b.started))
                {
                    if (!b.destroyed && b.isActiveAndEnabled) Call(b, phase, null);
                }
            }
            foreach (var c in calls.Where(c => c.due <= clock + Slack).OrderBy(c => c.due).ToList())
            {
                calls.Remove(c);
                if (!c.target.destroyed) Call(c.target, c.method, null);
            }
            foreach (var r in routines.Where(r => r.due <= clock + Slack).ToList())
            {
                routines.Remove(r);
                if (!r.owner.destroyed) Advance(r);
            }
            foreach (var o in doomed.ToList()) Remove(o);
            doomed.Clear();
            if (levelToLoad >= 0)
            {
                foreach (var o in objects.Where(o => !kept.Contains(o)).ToList()) Remove(o);
                Application.loadedLevel = levelToLoad;
                levelToLoad = -1;
            }
        }

        /// <summary>Frames of 0.02 s for that much unscaled time.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Ceiling(seconds / 0.02 - Slack); i > 0; i--) Step();
        }

        /// <summary>Drops every object, pending call and coroutine; PlayerPrefs stay.</summary>
        public static void Reset()
        {
            objects.Clear();
            kept.Clear();
            doomed.Clear();
            calls.Clear();
            routines.Clear();
            levelToLoad = -1;
            clock = 0;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            Application.loadedLevel = 0;
            Input.Reset();
        }

        internal static void Schedule(MonoBehaviour target, string method, float delay)
        {
            calls.Add(new Pending { target = target, method = method, due = clock + delay });
        }

        /// <summary>Finds the method by name through reflection, private and inherited ones too, as Unity does.</summary>
        internal static object Call(MonoBehaviour target, string name, object arg)
        {
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
            {
                for (var t = target.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                }
                methods[key] = method;
            }
            if (method == null) return null;
            var args = method.GetParameters().Length == 1 ? new[] { arg } : null;
            return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        static void Advance(Routine r)
        {
            if (!r.steps.MoveNext()) return;
            r.due = clock + (r.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
            routines.Add(r);
        }

        static void Remove(Object o)
        {
            o.destroyed = true;
            if (o is GameObject g)
            {
                objects.Remove(g);
                // No OnDisable or OnDestroy message is sent, unlike Unity.
                foreach (var c in g.components) c.destroyed = true;
            }
            else if (o is Component c)
            {
                c.gameObject.components.Remove(c);
            }
        }
    }
}
