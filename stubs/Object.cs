// Stand-in for the Unity engine: the base of every engine object (name, "destroyed equals null"),
// Instantiate, Destroy, DontDestroyOnLoad, FindObjectsOfType, and the attributes the game uses.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        internal string m_name = "";
        internal bool m_destroyed;

        /// <summary>A component's name is its game object's name, as in Unity.</summary>
        public string name
        {
            get { var c = this as Component; return c != null && (object)c.m_gameObject != null ? c.m_gameObject.m_name : m_name; }
            set { var c = this as Component; if (c != null && (object)c.m_gameObject != null) c.m_gameObject.m_name = value; else m_name = value; }
        }

        internal static bool IsAlive(Object o) { return (object)o != null && !o.m_destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool la = IsAlive(a), lb = IsAlive(b);
            if (!la || !lb) return la == lb;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return IsAlive(o); }
        public override bool Equals(object other) { return other == null ? !IsAlive(this) : other is Object o && this == o; }
        public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        internal Object MemberwiseCopy() { return (Object)MemberwiseClone(); }

        public static T Instantiate<T>(T original) where T : Object { return Runtime.Instantiate(original, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Runtime.Instantiate(original, position, rotation);
        }

        /// <summary>Destroyed at the end of the current (or, between frames, the next) frame, as Unity does.</summary>
        public static void Destroy(Object obj) { Runtime.RequestDestroy(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.m_gameObject;
            if (!IsAlive(go)) return;
            var t = go.m_transform;
            while (t.m_parent != null) t = t.m_parent;
            t.m_gameObject.m_keepOnLoad = true;
        }

        /// <summary>Live objects on active game objects; the array's element type is <paramref name="type"/>.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            if (type == null || !typeof(Object).IsAssignableFrom(type)) throw new ArgumentException("FindObjectsOfType needs a UnityEngine.Object type");
            var found = new List<Object>();
            foreach (var go in Runtime.Objects)
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (var c in go.m_components) if (type.IsInstanceOfType(c)) found.Add(c);
            }
            var arr = Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++) arr.SetValue(found[i], i);
            return (Object[])arr;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    /// <summary>Adding a component with this attribute first adds the component it names.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type m_type;
        public RequireComponent(Type requiredComponent) { m_type = requiredComponent; }
    }
}
