// Stand-in for the Unity engine's player loop (not rebuilt): creation-ordered lifecycle calls by
// reflection, Invoke, coroutines, deferred Destroy, prefab cloning and scene loading. The host
// (the example) registers scene builders and calls Step once per frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static bool building;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(MonoBehaviour owner, Stack<IEnumerator> stack, float wait)> coroutines = new List<(MonoBehaviour, Stack<IEnumerator>, float)>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static string pendingScene;
        /// <summary>Runs after the behaviours each frame with the scaled frame time (the tween engine).</summary>
        public static event Action<float> LateFrame;
        /// <summary>Where Debug.Log, sounds, URLs and scene loads are printed.</summary>
        public static Action<string> Print = Console.WriteLine;
        /// <summary>Exceptions thrown by the game's scripts; Unity logs them and goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        public static string SceneName { get; private set; }

        public static void RegisterScene(string name, Action builder) => scenes[name] = builder;

        /// <summary>Forgets every object and timer, as a fresh start of the player.</summary>
        public static void Reset()
        {
            foreach (var go in objects) go.destroyed = true;
            objects.Clear(); behaviours.Clear(); invokes.Clear(); coroutines.Clear(); toDestroy.Clear();
            Errors.Clear(); pendingScene = null; SceneName = null;
            Time.timeScale = 1f; Time.time = 0f; Input.touches = new Touch[0];
            Physics2D.Clear(); DG.Tweening.DOTween.Reset();
        }

        /// <summary>Loads a scene now: what is not kept goes, the builder runs, then Awake and OnEnable.</summary>
        public static void LoadSceneNow(string name)
        {
            foreach (var go in objects.Where(g => !g.destroyed && g.transform.parent is null && !g.kept).ToList()) Destroy(go);
            FlushDestroyed();
            SceneName = name;
            Print("scene: " + name);
            building = true;
            int first = objects.Count;
            // A name never passed to RegisterScene throws KeyNotFoundException here, whereas Unity
            // logs that the scene cannot be loaded.
            try { scenes[name](); }
            finally { building = false; }
            WakeActive(objects.Skip(first).Where(g => !g.IsPrefab));
        }

        internal static void RequestScene(string name) => pendingScene = name;

        public static IEnumerable<GameObject> LiveObjects() => objects.Where(g => !g.destroyed && !g.IsPrefab);

        /// <summary>Marks an object and its children as an asset: it never runs itself.</summary>
        public static GameObject MakePrefab(GameObject go)
        {
            go.prefab = true;
            return go;
        }

        /// <summary>Runs one frame of 1/60 s.</summary>
        public static void Step()
        {
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            // Objects woken during a Start get theirs in the same pass.
            for (var fresh = Running().Where(mb => !mb.started).ToList(); fresh.Count > 0; fresh = Running().Where(mb => !mb.started).ToList())
                foreach (var mb in fresh) if (!mb.started) { mb.started = true; Call(mb, "Start"); }
            if (Time.timeScale > 0f)
            {
                // FixedUpdate and the physics step run exactly once per frame with the frame's
                // deltaTime. Unity runs them on its fixed timestep, which can give zero or several
                // runs in one frame.
                Broadcast("FixedUpdate");
                Physics2D.Simulate(Time.deltaTime);
            }
            Broadcast("Update");
            RunInvokes();
            RunCoroutines();
            Broadcast("LateUpdate");
            LateFrame?.Invoke(Time.deltaTime);
            FlushDestroyed();
            Input.touches = new Touch[0];
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadSceneNow(name);
            }
        }

        static bool IsRunning(MonoBehaviour mb) => !mb.IsGone && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy;
        static List<MonoBehaviour> Running() => behaviours.Where(IsRunning).ToList();

        // Each started behaviour, unless an earlier one has turned it off this frame.
        static void Broadcast(string method)
        {
            foreach (var mb in Running()) if (mb.started && IsRunning(mb)) Call(mb, method);
        }

        internal static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken) { mb.awoken = true; FillSerialized(mb); Call(mb, "Awake"); }
            if (mb.enabled && !mb.IsGone && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
        }

        static MethodInfo Find(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name + args), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
            return methods[(type, name + args)] = m;
        }

        /// <summary>Calls a message method (public or private) if the behaviour has it.</summary>
        public static object Call(Object target, string name, params object[] args)
        {
            var m = Find(target.GetType(), name, args.Length);
            if (m == null) return null;
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e)
            {
                Errors.Add(e.InnerException);
                Print("exception in " + target.GetType().Name + "." + name + ": " + e.InnerException);
                return null;
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time) => invokes.Add((owner, method, Time.time + time));
        internal static void CancelInvokes(MonoBehaviour owner) => invokes.RemoveAll(i => i.owner == (object)owner);

        static void RunInvokes()
        {
            foreach (var due in invokes.Where(i => i.due <= Time.time + 1e-5f).OrderBy(i => i.due).ToList())
            {
                if (!invokes.Remove(due)) continue;
                if (!due.owner.IsGone) Call(due.owner, due.method);
            }
            invokes.RemoveAll(i => i.owner.IsGone);
        }

        internal static Coroutine AddCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var stack = new Stack<IEnumerator>();
            stack.Push(routine);
            var entry = (owner, stack, 0f);
            if (Advance(ref entry)) coroutines.Add(entry);
            return new Coroutine();
        }

        // Runs a coroutine to its next yield; false once it has ended.
        static bool Advance(ref (MonoBehaviour owner, Stack<IEnumerator> stack, float wait) c)
        {
            while (c.stack.Count > 0)
            {
                bool more;
                try { more = c.stack.Peek().MoveNext(); }
                catch (Exception e) { Errors.Add(e); Print("exception in coroutine: " + e); return false; }
                if (!more) { c.stack.Pop(); continue; }
                object y = c.stack.Peek().Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                // A yielded Coroutine, such as the one AddCoroutine returns, only delays the
                // caller to the next frame. Unity waits until that coroutine has finished.
                c.wait = y is WaitForSeconds w ? Time.time + w.seconds : 0f;
                return true;
            }
            return false;
        }

        static void RunCoroutines()
        {
            var list = coroutines.ToList();
            coroutines.Clear();
            foreach (var entry in list)
            {
                var c = entry;
                // Only a gone owner stops its coroutine, so it keeps running on an inactive
                // object. Unity stops coroutines when their GameObject is deactivated.
                if (!c.owner.IsGone && (c.wait > Time.time + 1e-5f || Advance(ref c))) coroutines.Add(c);
            }
        }

        internal static void Destroy(Object obj)
        {
            if (building) { MarkDestroyed(obj); return; }
            toDestroy.Add(obj);
        }

        static void FlushDestroyed()
        {
            var list = toDestroy.ToList();
            toDestroy.Clear();
            foreach (var obj in list) MarkDestroyed(obj);
            objects.RemoveAll(g => g.destroyed);
            behaviours.RemoveAll(mb => mb.IsGone);
        }

        static void MarkDestroyed(Object obj)
        {
            if (obj is GameObject go)
            {
                if (go.destroyed) return;
                foreach (var g in go.Subtree().ToList())
                {
                    if (g.activeInHierarchy)
                        foreach (var mb in g.components.OfType<MonoBehaviour>().Where(m => m.awoken && m.enabled)) Call(mb, "OnDisable");
                    g.destroyed = true;
                }
                go.transform.parentTransform?.children.Remove(go.transform);
            }
            else obj.destroyed = true;
        }

        /// <summary>Instantiate: clones the object's hierarchy and components, pointing references
        /// inside it at the clones, then wakes it (unless the caller positions it first).</summary>
        internal static Object Clone(Object original, Transform parent, bool deferAwake = false)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var copy = CopyTree(source, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component c) CopyFields(c, (Component)pair.Value, map);
            if (parent != null) copy.transform.SetParent(parent, false);
            if (!deferAwake) Awaken(copy);
            return original is GameObject ? copy : map[original];
        }

        internal static void Awaken(GameObject copy)
        {
            if (!building) WakeActive(copy.Subtree());
        }

        // Awake and OnEnable for the behaviours of each of these objects that is active.
        static void WakeActive(IEnumerable<GameObject> list)
        {
            foreach (var g in list.ToList())
                if (g.activeInHierarchy)
                    foreach (var mb in g.components.OfType<MonoBehaviour>().ToList()) Wake(mb);
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            // The clone keeps the source's name, while Unity's Instantiate appends (Clone) to it.
            var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (var c in source.components.Skip(1))
            {
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(cc);
                map[c] = cc;
            }
            foreach (var child in source.transform.children)
                CopyTree(child.gameObject, map).transform.SetParent(copy.transform, false);
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (var t = from.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour) && t != typeof(Transform); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || from is MonoBehaviour && !IsSerialized(f)) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            // Only the local position and scale reach the cloned Transform. Unity's Instantiate
            // also copies the rotation.
            if (from is Transform tf) { ((Transform)to).localPosition = tf.localPosition; ((Transform)to).localScale = tf.localScale; }
        }

        // As Unity deserialises a behaviour: a serialized field never holds null for a
        // [Serializable] class, a list or an array.
        static void FillSerialized(MonoBehaviour mb)
        {
            for (var t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!IsSerialized(f) || f.GetValue(mb) != null) continue;
                    var ft = f.FieldType;
                    if (ft.IsArray) f.SetValue(mb, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(mb, Activator.CreateInstance(ft));
                    else if (ft.IsClass && ft.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(ft) && ft != typeof(string) && !typeof(Delegate).IsAssignableFrom(ft))
                        f.SetValue(mb, ft.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null
                            ? Activator.CreateInstance(ft, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(ft));
                }
        }

        static bool IsSerialized(FieldInfo f) =>
            !f.IsInitOnly && (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) && !f.IsDefined(typeof(NonSerializedAttribute));

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case Array a when typeof(Object).IsAssignableFrom(a.GetType().GetElementType()):
                    var arr = (Array)a.Clone();
                    for (int i = 0; i < arr.Length; i++) arr.SetValue(Remap(arr.GetValue(i), map), i);
                    return arr;
                case IList list when value.GetType().IsGenericType:
                    var copy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list) copy.Add(Remap(item, map));
                    return copy;
                default:
                    // Nested [Serializable] objects get a shallow MemberwiseClone, and arrays of
                    // non-engine values are passed on as they are. A list or array inside them
                    // therefore belongs to both the original and the clone, while Unity copies
                    // serialised data deeply.
                    if (value != null && !value.GetType().IsValueType && value.GetType().IsDefined(typeof(SerializableAttribute), false) && !(value is string) && !(value is Array) && !(value is Delegate))
                        return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, null);
                    return value;
            }
        }
    }
}
