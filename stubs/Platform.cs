// Stand-in for the VR platform's scene runtime: the wrappers through which the logic sees objects,
// the scene's collection, the scene logic base, logic variables, event hooks, scene loading,
// clones and collisions. The host (the example, the tests) drives it through Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Varwin.Public;

namespace Varwin
{
    public class Wrapper
    {
        private readonly GameObject gameObject;
        internal readonly List<(DynamicWrapperCollection others, CollisionDispatcher.CollisionHandler handler)> CollisionStartHandlers =
            new List<(DynamicWrapperCollection, CollisionDispatcher.CollisionHandler)>();

        public Wrapper(GameObject gameObject) => this.gameObject = gameObject;

        // The object this one was cloned from; null when it is no clone.
        internal Wrapper Original { get; set; }

        public GameObject GetGameObject() => gameObject;

        public string GetName() => gameObject.name;

        public void Activate() => gameObject.SetActive(true);

        public void Deactivate() => gameObject.SetActive(false);

        public T GetBehaviour<T>() where T : Component => gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
    }

    // The scene's objects by id.
    public class WrappersCollection : SortedDictionary<int, Wrapper>
    {
        public DynamicWrapperCollection All => new DynamicWrapperCollection(Values);

        public dynamic Get(int id) => TryGetValue(id, out var wrapper) ? wrapper : null;

        public List<Wrapper> Get(string fullTypeName) => Values.Where(wrapper => wrapper.GetType().FullName == fullTypeName).ToList();

        public List<Wrapper> GetChildren(Wrapper obj) => obj.GetGameObject().children.Select(WrapperOf).ToList();

        internal Wrapper WrapperOf(GameObject obj) => Values.FirstOrDefault(wrapper => wrapper.GetGameObject() == obj);

        internal void Remove(Wrapper wrapper)
        {
            foreach (var id in Keys.Where(id => this[id] == wrapper).ToList()) Remove(id);
        }
    }

    // Every object of the scene as it is at each reading, clones included.
    public class DynamicWrapperCollection : IEnumerable<Wrapper>
    {
        private readonly IEnumerable<Wrapper> wrappers;

        public DynamicWrapperCollection(IEnumerable<Wrapper> wrappers) => this.wrappers = wrappers;

        public IEnumerator<Wrapper> GetEnumerator() => wrappers.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class SceneLogic : MonoBehaviour
    {
        protected WrappersCollection Collection { get; private set; }

        internal void Begin(WrappersCollection collection)
        {
            Collection = collection;
            StartCoroutine(PrepareScene());
            Setup();
            Events();
        }

        protected abstract IEnumerator PrepareScene();

        protected abstract void Setup();

        protected abstract void Events();

        protected abstract void OnPlatformModeChangedToVr();

        protected abstract void OnPlatformModeChangedToDesktop();
    }

    public struct LogicVariable
    {
        private object value;

        public event Func<object, object, IEnumerator> ValueChanged;

        public dynamic Value
        {
            get => value;
            set
            {
                var old = this.value;
                this.value = value;
                Host.Raise(ValueChanged, old, this.value);
            }
        }
    }

    public static class LogicUtils
    {
        // Hooks the logic's method handlerName to the event eventName of one wrapper or behaviour, or of
        // each wrapper of a collection.
        public static void AddEventHandler(SceneLogic logic, object source, string eventName, string handlerName)
        {
            var handler = logic.GetType().GetMethod(handlerName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            foreach (var target in source as IEnumerable<object> ?? new[] { source })
            {
                var sourceEvent = target.GetType().GetEvent(eventName);
                sourceEvent.AddEventHandler(target, Delegate.CreateDelegate(sourceEvent.EventHandlerType, logic, handler));
            }
        }
    }

    public static class Scene
    {
        public static void Load(string sceneId) => Host.SceneLoadRequested?.Invoke(sceneId);
    }

    public static class CloneManager
    {
        public static Wrapper CloneAtObjectPosition(Wrapper original, Wrapper place)
        {
            var source = original.GetGameObject();
            var copy = new GameObject(source.name) { position = place.GetGameObject().position };
            copy.AddComponent<VarwinObjectDescriptor>();
            copy.AddComponent(source.GetComponent<VarwinObjectDescriptor>().GetComponentInChildren<VarwinObject>(true).GetType());
            var clone = (Wrapper)Activator.CreateInstance(original.GetType(), copy);
            clone.Original = original;
            Host.Scene.Add(Host.Scene.Keys.Last() + 1, clone);
            return clone;
        }

        public static List<Wrapper> GetClones(Wrapper original) => Host.Scene.Values.Where(wrapper => wrapper.Original == original).ToList();

        public static void DestroyAllClones(Wrapper original) => GetClones(original).ForEach(Destroy);

        public static bool IsCloneOfObject(Wrapper obj, Wrapper original) => obj.Original == original;

        public static void Destroy(Wrapper clone) => Host.Scene.Remove(clone);
    }
}

namespace Varwin.Public
{
    public class VarwinObject : MonoBehaviour
    {
    }

    public class VarwinObjectDescriptor : MonoBehaviour
    {
    }

    public static class CollisionDispatcher
    {
        public delegate IEnumerator CollisionHandler(dynamic first, dynamic second);

        public static void AddCollisionStartHandler(Wrapper target, DynamicWrapperCollection others, CollisionHandler handler) =>
            target.CollisionStartHandlers.Add((others, handler));

        // The host: two objects start to touch. Hidden objects touch nothing.
        public static void StartTouch(Wrapper a, Wrapper b)
        {
            if (!a.GetGameObject().activeSelf || !b.GetGameObject().activeSelf) return;
            Dispatch(a, b);
            Dispatch(b, a);
        }

        // A clone answers to the handlers registered for its original too.
        private static void Dispatch(Wrapper first, Wrapper second)
        {
            foreach (var target in new[] { first, first.Original }.Where(target => target != null))
            {
                foreach (var (others, handler) in target.CollisionStartHandlers)
                {
                    if (others.Contains(second)) Host.Run(handler(first, second));
                }
            }
        }
    }
}
