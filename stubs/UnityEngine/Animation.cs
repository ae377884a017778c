// Stand-in for the Unity engine (UnityEngine): Animator with its parameters and state machine
// behaviours, AnimatorStateInfo, AnimationEvent, SpriteRenderer and Sprite. No animation is
// played: the caller (a test or the example) raises state changes with EnterState / ExitState;
// between them each frame sends OnStateUpdate.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }

    public struct AnimatorStateInfo
    {
        readonly string stateName, stateTag;

        public AnimatorStateInfo(string name, string tag)
        {
            stateName = name;
            stateTag = tag;
        }

        public bool IsName(string name) { return stateName == name; }
        public bool IsTag(string tag) { return stateTag == tag; }
        public int shortNameHash { get { return (stateName ?? "").GetHashCode(); } }
    }

    public class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        /// <summary>The state machine behaviours of the animator's controller.</summary>
        public readonly List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
        AnimatorStateInfo? state;

        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) { object v; return parameters.TryGetValue(name, out v) ? (int)v : 0; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && (bool)v; }

        /// <summary>Raised by the caller: the animator enters a state of layer 0.</summary>
        public void EnterState(string name, string tag = "")
        {
            state = new AnimatorStateInfo(name, tag);
            foreach (var b in behaviours.ToArray()) b.OnStateEnter(this, state.Value, 0);
        }

        /// <summary>Raised by the caller: the animator leaves a state of layer 0.</summary>
        public void ExitState(string name, string tag = "")
        {
            state = null;
            foreach (var b in behaviours.ToArray()) b.OnStateExit(this, new AnimatorStateInfo(name, tag), 0);
        }

        /// <summary>Each frame, after Update: the behaviours of the state it is in get OnStateUpdate.</summary>
        internal void UpdateState()
        {
            if (state != null && isActiveAndEnabled)
                foreach (var b in behaviours.ToArray()) b.OnStateUpdate(this, state.Value, 0);
        }
    }

    public class AnimationEvent
    {
        public string functionName;
        public string stringParameter;
        public float floatParameter;
        public int intParameter;
        public Object objectReferenceParameter;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 extents { get { return size * 0.5f; } }
    }

    /// <summary>A sprite's mesh: a unit quad about its centre unless OverrideGeometry gives another.</summary>
    public class Sprite : Object
    {
        public Vector2[] vertices { get; private set; }
        public ushort[] triangles { get; private set; }
        public Vector2[] uv { get; private set; }
        public Bounds bounds { get; private set; }

        public Sprite()
        {
            OverrideGeometry(new[] { new Vector2(-0.5f, -0.5f), new Vector2(-0.5f, 0.5f), new Vector2(0.5f, 0.5f), new Vector2(0.5f, -0.5f) },
                new ushort[] { 0, 1, 2, 2, 3, 0 });
        }

        /// <summary>Sets the mesh; the uv map each vertex across the bounds.</summary>
        public void OverrideGeometry(Vector2[] vertices, ushort[] triangles)
        {
            this.vertices = vertices;
            this.triangles = triangles;
            Vector2 min = vertices[0], max = vertices[0];
            foreach (var v in vertices)
            {
                min = new Vector2(Mathf.Min(min.x, v.x), Mathf.Min(min.y, v.y));
                max = new Vector2(Mathf.Max(max.x, v.x), Mathf.Max(max.y, v.y));
            }
            bounds = new Bounds((min + max) * 0.5f, max - min);
            uv = System.Array.ConvertAll(vertices, v => new Vector2((v.x - min.x) / (max.x - min.x), (v.y - min.y) / (max.y - min.y)));
        }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }
}
