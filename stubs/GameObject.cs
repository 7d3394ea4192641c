// Stand-in for the Unity engine: GameObject (activity, components, SendMessage, Find by name, path
// or tag). Objects made with `new GameObject` join the running scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal Transform m_transform;
        internal bool m_activeSelf = true;
        internal bool m_isAsset;     // loaded by Resources (or the default camera): never in the scene, never wakes
        internal bool m_keepOnLoad;  // DontDestroyOnLoad, set on roots
        internal string m_tag = "Untagged";

        public GameObject(string name) : this(name, false, true) { }

        internal GameObject(string name, bool asset, bool withTransform)
        {
            m_name = name ?? "";
            m_isAsset = asset;
            if (withTransform)
            {
                m_transform = new Transform { m_gameObject = this };
                m_components.Add(m_transform);
            }
            if (!asset) Runtime.RegisterObject(this);
        }

        public Transform transform { get { return m_transform; } }
        public string tag { get { return m_tag; } set { m_tag = value; } }
        public bool activeSelf { get { return m_activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_isAsset || m_destroyed) return false;
                for (var t = m_transform; t != null; t = t.m_parent)
                    if (!t.m_gameObject.m_activeSelf) return false;
                return true;
            }
        }

        [Obsolete("use SetActive / activeSelf")]
        public bool active { get { return m_activeSelf; } set { SetActive(value); } }

        /// <summary>Behaviours whose hierarchy activity changes get OnEnable (Awake first, the first
        /// time) or OnDisable; coroutines of deactivated behaviours stop.</summary>
        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            var before = Runtime.CaptureActivity(this);
            m_activeSelf = value;
            Runtime.ApplyActivity(before);
        }

        public T GetComponent<T>()
        {
            foreach (var c in m_components) if (c is T t) return t;
            return default(T);
        }

        internal Component GetComponentOfType(Type type)
        {
            foreach (var c in m_components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>Adds what [RequireComponent] names first; reaches non-public constructors; on an
        /// active object outside scene building the behaviour wakes at once (Awake, OnEnable).</summary>
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) { Debug.LogError("A game object has one Transform already"); return m_transform; }
            if (componentType == typeof(RectTransform)) return MakeRectTransform();
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (req.m_type == null || req.m_type.IsAbstract || GetComponentOfType(req.m_type) != null) continue;
                AddComponent(req.m_type);
            }
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.m_gameObject = this;
            m_components.Add(c);
            if (c is MonoBehaviour mb && !m_isAsset) Runtime.RegisterBehaviour(mb);
            return c;
        }

        // A RectTransform takes the place of the plain Transform, keeping place, parent and children.
        private RectTransform MakeRectTransform()
        {
            if (m_transform is RectTransform existing) return existing;
            var old = m_transform;
            var rt = new RectTransform
            {
                m_gameObject = this, m_localPosition = old.m_localPosition, m_rotation = old.m_rotation,
                m_localScale = old.m_localScale, m_parent = old.m_parent, m_children = old.m_children
            };
            foreach (var child in rt.m_children) child.m_parent = rt;
            if (old.m_parent != null) old.m_parent.m_children[old.m_parent.m_children.IndexOf(old)] = rt;
            m_components[m_components.IndexOf(old)] = rt;
            m_transform = rt;
            old.m_destroyed = true;
            return rt;
        }

        public void SendMessage(string methodName) { Runtime.SendMessage(this, methodName, null, false); }

        /// <summary>Calls every method of that name (public or not) on each MonoBehaviour of this
        /// active object; hosts deliver OnMouseDown, OnTriggerStay(collider) etc. this way.</summary>
        public void SendMessage(string methodName, object value) { Runtime.SendMessage(this, methodName, value, true); }

        /// <summary>An active object by name, or by a path "a/b/c" of names up its parents.</summary>
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            bool rooted = name.StartsWith("/");
            var parts = name.Trim('/').Split('/');
            foreach (var go in Runtime.Objects)
            {
                if (!go.activeInHierarchy) continue;
                var t = go.m_transform;
                int i = parts.Length - 1;
                for (; i >= 0 && t != null && t.m_gameObject.m_name == parts[i]; i--) t = t.m_parent;
                if (i < 0 && (!rooted || t == null)) return go;
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var found = new List<GameObject>();
            foreach (var go in Runtime.Objects) if (go.m_tag == tag && go.activeInHierarchy) found.Add(go);
            return found.ToArray();
        }

        public static GameObject FindWithTag(string tag)
        {
            foreach (var go in Runtime.Objects) if (go.m_tag == tag && go.activeInHierarchy) return go;
            return null;
        }
    }
}
