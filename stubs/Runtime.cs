// Stand-in for the Unity engine: the player loop behind EngineHost — the scene's objects, wake-up
// (Awake/OnEnable), frames (Start, Update, coroutines, LateUpdate, Invoke), Destroy, Instantiate
// and level loading. Exceptions thrown by game code are logged and the loop goes on, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Drives the imitation player loop. RegisterObject and RegisterBehaviour collect objects, and
    /// Wake sends Awake and then OnEnable. RunFrame advances FrameCount and the simulated clock,
    /// then runs Start, Update, coroutine steps, LateUpdate and due Invokes, and finally flushes
    /// queued destroys and pending loads. While LoadNow runs a scene's build action, s_building
    /// holds back each wake-up until the whole scene exists and its empty public fields are filled.
    /// Destroy requests wait in s_pendingDestroy until a flush, and loads asked for during a frame
    /// or a load wait in s_pendingLoad or s_pendingAsync. Reset destroys the objects and clears the
    /// scene state between runs.
    /// </summary>
    internal static class Runtime
    {
        private const double Eps = 1e-5;
        private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
        internal static readonly List<GameObject> Objects = new List<GameObject>();   // live scene objects, creation order
        private static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
        private static readonly List<Object> s_pendingDestroy = new List<Object>();
        private static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();
        private static List<GameObject> s_built;
        private static bool s_building, s_inFrame, s_loading, s_shuttingDown;
        private static int? s_pendingLoad;
        private static AsyncOperation s_pendingAsync;
        private static int s_asyncIndex, s_asyncFrame;
        private static Camera s_defaultCamera;

        internal static int FrameCount;
        internal static double Now;
        internal static int LoadedLevel;

        private sealed class InvokeEntry { public MonoBehaviour Owner; public string Method; public double Due; public int Frame; }

        // ---- objects and behaviours ----

        internal static void RegisterObject(GameObject go)
        {
            Objects.Add(go);
            if (s_building) s_built?.Add(go);
        }

        internal static void RegisterBehaviour(MonoBehaviour mb)
        {
            s_behaviours.Add(mb);
            if (!s_building) Wake(mb);
        }

        private static void Wake(MonoBehaviour mb)
        {
            if (!Object.IsAlive(mb) || !mb.m_gameObject.activeInHierarchy) return;
            if (!mb.m_awoken) { mb.m_awoken = true; Call(mb, "Awake"); }
            if (Object.IsAlive(mb) && mb.m_enabled && !mb.m_onEnableCalled && mb.m_gameObject.activeInHierarchy)
            {
                mb.m_onEnableCalled = true;
                Call(mb, "OnEnable");
            }
        }

        private static void Disable(MonoBehaviour mb)
        {
            if (!mb.m_onEnableCalled) return;
            mb.m_onEnableCalled = false;
            Call(mb, "OnDisable");
        }

        private static void WakeObject(GameObject go)
        {
            foreach (var c in go.m_components.ToArray()) if (c is MonoBehaviour mb) Wake(mb);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (s_building || !mb.m_awoken || !Object.IsAlive(mb) || !mb.m_gameObject.activeInHierarchy) return;
            if (mb.m_enabled) Wake(mb); else Disable(mb);
        }

        internal static List<KeyValuePair<GameObject, bool>> CaptureActivity(GameObject root)
        {
            var list = new List<KeyValuePair<GameObject, bool>>();
            void Walk(Transform t)
            {
                list.Add(new KeyValuePair<GameObject, bool>(t.m_gameObject, t.m_gameObject.activeInHierarchy));
                foreach (var c in t.m_children) Walk(c);
            }
            Walk(root.m_transform);
            return list;
        }

        internal static void ApplyActivity(List<KeyValuePair<GameObject, bool>> before)
        {
            foreach (var kv in before)
            {
                var go = kv.Key;
                if (!Object.IsAlive(go)) continue;
                bool now = go.activeInHierarchy;
                if (now == kv.Value) continue;
                if (now) { if (!s_building) WakeObject(go); continue; }
                foreach (var c in go.m_components.ToArray())
                {
                    if (!(c is MonoBehaviour mb)) continue;
                    Disable(mb);
                    StopCoroutines(mb, x => true);
                }
            }
        }

        // ---- messages ----

        private static MethodInfo FindMethod(Type type, string name)
        {
            if (s_methods.TryGetValue((type, name), out var found)) return found;
            MethodInfo one = null;
            for (var t = type; t != null && t.Assembly != typeof(Runtime).Assembly && one == null; t = t.BaseType)
                foreach (var m in t.GetMethods(Declared))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1 && (one == null || m.GetParameters().Length == 0)) one = m;
            s_methods[(type, name)] = one;
            return one;
        }

        private static object Run(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
        }

        /// <summary>Calls a message (Awake, Update, ...) if the behaviour's class has it.</summary>
        private static object Call(MonoBehaviour mb, string name)
        {
            var m = FindMethod(mb.GetType(), name);
            if (m == null) return null;
            var ps = m.GetParameters();
            return Run(mb, m, ps.Length == 0 ? null : new[] { DefaultOf(ps[0].ParameterType) });
        }

        private static object DefaultOf(Type t) { return t.IsValueType ? Activator.CreateInstance(t) : null; }

        internal static void SendMessage(GameObject go, string name, object value, bool hasValue)
        {
            if (!go.activeInHierarchy) return;
            bool received = false;
            foreach (var c in go.m_components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || !Object.IsAlive(mb)) continue;
                MethodInfo zero = null, one = null;
                for (var t = mb.GetType(); t != null && t.Assembly != typeof(Runtime).Assembly && zero == null && one == null; t = t.BaseType)
                    foreach (var m in t.GetMethods(Declared))
                    {
                        if (m.Name != name || m.IsGenericMethodDefinition) continue;
                        var ps = m.GetParameters();
                        if (ps.Length == 0) zero = zero ?? m;
                        else if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType || !hasValue : ps[0].ParameterType.IsInstanceOfType(value))) one = one ?? m;
                    }
                if (hasValue && one != null) Run(mb, one, new[] { value });
                else if (zero != null) Run(mb, zero, null);
                else if (one != null) Run(mb, one, new[] { DefaultOf(one.GetParameters()[0].ParameterType) });
                else continue;
                received = true;
            }
            if (!received) Debug.LogError("SendMessage " + name + " has no receiver on " + go.name + "!");
        }

        // ---- coroutines and Invoke ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName, Coroutine parent)
        {
            if (routine == null) return null;
            if (!Object.IsAlive(owner) || !owner.m_gameObject.activeInHierarchy) return LogInactive(owner);
            var c = new Coroutine { m_owner = owner, m_routine = routine, m_methodName = methodName };
            if (parent != null) parent.m_child = c;
            s_coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static Coroutine StartCoroutineByName(MonoBehaviour owner, string methodName, object value)
        {
            var m = FindMethod(owner.GetType(), methodName);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            if (!owner.m_gameObject.activeInHierarchy) return LogInactive(owner);
            var routine = (IEnumerator)Run(owner, m, m.GetParameters().Length == 0 ? null : new[] { value });
            return StartCoroutine(owner, routine, methodName, null);
        }

        private static Coroutine LogInactive(MonoBehaviour owner)
        {
            Debug.LogError("Coroutine couldn't be started because the game object '" + ((object)owner == null ? "" : owner.name) + "' is inactive!");
            return null;
        }

        private static void Advance(Coroutine c)
        {
            bool more;
            try { more = c.m_routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (c.m_done) return;
            if (!more || !Object.IsAlive(c.m_owner) || !c.m_owner.m_gameObject.activeInHierarchy) { Stop(c); return; }
            var y = c.m_routine.Current;
            c.m_wait = y;
            c.m_waitFrame = FrameCount;
            if (y is WaitForSeconds w) c.m_waitUntil = Now + w.m_seconds;
            else if (y is IEnumerator nested) StartCoroutine(c.m_owner, nested, null, c);
        }

        private static bool Ready(Coroutine c)
        {
            if (FrameCount <= c.m_waitFrame) return false;
            switch (c.m_wait)
            {
                case WaitForSeconds _: return Now >= c.m_waitUntil - Eps;
                case Coroutine other: return other.m_done;
                case AsyncOperation op: return op.isDone;
                case IEnumerator _: return c.m_child == null || c.m_child.m_done;
                default: return true;
            }
        }

        private static void Stop(Coroutine c)
        {
            c.m_done = true;
            if (c.m_child != null && !c.m_child.m_done) Stop(c.m_child);
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (var c in s_coroutines.ToArray())
                if (!c.m_done && c.m_owner == (object)owner && which(c)) Stop(c);
        }

        internal static void ScheduleInvoke(MonoBehaviour owner, string method, float delay)
        {
            s_invokes.Add(new InvokeEntry { Owner = owner, Method = method, Due = Now + delay, Frame = FrameCount });
        }

        // ---- destroy ----

        internal static void RequestDestroy(Object obj)
        {
            if (!Object.IsAlive(obj)) return;
            if (obj is Transform) { Debug.LogError("Destroying the Transform component is not permitted."); return; }
            if (obj is GameObject go && go.m_isAsset) { Debug.LogError("Destroying assets is not permitted."); return; }
            s_pendingDestroy.Add(obj);
        }

        private static void FlushDestroys()
        {
            for (int guard = 0; s_pendingDestroy.Count > 0 && guard < 100; guard++)
            {
                var list = s_pendingDestroy.ToArray();
                s_pendingDestroy.Clear();
                foreach (var o in list) DestroyNow(o, true);
            }
        }

        private static void DestroyNow(Object o, bool callbacks)
        {
            if (!Object.IsAlive(o)) return;
            if (o is GameObject go)
            {
                var all = new List<GameObject>();
                foreach (var kv in CaptureActivity(go)) all.Add(kv.Key);
                if (callbacks)
                {
                    foreach (var g in all) foreach (var c in g.m_components.ToArray()) if (c is MonoBehaviour mb) Disable(mb);
                    foreach (var g in all) foreach (var c in g.m_components.ToArray())
                        if (c is MonoBehaviour mb && mb.m_awoken && !mb.m_destroyed) Call(mb, "OnDestroy");
                }
                var t = go.m_transform;
                t.m_parent?.m_children.Remove(t);
                t.m_parent = null;
                foreach (var g in all)
                {
                    g.m_destroyed = true;
                    foreach (var c in g.m_components) Forget(c);
                }
                Objects.RemoveAll(g => g.m_destroyed);
            }
            else if (o is Component comp)
            {
                if (callbacks && comp is MonoBehaviour mb)
                {
                    Disable(mb);
                    if (mb.m_awoken) Call(mb, "OnDestroy");
                }
                comp.m_gameObject?.m_components.Remove(comp);
                Forget(comp);
            }
            else o.m_destroyed = true;
        }

        private static void Forget(Component c)
        {
            c.m_destroyed = true;
            if (!(c is MonoBehaviour mb)) return;
            s_behaviours.Remove(mb);
            StopCoroutines(mb, x => true);
            s_invokes.RemoveAll(e => e.Owner == (object)mb);
        }

        // ---- instantiate ----

        internal static T Instantiate<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            if (!Object.IsAlive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var go = original as GameObject ?? (original as Component)?.m_gameObject;
            if (go == null)
            {
                var copy = original.MemberwiseCopy();
                copy.m_name = original.m_name + "(Clone)";
                return (T)copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var made = new List<GameObject>();
            var root = CopyObject(go, null, map, made);
            root.m_name = go.m_name + "(Clone)";
            root.m_transform.m_localPosition = position ?? go.m_transform.position;
            root.m_transform.m_rotation = rotation ?? go.m_transform.m_rotation;
            foreach (var g in made)
                foreach (var c in g.m_components)
                    if (!(c is Transform)) Remap(c, map);
            foreach (var g in made)
                foreach (var c in g.m_components)
                    if (c is MonoBehaviour mb) s_behaviours.Add(mb);
            if (!s_building)
                foreach (var g in made) if (g.activeInHierarchy) WakeObject(g);
            return (T)map[original];
        }

        private static GameObject CopyObject(GameObject src, Transform parent, Dictionary<Object, Object> map, List<GameObject> made)
        {
            var go = new GameObject(src.m_name, false, false) { m_tag = src.m_tag, m_activeSelf = src.m_activeSelf };
            map[src] = go;
            made.Add(go);
            foreach (var c in src.m_components)
            {
                var cc = (Component)c.MemberwiseCopy();
                cc.m_gameObject = go;
                cc.AfterCopy();
                go.m_components.Add(cc);
                map[c] = cc;
                if (cc is Transform t)
                {
                    go.m_transform = t;
                    t.m_parent = parent;
                    t.m_children = new List<Transform>();
                    parent?.m_children.Add(t);
                }
            }
            foreach (var child in src.m_transform.m_children) CopyObject(child.m_gameObject, go.m_transform, map, made);
            return go;
        }

        // References into the copied hierarchy are pointed at the copies; lists and arrays of engine
        // objects are copied so the copy does not share them with the original.
        private static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (var t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(Declared))
                {
                    var v = f.GetValue(c);
                    if (v is Object o) { if (map.TryGetValue(o, out var r)) f.SetValue(c, r); }
                    else if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
                    {
                        var na = (Array)arr.Clone();
                        for (int i = 0; i < na.Length; i++)
                            if (na.GetValue(i) is Object e && map.TryGetValue(e, out var r)) na.SetValue(r, i);
                        f.SetValue(c, na);
                    }
                    else if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>)
                             && typeof(Object).IsAssignableFrom(v.GetType().GetGenericArguments()[0]))
                    {
                        var nl = (IList)Activator.CreateInstance(v.GetType());
                        foreach (var e in list) nl.Add(e is Object eo && map.TryGetValue(eo, out var r) ? r : e);
                        f.SetValue(c, nl);
                    }
                }
        }

        // ---- scenes ----

        internal static void RequestLoad(int index)
        {
            if (s_shuttingDown) return;
            if (s_inFrame || s_loading) { s_pendingLoad = index; return; }
            LoadNow(index, false);
            DrainLoads();
        }

        internal static AsyncOperation RequestLoadAsync(int index)
        {
            var op = new AsyncOperation();
            if (s_shuttingDown) return op;
            s_pendingAsync = op;
            s_asyncIndex = index;
            s_asyncFrame = s_inFrame ? FrameCount : FrameCount + 1;
            return op;
        }

        // Loads requested while no frame runs (from the host, or a load's own wake-up) happen at once.
        internal static void DrainLoads()
        {
            for (int guard = 0; !s_inFrame && s_pendingLoad.HasValue && guard < 100; guard++)
            {
                int next = s_pendingLoad.Value;
                s_pendingLoad = null;
                LoadNow(next, false);
            }
        }

        internal static void LoadNow(int index, bool fromHost)
        {
            if (!Scenes.TryGetValue(index, out var build))
            {
                if (fromHost) throw new InvalidOperationException("No scene registered for build index " + index);
                Debug.LogError("Scene with build index " + index + " couldn't be loaded: it is not registered.");
                return;
            }
            s_loading = true;
            try
            {
                for (int guard = 0; guard < 10; guard++)
                {
                    var roots = Objects.FindAll(g => g.m_transform.m_parent == null && !g.m_keepOnLoad);
                    if (roots.Count == 0) break;
                    foreach (var r in roots) DestroyNow(r, true);
                }
                LoadedLevel = index;
                var built = s_built = new List<GameObject>();
                s_building = true;
                try
                {
                    build();
                    foreach (var go in built.ToArray()) FillFields(go);
                }
                finally { s_building = false; s_built = null; }
                foreach (var go in built) if (go.activeInHierarchy) WakeObject(go);
                FlushDestroys();
            }
            finally { s_loading = false; }
        }

        // A scene file holds a value for every serialized field; fields the host left null get a
        // blank one: GameObject (inactive), component (on a new active object), asset, empty list.
        private static void FillFields(GameObject go)
        {
            foreach (var c in go.m_components.ToArray())
            {
                if (!(c is MonoBehaviour mb)) continue;
                for (var t = mb.GetType(); t != null && t.Assembly != typeof(Runtime).Assembly; t = t.BaseType)
                    foreach (var f in t.GetFields(Declared))
                    {
                        // Only public fields are filled here, and fields marked HideInInspector
                        // are skipped. Unity also serializes private fields marked SerializeField,
                        // and it still serializes public fields marked HideInInspector, so such
                        // fields can stay null in this stub where Unity would give them a value.
                        if (!f.IsPublic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)
                            || f.IsDefined(typeof(HideInInspector), false) || f.GetValue(mb) != null) continue;
                        var blank = Blank(f.FieldType, f.Name);
                        if (blank != null) f.SetValue(mb, blank);
                    }
            }
        }

        private static bool IsEngineObject(Type t) { return typeof(Object).IsAssignableFrom(t) && t.Assembly == typeof(Runtime).Assembly; }

        private static bool IsSerializedElement(Type t)
        {
            return typeof(Object).IsAssignableFrom(t) || t.IsPrimitive || t.IsEnum || t == typeof(string)
                   || t.IsDefined(typeof(SerializableAttribute), false) || (t.IsValueType && t.Assembly == typeof(Runtime).Assembly);
        }

        internal static object Blank(Type t, string name)
        {
            if (t == typeof(string)) return "";
            // A null GameObject or component field gets a newly made object here, unlike Unity,
            // where a reference field with nothing assigned in the scene deserializes as null.
            if (t == typeof(GameObject)) return new GameObject(name) { m_activeSelf = false };
            if (IsEngineObject(t))
            {
                if (t.IsAbstract) return null;
                if (typeof(Component).IsAssignableFrom(t))
                {
                    var holder = new GameObject(name);
                    return t == typeof(Transform) ? holder.transform : holder.AddComponent(t);
                }
                var o = (Object)Activator.CreateInstance(t, true);
                o.m_name = name;
                return o;
            }
            if (t.IsArray && t.GetArrayRank() == 1 && IsSerializedElement(t.GetElementType())) return Array.CreateInstance(t.GetElementType(), 0);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && IsSerializedElement(t.GetGenericArguments()[0]))
                return Activator.CreateInstance(t);
            // A field of a plain Serializable class is left null here, while Unity's serializer
            // gives such a field a new instance when the scene loads.
            return null;
        }

        internal static Camera MainCamera()
        {
            foreach (var go in Objects)
            {
                if (go.m_tag != "MainCamera" || !go.activeInHierarchy) continue;
                var cam = go.GetComponent<Camera>();
                if (cam != null && cam.enabled) return cam;
            }
            // When no enabled camera on an active object tagged MainCamera exists, this stub makes
            // and keeps a default one, unlike Unity's Camera.main, which returns null in that
            // case.
            if (!Object.IsAlive(s_defaultCamera))
                s_defaultCamera = (Camera)new GameObject("Main Camera", true, true) { m_tag = "MainCamera" }.AddComponent(typeof(Camera));
            return s_defaultCamera;
        }

        // ---- frames ----

        private static bool Runs(MonoBehaviour mb) { return Object.IsAlive(mb) && mb.m_awoken && mb.m_enabled && mb.m_gameObject.activeInHierarchy; }

        internal static void RunFrame()
        {
            if (s_inFrame) throw new InvalidOperationException("A frame is already running.");
            s_inFrame = true;
            try
            {
                FrameCount++;
                // Time moves by a fixed EngineHost.FrameTime each frame, unlike Unity, where time
                // follows the real, scaled length of each frame. WaitForSeconds and Invoke delays
                // are measured against this clock.
                Now += EngineHost.FrameTime;
                foreach (var mb in s_behaviours.ToArray())
                {
                    if (!Runs(mb) || mb.m_started) continue;
                    mb.m_started = true;
                    if (Call(mb, "Start") is IEnumerator routine && Runs(mb)) StartCoroutine(mb, routine, null, null);
                }
                // This loop sends no FixedUpdate, while Unity calls FixedUpdate on its own fixed
                // timestep.
                foreach (var mb in s_behaviours.ToArray()) if (Runs(mb) && mb.m_started) Call(mb, "Update");
                foreach (var c in s_coroutines.ToArray())
                {
                    if (c.m_done) continue;
                    if (!Object.IsAlive(c.m_owner) || !c.m_owner.m_gameObject.activeInHierarchy) Stop(c);
                    else if (Ready(c)) Advance(c);
                }
                s_coroutines.RemoveAll(c => c.m_done);
                foreach (var mb in s_behaviours.ToArray()) if (Runs(mb) && mb.m_started) Call(mb, "LateUpdate");
                foreach (var e in s_invokes.ToArray())
                {
                    if (!Object.IsAlive(e.Owner)) { s_invokes.Remove(e); continue; }
                    if (FrameCount <= e.Frame || Now < e.Due - Eps) continue;
                    s_invokes.Remove(e);
                    var m = FindMethod(e.Owner.GetType(), e.Method);
                    if (m == null || m.GetParameters().Length != 0) Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Method + " couldn't be called.");
                    else Run(e.Owner, m, null);
                }
                FlushDestroys();
                for (int guard = 0; guard < 100; guard++)
                {
                    if (s_pendingLoad.HasValue)
                    {
                        int next = s_pendingLoad.Value;
                        s_pendingLoad = null;
                        LoadNow(next, false);
                    }
                    else if (s_pendingAsync != null && FrameCount >= s_asyncFrame)
                    {
                        var op = s_pendingAsync;
                        s_pendingAsync = null;
                        LoadNow(s_asyncIndex, false);
                        op.isDone = true;
                    }
                    else break;
                }
            }
            finally { s_inFrame = false; }
        }

        // ---- launch and quit ----

        /// <summary>Quitting: every awake behaviour on an active object gets OnApplicationQuit.</summary>
        internal static void Quit()
        {
            foreach (var mb in s_behaviours.ToArray())
                if (Object.IsAlive(mb) && mb.m_awoken && mb.m_gameObject.activeInHierarchy) Call(mb, "OnApplicationQuit");
        }

        /// <summary>Destroys every object (kept ones too) and clears all engine state.</summary>
        internal static void Reset(bool callbacks)
        {
            s_shuttingDown = true;
            try
            {
                if (callbacks)
                    for (int guard = 0; guard < 10 && Objects.Count > 0; guard++)
                        foreach (var r in Objects.FindAll(g => g.m_transform.m_parent == null)) DestroyNow(r, true);
                foreach (var go in Objects)
                {
                    go.m_destroyed = true;
                    foreach (var c in go.m_components) c.m_destroyed = true;
                }
                Objects.Clear();
                s_behaviours.Clear();
                s_coroutines.Clear();
                s_invokes.Clear();
                s_pendingDestroy.Clear();
                s_pendingLoad = null;
                s_pendingAsync = null;
                s_building = s_loading = false;
                FrameCount = 0;
                Now = 0;
                LoadedLevel = 0;
                s_defaultCamera = null;
                Screen.orientation = ScreenOrientation.AutoRotation;
                Input.mousePosition = default(Vector3);
                RenderSettings.ambientIntensity = 1f;
                Resources.ClearCache();
                Purchasing.StandInStore.Reset();
            }
            finally { s_shuttingDown = false; }
        }
    }
}
