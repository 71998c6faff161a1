// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, RectTransform). The engine is a host program and is not rebuilt: this is a
// plain object tree with the lifecycle calls the game's scripts rely on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private static int s_NextInstanceId = 1;
        private readonly int m_InstanceId = s_NextInstanceId++;
        internal bool m_Destroyed;

        public virtual string name { get; set; }

        public int GetInstanceID()
        {
            return m_InstanceId;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = x is null || x.m_Destroyed;
            bool yNull = y is null || y.m_Destroyed;
            if (xNull || yNull)
            {
                return xNull && yNull;
            }

            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return exists != null;
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && m_Destroyed;
        }

        public override int GetHashCode()
        {
            return m_InstanceId;
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", name, GetType().FullName);
        }

        public static Object Instantiate(Object original)
        {
            return Instantiate(original, null);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Instantiate((Object)original, parent);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }

            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                // A plain Object is copied field by field, so its reference fields stay shared
                // with the original; Unity copies such an object through serialization instead.
                Object copy = (Object)original.MemberwiseClone();
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = Cloner.CloneTree(source, map);
            clone.name = source.name + "(Clone)";
            clone.transform.SetParent(parent);
            clone.Awaken();
            return original is GameObject ? clone : map[original];
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj == null)
            {
                return;
            }

            Engine.DestroyLater(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (obj == null)
            {
                return;
            }

            obj.DestroyNow();
        }

        public static void DestroyObject(Object obj)
        {
            Destroy(obj);
        }

        internal virtual void DestroyNow()
        {
            m_Destroyed = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> s_All = new List<GameObject>();
        internal readonly List<Component> m_Components = new List<Component>();
        private bool m_ActiveSelf = true;

        /// <summary>
        /// True for an object loaded as an asset (a prefab): it is in no scene and gets no lifecycle calls.
        /// </summary>
        internal bool m_IsAsset;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, false)
        {
        }

        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type type in components)
            {
                AddComponent(type);
            }
        }

        internal GameObject(string name, bool isAsset)
        {
            this.name = name;
            m_IsAsset = isAsset;
            Attach(new Transform());
            s_All.Add(this);
        }

        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// Any string is accepted here; Unity rejects a tag that is not defined in the project's
        /// tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        /// <summary>
        /// Any int is accepted here; Unity allows only layers 0 to 31.
        /// </summary>
        public int layer { get; set; }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                return m_ActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
            }
        }

        internal bool InScene
        {
            get
            {
                Transform root = transform;
                while (root.parent != null)
                {
                    root = root.parent;
                }

                return !root.gameObject.m_IsAsset && !m_Destroyed;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
            {
                return;
            }

            bool wasActive = activeInHierarchy;
            m_ActiveSelf = value;
            if (wasActive != activeInHierarchy && InScene)
            {
                NotifyActiveChanged(activeInHierarchy);
            }
        }

        internal void NotifyActiveChanged(bool active)
        {
            if (active)
            {
                Awaken();
                return;
            }

            foreach (Component component in m_Components.ToArray())
            {
                (component as Behaviour)?.Disable();
            }

            foreach (Transform child in transform.Children)
            {
                if (child.gameObject.m_ActiveSelf)
                {
                    child.gameObject.NotifyActiveChanged(false);
                }
            }
        }

        /// <summary>
        /// Awake and OnEnable for every component of this active tree that has not had them yet, parents first.
        /// </summary>
        internal void Awaken()
        {
            if (!activeInHierarchy || !InScene)
            {
                return;
            }

            foreach (Component component in m_Components.ToArray())
            {
                (component as Behaviour)?.Awaken();
            }

            foreach (Transform child in transform.Children)
            {
                child.gameObject.Awaken();
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType == typeof(RectTransform) && !(transform is RectTransform))
                {
                    ReplaceTransform(new RectTransform());
                }

                return transform;
            }

            foreach (RequireComponent require in componentType.GetCustomAttributes<RequireComponent>(true))
            {
                foreach (Type required in require.Types)
                {
                    if (required != null && GetComponent(required) == null)
                    {
                        AddComponent(required);
                    }
                }
            }

            Component component = (Component)Activator.CreateInstance(componentType, true);
            Attach(component);
            if (InScene && activeInHierarchy)
            {
                (component as Behaviour)?.Awaken();
            }

            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            if (component is Transform t)
            {
                transform = t;
                m_Components.Insert(0, component);
            }
            else
            {
                m_Components.Add(component);
            }
        }

        internal void ReplaceTransform(RectTransform rectTransform)
        {
            Transform old = transform;
            m_Components.Remove(old);
            rectTransform.CopyFrom(old);
            Attach(rectTransform);
        }

        public T GetComponent<T>()
        {
            foreach (Component component in m_Components)
            {
                if (component is T found && !component.m_Destroyed)
                {
                    return found;
                }
            }

            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component component in m_Components)
            {
                if (type.IsInstanceOfType(component) && !component.m_Destroyed)
                {
                    return component;
                }
            }

            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> result = new List<T>();
            foreach (Component component in m_Components)
            {
                if (component is T found && !component.m_Destroyed)
                {
                    result.Add(found);
                }
            }

            return result.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T[] found = GetComponentsInChildren<T>(false);
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> result = new List<T>();
            CollectInChildren(result, includeInactive);
            return result.ToArray();
        }

        private void CollectInChildren<T>(List<T> result, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }

            result.AddRange(GetComponents<T>());
            foreach (Transform child in transform.Children)
            {
                child.gameObject.CollectInChildren(result, includeInactive);
            }
        }

        /// <summary>
        /// Compares the whole name only, so a name such as "Parent/Child" finds nothing here; Unity
        /// treats a name containing '/' as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in s_All)
            {
                if (go.name == name && go.InScene && go.activeInHierarchy)
                {
                    return go;
                }
            }

            return null;
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed)
            {
                return;
            }

            foreach (Transform child in transform.Children)
            {
                child.gameObject.DestroyNow();
            }

            bool inScene = InScene;
            foreach (Component component in m_Components.ToArray())
            {
                if (inScene && component is Behaviour behaviour)
                {
                    behaviour.Disable();
                    behaviour.CallDestroy();
                }

                component.m_Destroyed = true;
            }

            m_Destroyed = true;
            transform.SetParent(null);
            s_All.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        /// <summary>
        /// A component's name is its GameObject's.
        /// </summary>
        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return gameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        /// <summary>
        /// Unity refuses to destroy a Transform; this stub has no such check, so destroying one
        /// removes it from its GameObject's component list.
        /// </summary>
        internal override void DestroyNow()
        {
            if (m_Destroyed)
            {
                return;
            }

            if (this is Behaviour behaviour && gameObject.InScene)
            {
                behaviour.Disable();
                behaviour.CallDestroy();
            }

            gameObject.m_Components.Remove(this);
            m_Destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        private bool m_Enabled = true;
        internal bool m_Awoken;
        internal bool m_IsEnabledInLoop;
        internal bool m_Started;

        public bool enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }

                m_Enabled = value;
                if (!value)
                {
                    Disable();
                }
                else if (gameObject.InScene && gameObject.activeInHierarchy)
                {
                    Awaken();
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_Enabled && gameObject.activeInHierarchy; }
        }

        internal void Awaken()
        {
            if (!m_Awoken)
            {
                m_Awoken = true;
                Lifecycle.Call(this, "Awake");
                if (m_Destroyed || !gameObject.activeInHierarchy)
                {
                    return;
                }
            }

            if (m_Enabled && !m_IsEnabledInLoop)
            {
                m_IsEnabledInLoop = true;
                Engine.s_Behaviours.Add(this);
                Lifecycle.Call(this, "OnEnable");
            }
        }

        internal void Disable()
        {
            if (m_IsEnabledInLoop)
            {
                m_IsEnabledInLoop = false;
                Engine.s_Behaviours.Remove(this);
                Lifecycle.Call(this, "OnDisable");
            }
        }

        internal void CallDestroy()
        {
            if (m_Awoken)
            {
                Lifecycle.Call(this, "OnDestroy");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> m_Children = new List<Transform>();
        private Transform m_Parent;

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>
        /// World position combines only parent positions and scales: there is no rotation, unlike
        /// Unity. Example: parent at (10, 0, 0) with scale 2 and child localPosition (1, 0, 0)
        /// gives (12, 0, 0).
        /// </summary>
        public Vector3 position
        {
            get
            {
                return m_Parent == null ? localPosition : m_Parent.position + Vector3.Scale(m_Parent.lossyScale, localPosition);
            }
            set
            {
                localPosition = m_Parent == null ? value : Vector3.Scale(value - m_Parent.position, Vector3.Inverse(m_Parent.lossyScale));
            }
        }

        public Vector3 lossyScale
        {
            get { return m_Parent == null ? localScale : Vector3.Scale(m_Parent.lossyScale, localScale); }
        }

        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value); }
        }

        public int childCount
        {
            get { return m_Children.Count; }
        }

        internal Transform[] Children
        {
            get { return m_Children.ToArray(); }
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        /// <summary>
        /// Unity by default adjusts the local values so the world position stays the same; this
        /// stub ignores worldPositionStays and never changes localPosition or localScale, so a
        /// reparented object's world position follows its new parent.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (m_Parent == parent)
            {
                return;
            }

            bool wasActive = gameObject.activeInHierarchy && gameObject.InScene;
            m_Parent?.m_Children.Remove(this);
            m_Parent = parent;
            parent?.m_Children.Add(this);
            bool isActive = gameObject.activeInHierarchy && gameObject.InScene;
            if (wasActive != isActive)
            {
                gameObject.NotifyActiveChanged(isActive);
            }
        }

        public Transform GetChild(int index)
        {
            return m_Children[index];
        }

        public int GetSiblingIndex()
        {
            return m_Parent == null ? 0 : m_Parent.m_Children.IndexOf(this);
        }

        public void SetSiblingIndex(int index)
        {
            if (m_Parent != null)
            {
                m_Parent.m_Children.Remove(this);
                m_Parent.m_Children.Insert(Math.Min(Math.Max(index, 0), m_Parent.m_Children.Count), this);
            }
        }

        /// <summary>
        /// Finds a descendant by a path of child names separated by '/'.
        /// </summary>
        public Transform Find(string n)
        {
            Transform current = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current.m_Children)
                {
                    if (child.gameObject.name == part)
                    {
                        next = child;
                        break;
                    }
                }

                if (next == null)
                {
                    return null;
                }

                current = next;
            }

            return current;
        }

        public IEnumerator GetEnumerator()
        {
            return Children.GetEnumerator();
        }

        internal void CopyFrom(Transform other)
        {
            localPosition = other.localPosition;
            localScale = other.localScale;
            m_Parent = other.m_Parent;
            if (m_Parent != null)
            {
                m_Parent.m_Children[m_Parent.m_Children.IndexOf(other)] = this;
            }

            m_Children.AddRange(other.m_Children);
            foreach (Transform child in m_Children)
            {
                child.m_Parent = this;
            }

            other.m_Children.Clear();
            other.m_Parent = null;
        }
    }

    public sealed class RectTransform : Transform
    {
        public delegate void ReapplyDrivenProperties(RectTransform driven);

        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

        /// <summary>
        /// Here anchoredPosition is simply localPosition's x and y; in Unity it is measured from
        /// the anchor reference point, and this stub has no anchors.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        /// <summary>
        /// Computed as if the pivot were always the centre, since this stub has no pivot; for
        /// sizeDelta (100, 100) it gives (-50, -50, 100, 100), as Unity does only for a pivot of
        /// (0.5, 0.5).
        /// </summary>
        public Rect rect
        {
            get { return new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y); }
        }
    }

    /// <summary>
    /// Calls a lifecycle message (Awake, Start, Update, ...) on a behaviour by name, as the engine does.
    /// </summary>
    internal static class Lifecycle
    {
        private static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

        internal static bool Has(Behaviour behaviour, string message)
        {
            return Find(behaviour.GetType(), message) != null;
        }

        internal static void Call(Behaviour behaviour, string message)
        {
            MethodInfo method = Find(behaviour.GetType(), message);
            if (method == null)
            {
                return;
            }

            try
            {
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        private static MethodInfo Find(Type type, string message)
        {
            if (s_Methods.TryGetValue((type, message), out MethodInfo found))
            {
                return found;
            }

            for (Type t = type; t != null && t != typeof(Behaviour); t = t.BaseType)
            {
                found = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (found != null)
                {
                    break;
                }
            }

            s_Methods[(type, message)] = found;
            return found;
        }
    }
}
