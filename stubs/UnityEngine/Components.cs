// Stand-in for Unity's built-in components and assets (colliders, rigidbody, renderers, animator, camera, GUI elements), written from what the scripts call.
using System;

namespace UnityEngine
{
    /// <summary>A plain collider is a unit box around its object.</summary>
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        public Vector3 center;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
    }

    [Flags]
    public enum RigidbodyConstraints { FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }

    public class Renderer : Component
    {
        Material own;

        public bool enabled { get; set; } = true;
        /// <summary>The renderer's own instance, so a change shows on this renderer alone.</summary>
        public Material material { get { return own ?? (own = new Material()); } }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Texture : Object { }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public class Animator : Behaviour
    {
        string state;

        public void Play(string stateName)
        {
            state = stateName;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { state = state };
        }
    }

    public struct AnimatorStateInfo
    {
        internal string state;

        public bool IsName(string name)
        {
            return state == name;
        }
    }

    public class Camera : Behaviour { }

    public class GUIText : Behaviour
    {
        public string text;
        public int fontSize;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;

        /// <summary>The position is a viewport fraction: times the screen size, plus pixelInset.</summary>
        public Rect GetScreenRect()
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
