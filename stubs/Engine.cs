// Stand-in for the engine: game objects with their components, routines run frame by frame on the
// host's clock, and the vector and colour values that the scripts pass around.
// Host keeps the stand-in's own state, one per process: the clock, the running routines and the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Varwin;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Object, this one has no name and no Destroy or Instantiate. The name is a
    /// field of GameObject.
    /// </summary>
    public class Object
    {
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        public readonly List<GameObject> children = new List<GameObject>();
        public string name;
        /// <summary>
        /// Unity keeps place and turn on the object's Transform, where a child moves with its
        /// parent. Here they are plain fields, so moving a parent leaves its children where they
        /// are.
        /// </summary>
        public Vector3 position;
        public Vector3 eulerAngles;

        public GameObject(string name) => this.name = name;

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>
        /// Unity calls Awake and OnEnable on a component as it is added, and later Start and
        /// Update. This stub calls none of them.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponentInChildren<T>(bool includeInactive) where T : class => Find<T>(gameObject, includeInactive);

        private static T Find<T>(GameObject obj, bool includeInactive) where T : class
        {
            if (!obj.activeSelf && !includeInactive) return null;
            return obj.GetComponent<T>() ?? obj.children.Select(child => Find<T>(child, includeInactive)).FirstOrDefault(found => found != null);
        }
    }

    public class MonoBehaviour : Component
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Host.Run(routine);
    }

    public sealed class Coroutine
    {
        private readonly IEnumerator routine;
        private object awaited;

        internal Coroutine(IEnumerator routine) => this.routine = routine;

        internal bool Done { get; private set; }

        internal bool Ready => awaited switch
        {
            Coroutine other => other.Done,
            WaitForSecondsRealtime wait => wait.Over,
            _ => true
        };

        internal void Advance()
        {
            Done = !routine.MoveNext();
            awaited = Done ? null : routine.Current;
        }
    }

    public class WaitForSecondsRealtime
    {
        private readonly double until;

        /// <summary>
        /// Unity's WaitForSecondsRealtime counts real, unscaled time. This stub counts the host's
        /// clock, which moves only when Host.Step is called.
        /// </summary>
        public WaitForSecondsRealtime(float seconds) => until = Host.Time + seconds;

        // The clock adds up frames of 0.1 s, which a double holds only nearly.
        internal bool Over => Host.Time >= until - 1e-6;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
            var distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance <= maxDistanceDelta) return target;
            var part = maxDistanceDelta / distance;
            return new Vector3(current.x + dx * part, current.y + dy * part, current.z + dz * part);
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F2}, {1:F2}, {2:F2}, {3:F2})", r, g, b, a);
    }

    // The host's side: it starts a scene, moves the clock on frame by frame and hears scene loads.
    public static class Host
    {
        private static readonly List<Coroutine> running = new List<Coroutine>();

        public static Action<string> SceneLoadRequested;

        public static double Time { get; private set; }

        public static float DeltaTime { get; private set; }

        public static WrappersCollection Scene { get; private set; }

        public static void StartScene(WrappersCollection scene, SceneLogic logic)
        {
            running.Clear();
            Time = 0;
            Scene = scene;
            logic.Begin(scene);
        }

        // One frame: the clock moves on and every waiting routine is stepped once.
        public static void Step(float seconds)
        {
            Time += seconds;
            DeltaTime = seconds;
            foreach (var routine in running.ToArray())
            {
                if (routine.Ready) routine.Advance();
            }
            running.RemoveAll(routine => routine.Done);
        }

        internal static Coroutine Run(IEnumerator routine)
        {
            var coroutine = new Coroutine(routine);
            coroutine.Advance();
            if (!coroutine.Done) running.Add(coroutine);
            return coroutine;
        }

        // Starts every handler of an event as a routine with the event's arguments.
        internal static void Raise(Delegate handlers, params object[] args)
        {
            if (handlers == null) return;
            foreach (var handler in handlers.GetInvocationList())
            {
                Run((IEnumerator)handler.DynamicInvoke(args));
            }
        }
    }
}
