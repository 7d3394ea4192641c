// Stand-in for the Unity engine: components that keep the state the game sets (Transform,
// colliders, renderers, light, particles, camera, text mesh). No physics or rendering runs.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject?.m_transform; } }
        public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }
        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }

        /// <summary>Called on a fresh copy made by Instantiate.</summary>
        internal virtual void AfterCopy() { }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (this is MonoBehaviour mb) Runtime.EnabledChanged(mb);
            }
        }
    }

    /// <summary>Plain placement: a position is its parent's position plus the local one (no
    /// rotation or scale of parents is applied); rotation and scale are stored as set.</summary>
    public class Transform : Component, IEnumerable
    {
        internal Vector3 m_localPosition;
        internal Quaternion m_rotation = Quaternion.identity;
        internal Vector3 m_localScale = new Vector3(1f, 1f, 1f);
        internal Transform m_parent;
        internal List<Transform> m_children = new List<Transform>();

        public Vector3 position
        {
            get { return m_parent == null ? m_localPosition : m_parent.position + m_localPosition; }
            set { m_localPosition = m_parent == null ? value : value - m_parent.position; }
        }
        public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
        public Quaternion rotation { get { return m_rotation; } set { m_rotation = value; } }
        public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }
        public Transform parent { get { return m_parent; } }

        public void SetParent(Transform parent) { SetParent(parent, true); }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            for (var p = parent; p != null; p = p.m_parent)
                if (p == this) { Debug.LogError("SetParent would make a loop"); return; }
            var world = position;
            var before = Runtime.CaptureActivity(m_gameObject);
            m_parent?.m_children.Remove(this);
            m_parent = parent;
            parent?.m_children.Add(this);
            if (worldPositionStays) position = world;
            Runtime.ApplyActivity(before);
        }

        /// <summary>A descendant by a path of child names "a/b"; inactive ones count.</summary>
        public Transform Find(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
            {
                Transform next = null;
                foreach (var c in t.m_children) if (c.m_gameObject.m_name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public IEnumerator GetEnumerator() { return m_children.ToArray().GetEnumerator(); }

        public void LookAt(Vector3 worldPosition)
        {
            var dir = worldPosition - position;
            if (dir.magnitude > 1e-6f) m_rotation = Quaternion.LookRotation(dir, new Vector3(0f, 1f, 0f));
        }
    }

    public class RectTransform : Transform { }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }
    public class BoxCollider : Collider { }
    public class SphereCollider : Collider { }
    public class BoxCollider2D : Behaviour { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        private Material m_material;

        /// <summary>The renderer's material as set (no per-renderer instancing); a renderer that was
        /// given none has a blank one of its own, as a renderer in a scene file always has one.</summary>
        public Material material
        {
            get { return m_material ?? (m_material = new Material { m_name = "Default-Material" }); }
            set { m_material = value; }
        }
        public int sortingOrder { get; set; }
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public class Light : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool enableEmission { get; set; } = true;
    }

    /// <summary>No physics engine: forces move nothing.</summary>
    public class Rigidbody : Component
    {
        public void AddForce(float x, float y, float z) { }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
    }

    /// <summary>Screen and world points map plainly (identity); rays go along +z.</summary>
    public class Camera : Behaviour
    {
        /// <summary>The active camera tagged "MainCamera", else a default one outside the scene.</summary>
        public static Camera main { get { return Runtime.MainCamera(); } }
        public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
        public Ray ScreenPointToRay(Vector3 position) { return new Ray(new Vector3(position.x, position.y, 0f), Vector3.forward); }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.Normalized(); }
        public Vector3 GetPoint(float distance) { return origin + direction * distance; }
    }

    public struct RaycastHit { }

    public static class Physics
    {
        /// <summary>No physics engine: a ray hits nothing.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = default(RaycastHit); return false; }
    }
}
