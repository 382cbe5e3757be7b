// Stand-in for the Unity engine: objects, game objects, components and the transform hierarchy,
// with Unity's rule that a destroyed object counts as null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>Every object that is not destroyed, assets and inactive ones too, in creation order.</summary>
        internal static readonly List<Object> live = new List<Object>();
        internal bool destroyed;

        public Object()
        {
            live.Add(this);
            Engine.made?.Add(this);
        }

        public virtual string name { get; set; }

        public override string ToString() => name + " (" + GetType().FullName + ")";
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => (!a && !b) || (ReferenceEquals(a, b) && a);
        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>
        /// Casts the original to GameObject, so a component or an asset throws here, while Unity's
        /// Instantiate copies any Object.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var copy = ((GameObject)(Object)original).Copy(null);
            copy.Activated();
            return (T)(Object)copy;
        }

        /// <summary>
        /// Takes effect at once and sends no OnDisable, while Unity delays the destruction until
        /// after the current Update loop and calls OnDisable before OnDestroy.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.children.ToArray()) Destroy(child.gameObject);
                go.transform.SetParentOnly(null);
                foreach (var component in go.components.ToArray()) Destroy(component);
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                if (component is MonoBehaviour behaviour && behaviour.awoken) Engine.Send(behaviour, "OnDestroy");
            }
            live.Remove(obj);
            obj.destroyed = true;
        }

        /// <summary>
        /// Walks up to the root and keeps it, while Unity keeps only root objects or components on
        /// them and only warns for a child.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            var t = target is GameObject go ? go.transform : ((Component)target).transform;
            while (t.parent != null) t = t.parent;
            t.gameObject.kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object =>
            live.OfType<T>().Where(o => o is Component c && c.gameObject.activeInHierarchy).ToArray();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public int layer;
        public string tag = "Untagged";

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Turning an object off sends no OnDisable. Wake also runs Awake and OnEnable only once
        /// per component, whereas Unity calls OnDisable here and OnEnable every time the object
        /// becomes active again.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            Activated();
        }

        /// <summary>Awake and OnEnable for the components that have just become active for the first time.</summary>
        internal void Activated()
        {
            if (!activeInHierarchy || Engine.made != null) return;
            foreach (var component in components.ToArray()) component.Wake();
            foreach (var child in transform.children.ToArray()) child.gameObject.Activated();
        }

        public T AddComponent<T>() where T : Component
        {
            var component = (T)Activator.CreateInstance(typeof(T));
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy && Engine.made == null) component.Wake();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
                foreach (var c in t.gameObject.components.OfType<T>()) return c;
            return default;
        }

        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        void Collect<T>(List<T> found)
        {
            if (!activeInHierarchy) return;
            found.AddRange(components.OfType<T>());
            foreach (var child in transform.children) child.gameObject.Collect(found);
        }

        internal GameObject Copy(Transform parent)
        {
            var copy = new GameObject(parent == null ? name + "(Clone)" : name) { activeSelf = activeSelf, layer = layer, tag = tag };
            copy.transform.SetParentOnly(parent);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            foreach (var component in components.Where(c => !(c is Transform)))
            {
                var clone = component.Clone();
                clone.Attach(copy);
                live.Add(clone);
            }
            foreach (var child in transform.children.ToArray()) child.gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();

        internal virtual void Attach(GameObject owner)
        {
            gameObject = owner;
            destroyed = false;
            owner.components.Add(this);
        }

        /// <summary>
        /// A shallow copy whose fields still point where the original's do, while Unity's
        /// Instantiate remaps references inside the copied hierarchy to the copies.
        /// </summary>
        internal Component Clone() => (Component)MemberwiseClone();

        internal virtual void Wake() { }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain flag: setting it sends neither OnEnable nor OnDisable, unlike Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled => this && enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override void Attach(GameObject owner)
        {
            base.Attach(owner);
            awoken = started = false;
        }

        internal override void Wake()
        {
            if (awoken) return;
            awoken = true;
            Engine.Send(this, "Awake");
            Engine.Send(this, "OnEnable");
        }

        /// <summary>Runs the routine to its first yield at once; the frames go on with the rest.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Step(Engine.Add(this, routine, null));

        public void StopCoroutine(IEnumerator routine) =>
            Engine.routines.RemoveAll(r => r.owner == this && ReferenceEquals(r.body, routine));

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            var invoke = Engine.Add(this, null, methodName);
            invoke.due = Engine.time + time;
            invoke.rate = repeatRate;
        }
    }

    public class ScriptableObject : Object
    {
        /// <summary>Also makes assets with no parameterless constructor, as Unity does.</summary>
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            T asset;
            if (typeof(T).GetConstructor(Type.EmptyTypes) != null)
            {
                asset = Activator.CreateInstance<T>();
            }
            else
            {
                asset = (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
                typeof(Object).GetConstructor(Type.EmptyTypes).Invoke(asset, null);
            }
            // Sends only OnEnable, while Unity also calls Awake on a new ScriptableObject.
            if (Engine.made == null) Engine.Send(asset, "OnEnable");
            return asset;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            // Adds only the parent's position and ignores its scale, which Unity applies along
            // with rotation.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent
        {
            get => parentTransform;
            set => SetParent(value);
        }

        /// <summary>Keeps the world position, as Unity does by default.</summary>
        public void SetParent(Transform newParent)
        {
            var world = position;
            SetParentOnly(newParent);
            position = world;
            gameObject.Activated();
        }

        internal void SetParentOnly(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }
    }

    public static class Resources
    {
        /// <summary>Reads Resources/path.* beside the program; null when there is no such file.</summary>
        public static T Load<T>(string path) where T : Object
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            var asset = Activator.CreateInstance<T>();
            asset.name = Path.GetFileNameWithoutExtension(file);
            if (asset is TextAsset text) text.text = File.ReadAllText(file);
            return asset;
        }

        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Object.live.OfType<T>().ToArray();
    }
}
