// Stand-in for the Unity player loop: the host (the example or a test) builds scenes and calls Engine.Frame().
// A frame runs Start, FixedUpdate, Update, due Invokes and coroutines, LateUpdate and OnGUI, then the
// pending Destroys and a pending Application.LoadLevel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        /// <summary>Builders of the scenes by level name, and the build order for LoadLevel(index).</summary>
        public static readonly Dictionary<string, Action> Builders = new Dictionary<string, Action>();
        public static readonly List<string> Levels = new List<string>();
        /// <summary>Every level loaded, in order, and every line written to the log.</summary>
        public static readonly List<string> LevelsLoaded = new List<string>();
        public static readonly List<string> Log = new List<string>();

        internal static readonly object NoReceiver = new object();
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static List<Behaviour> sleeping;
        internal static string pendingLevel;
        static float fixedTime;

        class Invocation { public MonoBehaviour target; public string method; public float due; }

        /// <summary>Empties the scene and every static state of the engine: a new run of the game.</summary>
        public static void Reset()
        {
            foreach (var go in Objects) go.destroyed = true;
            Objects.Clear(); Builders.Clear(); Levels.Clear(); LevelsLoaded.Clear(); Log.Clear();
            destroys.Clear(); invokes.Clear(); coroutines.Clear(); sleeping = null; pendingLevel = null; fixedTime = 0;
            PlayerPrefs.DeleteAll(); Input.Reset(); GUI.Reset(); Time.Reset(); Screen.Reset(); Application.Reset();
            QualitySettings.Reset(); AudioListener.volume = 1f; Debug.isDebugBuild = false;
        }

        /// <summary>Runs a scene's construction as a level load does: Awake comes after every object is made.</summary>
        public static void Build(Action builder)
        {
            var outer = sleeping;
            sleeping = new List<Behaviour>();
            try { builder(); }
            finally
            {
                var made = sleeping;
                sleeping = outer;
                foreach (var b in made)
                    if (!b.destroyed && b.go.activeInHierarchy && !b.awoken) Awaken(b);
            }
        }

        /// <summary>One frame of the game.</summary>
        public static void Frame()
        {
            Time.Advance();
            foreach (var b in Live()) if (!b.started && Alive(b)) { b.started = true; Send(b, "Start"); }
            float dt = Time.deltaTime;
            Time.deltaTime = Time.fixedDeltaTime;
            for (fixedTime += dt; fixedTime >= Time.fixedDeltaTime - 1e-5f; fixedTime -= Time.fixedDeltaTime)
                foreach (var b in Live()) if (b.started && Alive(b)) Send(b, "FixedUpdate");
            Time.deltaTime = dt;
            foreach (var b in Live()) if (b.started && Alive(b)) Send(b, "Update");
            RunInvokes();
            RunCoroutines();
            foreach (var b in Live()) if (b.started && Alive(b)) Send(b, "LateUpdate");
            GUI.BeginFrame();
            foreach (var b in Live()) if (b.started && Alive(b)) Send(b, "OnGUI");
            GUI.EndFrame();
            foreach (var d in destroys.Where(d => d.time <= Time.time).ToList()) { destroys.Remove(d); DestroyNow(d.obj); }
            if (pendingLevel != null) LoadNow();
            Input.EndFrame();
        }

        static List<Behaviour> Live() =>
            Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList<Behaviour>();
        static bool Alive(Behaviour b) => !b.destroyed && b.enabled && b.go.activeInHierarchy;

        internal static void Register(GameObject go) => Objects.Add(go);

        /// <summary>A prefab: an object kept out of the scene, to be cloned by Instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name) { isAsset = true };
            Objects.Remove(go);
            return go;
        }

        internal static void Awaken(Component c)
        {
            if (!(c is Behaviour b)) return;
            if (sleeping != null) { sleeping.Add(b); return; }
            b.awoken = true;
            Send(b, "Awake");
            if (b.enabled && !b.destroyed) Send(b, "OnEnable");
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            foreach (var c in go.components.ToList())
            {
                if (!(c is Behaviour b) || b.destroyed) continue;
                if (nowActive && !b.awoken) Awaken(b);
                else if (b.enabled && b.awoken) Send(b, nowActive ? "OnEnable" : "OnDisable");
                if (!nowActive) coroutines.RemoveAll(r => r.owner == b);
            }
            foreach (var child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) ActivationChanged(child.gameObject, nowActive);
        }

        // ---- messages ----

        internal static Type FindType(string name)
        {
            if (types.TryGetValue(name, out Type t)) return t;
            t = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null); } })
                .FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
            return types[name] = t;
        }

        static MethodInfo[] Methods(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            var list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && !m.IsGenericMethodDefinition && !list.Any(o => o.GetBaseDefinition() == m.GetBaseDefinition())));
            return methods[(type, name)] = list.ToArray();
        }

        internal static void Send(Component c, string name, params object[] args) => Call(c, name, args.Length == 0 ? null : args, true);

        /// <summary>Calls a method by name as Unity does; returns NoReceiver when the object has none.</summary>
        internal static object Call(Component c, string name, object[] args, bool asMessage = false)
        {
            var candidates = Methods(c.GetType(), name);
            int n = args?.Length ?? 0;
            MethodInfo m = candidates.FirstOrDefault(x => x.GetParameters().Length == n && Fits(x, args))
                ?? candidates.FirstOrDefault(x => x.GetParameters().Length == 0);
            if (m == null) return NoReceiver;
            object result;
            try { result = m.Invoke(c, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
            if (asMessage && result is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
            return result;
        }

        static bool Fits(MethodInfo m, object[] args)
        {
            var ps = m.GetParameters();
            for (int i = 0; i < ps.Length; i++)
                if (args[i] != null ? !ps[i].ParameterType.IsInstanceOfType(args[i]) : ps[i].ParameterType.IsValueType) return false;
            return true;
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour target, string method, float time) =>
            invokes.Add(new Invocation { target = target, method = method, due = Time.time + time });

        static void RunInvokes()
        {
            foreach (var i in invokes.Where(i => i.due <= Time.time).ToList())
            {
                if (i.target.destroyed) { invokes.Remove(i); continue; }
                if (!i.target.go.activeInHierarchy) continue;
                invokes.Remove(i);
                Call(i.target, i.method, null, true);
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine(owner, routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToList())
            {
                if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { coroutines.Remove(co); continue; }
                if (co.waitUntil <= Time.time) Step(co);
            }
        }

        static void Step(Coroutine co)
        {
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); more = false; co.stack.Clear(); }
                if (!more) { co.stack.Pop(); continue; }
                switch (top.Current)
                {
                    case WaitForSeconds w: co.waitUntil = Time.time + w.seconds; return;
                    case IEnumerator nested: co.stack.Push(nested); continue;
                    case Coroutine other when !other.done: co.stack.Push(WaitFor(other)); return;
                    // Only WaitForSeconds, nested enumerators and unfinished Coroutines are told
                    // apart here; any other yielded value resumes at the next frame's coroutine
                    // pass after Update, whereas Unity resumes WaitForEndOfFrame at the end of the
                    // same frame and WaitForFixedUpdate after the next FixedUpdate.
                    default: co.waitUntil = 0; return;
                }
            }
            co.done = true;
            coroutines.Remove(co);
        }

        static IEnumerator WaitFor(Coroutine other)
        {
            while (!other.done && coroutines.Contains(other)) yield return null;
        }

        // ---- Destroy ----

        internal static void ScheduleDestroy(Object obj, float time) => destroys.Add((obj, time));

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            // A Transform passed here on its own is only flagged destroyed and stays on its
            // object, whereas Unity refuses to destroy a Transform and logs an error.
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (var c in go.components.ToList()) DestroyComponent(c, go.activeInHierarchy);
                go.transform.parent = null;
                go.destroyed = true;
                Objects.Remove(go);
            }
            else if (obj is Component c && !(c is Transform)) { DestroyComponent(c, c.go.activeInHierarchy); c.go.components.Remove(c); }
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c, bool active)
        {
            if (c is Behaviour b && b.awoken)
            {
                if (active && b.enabled) Send(b, "OnDisable");
                Send(b, "OnDestroy");
            }
            c.destroyed = true;
            invokes.RemoveAll(i => i.target == (object)c);
            coroutines.RemoveAll(r => r.owner == (object)c);
        }

        // ---- LoadLevel ----

        static void LoadNow()
        {
            string level = pendingLevel;
            pendingLevel = null;
            foreach (var go in Objects.Where(g => !g.transform.root.gameObject.keep).ToList()) DestroyNow(go);
            if (!Levels.Contains(level)) Levels.Add(level);
            destroys.RemoveAll(d => d.obj.destroyed);
            Application.loadedLevelName = level;
            Application.loadedLevel = Levels.IndexOf(level);
            LevelsLoaded.Add(level);
            // A level with no builder leaves an empty scene, yet its name is still recorded as
            // loaded and added to Levels, whereas Unity refuses to load a level missing from the
            // build settings and logs an error.
            if (Builders.TryGetValue(level, out Action builder)) Build(builder);
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original is GameObject go) return CloneObject(go, position, rotation);
            if (original is Component c)
            {
                GameObject copy = CloneObject(c.go, position, rotation);
                return copy.components[c.go.components.IndexOf(c)];
            }
            var asset = (Object)CopyFields(original, Activator.CreateInstance(original.GetType()), null);
            asset.name = original.name + "(Clone)";
            return asset;
        }

        static GameObject CloneObject(GameObject original, Vector3? position, Quaternion? rotation)
        {
            var map = new Dictionary<Object, Object>();
            var outer = sleeping;
            sleeping = new List<Behaviour>();
            GameObject copy = CopyTree(original, null, map);
            foreach (var pair in map.Where(p => p.Key is Component).ToList())
                CopyFields(pair.Key, pair.Value, map);
            copy.name = original.name + "(Clone)";
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            var made = sleeping;
            sleeping = outer;
            foreach (var b in made)
                if (copy.activeInHierarchy && b.go.activeInHierarchy) Awaken(b);
            return copy;
        }

        static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag, activeSelfFlag = original.activeSelfFlag };
            map[original] = copy;
            Transform t = copy.transform, o = original.transform;
            map[o] = t;
            if (parent != null) { t.parentTransform = parent; parent.children.Add(t); }
            t.localPosition = o.localPosition; t.localRotation = o.localRotation; t.localScale = o.localScale;
            foreach (var c in original.components.Skip(1).Where(c => !c.destroyed))
            {
                var cc = (Component)Activator.CreateInstance(c.GetType());
                cc.go = copy;
                copy.components.Add(cc);
                map[c] = cc;
                if (cc is Behaviour b) sleeping.Add(b);
            }
            foreach (var child in o.children) CopyTree(child.gameObject, t, map);
            return copy;
        }

        static readonly HashSet<Type> engineBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform) };

        static object CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            // Every instance field is copied, private and non-serialized ones too, whereas Unity's
            // Instantiate copies only serialized fields and leaves the others at their defaults.
            for (Type t = from.GetType(); t != null && !engineBases.Contains(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(to, Remap(f.GetValue(from), map));
            if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
            return to;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (map == null) return value;
            if (value is Object o && map.TryGetValue(o, out Object copy)) return copy;
            // Only Object references and arrays are remapped into the copy; a List field keeps
            // pointing at the original's list, shared by both objects, whereas Unity gives the
            // clone its own list with references into the clone remapped.
            if (value is Array a)
            {
                var b = (Array)a.Clone();
                if (!a.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < b.Length; i++) b.SetValue(Remap(b.GetValue(i), map), i);
                return b;
            }
            return value;
        }
    }
}
