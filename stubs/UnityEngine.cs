// Stand-in for the Unity engine, namespace UnityEngine: the object model, life cycle, frame loop,
// coroutines, scenes, Resources, PlayerPrefs, Input and the value types the scripts use. There is
// no rendering, physics or animation playback. The host (example/) drives it through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Tasks;
using UnityEngine.Events;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {

    public class Object {
        public string name { get; set; }
        internal bool destroyed;

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

        // A destroyed object compares equal to null, as in Unity.
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
        public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj) {
            // Unity also calls OnDestroy on each behaviour of a destroyed object. This stub only
            // calls OnDisable, for behaviours that were enabled, and marks the objects destroyed.
            // So an OnDestroy method never runs, neither on Destroy nor when a scene change
            // removes the object.
            if (!IsNull(obj)) Engine.destroyQueue.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target) {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.Root.dontDestroy = true;
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object {
            return (T)Engine.Clone(original, parent);
        }
    }

    public sealed class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab, dontDestroy;
        bool active = true;

        public GameObject(string name) {
            this.name = name;
            // Every object gets a RectTransform as its first component, where Unity gives a plain
            // Transform to objects made outside a UI. So GetComponent<RectTransform>() never
            // returns null here.
            components.Add(new RectTransform { gameObject = this });
            Engine.roots.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        internal GameObject Root { get { Transform t = transform; while (t.parent != null) t = t.parent; return t.gameObject; } }
        /// <summary>Prefabs and destroyed objects are outside the scene.</summary>
        internal bool InScene { get { return !destroyed && !Root.prefab; } }

        public void SetActive(bool value) {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy) Engine.Activate(this);
            else if (was && !activeInHierarchy) Engine.Deactivate(this);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type) {
            foreach (RequireComponent r in type.GetCustomAttributes<RequireComponent>(true)) {
                if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            }
            Component c = Engine.CreateComponent(type, this);
            if (c is MonoBehaviour mb && InScene && activeInHierarchy) Engine.Wake(mb);
            return c;
        }

        public static GameObject Find(string name) {
            string[] path = name.Split('/');
            foreach (GameObject go in Engine.SceneObjects()) {
                if (go.name != path[0] || !go.activeInHierarchy) continue;
                Transform t = path.Length > 1 ? go.transform.Find(string.Join("/", path.Skip(1))) : go.transform;
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) {
            // Any tag string is accepted, and a tag no object uses gives an empty array. Unity
            // throws a UnityException for a tag that is not defined in the project.
            return Engine.SceneObjects().Where(go => go.tag == tag && go.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
    }

    public class Behaviour : Component {
        [SerializeField] bool m_Disabled;

        public bool enabled {
            get { return !m_Disabled; }
            set {
                if (enabled == value) return;
                m_Disabled = !value;
                if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy) {
                    if (value) Engine.Wake(mb); else Engine.Sleep(mb);
                }
            }
        }

        public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
    }

    /// <summary>
    /// Unity's messages (Awake, OnEnable, Start, Update, OnDisable, OnApplicationPause, ...) are found
    /// by name on the most derived class first, private ones too.
    /// </summary>
    public class MonoBehaviour : Behaviour {
        internal bool awoken, live, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }

        /// <summary>
        /// If no method has that name, m is null and the Invoke call throws a
        /// NullReferenceException to the caller. Unity instead logs an error that the coroutine
        /// couldn't be started.
        /// </summary>
        public Coroutine StartCoroutine(string methodName) {
            MethodInfo m = Engine.FindMethod(GetType(), methodName);
            return Engine.StartCoroutine(this, (IEnumerator)m.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName) {
            foreach (Coroutine c in Engine.coroutines) if (c.owner == this && c.name == methodName) c.stopped = true;
        }

        public void StopAllCoroutines() {
            foreach (Coroutine c in Engine.coroutines) if (c.owner == this) c.stopped = true;
        }
    }

    public class Transform : Component, IEnumerable {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        [SerializeField] internal Vector3 m_LocalPosition;
        [SerializeField] Vector3 m_LocalScale = new Vector3(1, 1, 1);

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }
        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

        /// <summary>World position: the parents' positions added up (no rotation or scale).</summary>
        public Vector3 position {
            get { return parentTransform == null ? m_LocalPosition : parentTransform.position + m_LocalPosition; }
            set { m_LocalPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        public void SetParent(Transform newParent, bool worldPositionStays) {
            Vector3 world = position;
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Engine.roots.Remove(gameObject);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            else Engine.roots.Add(gameObject);
            if (worldPositionStays) position = world;
        }

        /// <summary>A child path ("A/B"), inactive children included.</summary>
        public Transform Find(string n) {
            Transform t = this;
            foreach (string part in n.Split('/')) {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public int childCount { get { return children.Count; } }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        List<Transform> Siblings { get { return parentTransform != null ? parentTransform.children : Engine.roots.Select(g => g.transform).ToList(); } }

        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        public void SetSiblingIndex(int index) {
            if (parentTransform == null) {
                Engine.roots.Remove(gameObject);
                Engine.roots.Insert(Math.Clamp(index, 0, Engine.roots.Count), gameObject);
                return;
            }
            parentTransform.children.Remove(this);
            parentTransform.children.Insert(Math.Clamp(index, 0, parentTransform.children.Count), this);
        }

        public void Translate(float x, float y, float z) { position = position + new Vector3(x, y, z); }
    }

    public class RectTransform : Transform {
        [SerializeField] Vector2 m_SizeDelta;

        public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }
        public Vector2 anchoredPosition {
            // This is just the local position's x and y, with anchors and pivot ignored. In Unity
            // it is measured from the anchor reference point, so the two agree only where that
            // point lies at the parent's origin.
            get { return m_LocalPosition; }
            set { m_LocalPosition = new Vector3(value.x, value.y, m_LocalPosition.z); }
        }
    }

    // ---- The frame loop, life cycle, scenes and cloning; the host drives these ----

    public static class Engine {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<AsyncOperation> sceneLoads = new List<AsyncOperation>();
        static string pendingScene;
        static int suspended;
        static int frameCount;

        public static string sceneName { get; private set; }
        public static IReadOnlyList<GameObject> RootObjects { get { return roots.Where(g => g.InScene).ToList(); } }

        public static void RegisterScene(string name, Action builder) { builders[name] = builder; }

        /// <summary>Puts a hierarchy outside the scene: it is never updated or found, only instantiated.</summary>
        public static GameObject MakePrefab(GameObject go) {
            go.prefab = true;
            return go;
        }

        /// <summary>Forgets every object, coroutine, tween and stand-in state; time starts again at 0.</summary>
        public static void Reset() {
            foreach (GameObject go in roots.ToList()) Release(go);
            roots.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            sceneLoads.Clear();
            pendingScene = null;
            sceneName = null;
            Time.time = 0;
            UnbiasedTime.started = DateTime.Now;
            Input.Clear();
            DG.Tweening.DOTween.tweens.Clear();
            Social.Active = null;
            GooglePlayGames.PlayGamesPlatform.Forget();
            GoogleMobileAds.Api.RewardBasedVideoAd.Instance = new GoogleMobileAds.Api.RewardBasedVideoAd();
            Assets.SimpleAndroidNotifications.NotificationManager.scheduled.Clear();
            UnityEngine.Purchasing.UnityPurchasing.store = null;
        }

        /// <summary>
        /// Replaces the scene at once: its objects go (but for DontDestroyOnLoad ones), the builder
        /// makes the new ones, then Awake and OnEnable run for every active object.
        /// </summary>
        public static void LoadScene(string name) {
            if (!builders.TryGetValue(name, out Action builder)) {
                Debug.LogError("Scene '" + name + "' couldn't be loaded: no builder is registered for it.");
                return;
            }
            foreach (GameObject go in roots.ToList()) if (!go.dontDestroy) DestroyNow(go);
            sceneName = name;
            suspended++;
            try { builder(); } finally { suspended--; }
            foreach (GameObject go in roots.ToList()) if (go.InScene && go.activeInHierarchy) Activate(go);
        }

        /// <summary>One frame: Start, Update, coroutines, tweens, destroys and a pending scene load.</summary>
        public static void Frame(float deltaTime) {
            frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            List<MonoBehaviour> waiting;
            while ((waiting = Behaviours().Where(b => !b.started && Live(b)).ToList()).Count > 0) {
                foreach (MonoBehaviour b in waiting) {
                    if (!Live(b) || b.started) continue;
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (MonoBehaviour b in Behaviours()) if (Live(b) && b.started) Call(b, "Update");
            foreach (Coroutine c in coroutines.ToList()) {
                if (c.stopped || c.frame == frameCount) continue;
                if (!c.owner || !c.owner.gameObject.InScene) { c.stopped = true; continue; }
                if (c.Waiting()) continue;
                Step(c);
            }
            coroutines.RemoveAll(c => c.stopped);
            DG.Tweening.DOTween.Step(deltaTime);
            Input.Clear();
            EndOfFrame();
        }

        static void EndOfFrame() {
            while (destroyQueue.Count > 0) {
                Object o = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                DestroyNow(o);
            }
            foreach (AsyncOperation op in sceneLoads.ToList()) {
                if (!op.allowSceneActivation) { op.progress = 0.9f; continue; }
                sceneLoads.Remove(op);
                LoadScene(op.sceneName);
                op.progress = 1;
                op.isDone = true;
            }
            if (pendingScene != null) {
                string next = pendingScene;
                pendingScene = null;
                LoadScene(next);
            }
        }

        internal static void RequestScene(string name) { pendingScene = name; }

        internal static AsyncOperation RequestSceneAsync(string name) {
            AsyncOperation op = new AsyncOperation { sceneName = name, allowSceneActivation = true };
            sceneLoads.Add(op);
            return op;
        }

        /// <summary>Sends a message to every MonoBehaviour of one object, as an animation event
        /// does: a method that returns IEnumerator runs as a coroutine.</summary>
        public static void SendMessage(GameObject go, string method, params object[] args) {
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>()) {
                if (FindMethod(b.GetType(), method) != null) Call(b, method, args);
            }
        }

        /// <summary>Sends a message to every active behaviour in the scene (OnApplicationPause...).</summary>
        public static void Broadcast(string method, params object[] args) {
            foreach (MonoBehaviour b in Behaviours()) if (Live(b)) Call(b, method, args);
        }

        // ---- life cycle ----

        static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.InScene && b.gameObject.activeInHierarchy; }

        internal static IEnumerable<GameObject> SceneObjects() {
            return roots.Where(r => r.InScene).ToList().SelectMany(Tree);
        }

        /// <summary>The object and all its descendants, inactive ones too, parents first.</summary>
        public static IEnumerable<GameObject> Tree(GameObject go) {
            yield return go;
            foreach (Transform child in go.transform.children.ToList()) foreach (GameObject g in Tree(child.gameObject)) yield return g;
        }

        static List<MonoBehaviour> Behaviours() {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in SceneObjects()) if (go.activeInHierarchy) list.AddRange(go.GetComponents<MonoBehaviour>());
            return list;
        }

        internal static void Activate(GameObject go) {
            if (suspended > 0 || !go.InScene) return;
            foreach (GameObject g in Tree(go).ToList()) {
                if (!g.activeInHierarchy) continue;
                foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>()) Wake(b);
            }
        }

        internal static void Wake(MonoBehaviour b) {
            if (suspended > 0 || b.destroyed) return;
            if (!b.awoken) {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (b.enabled && !b.live && !b.destroyed && b.gameObject.activeInHierarchy) {
                b.live = true;
                Call(b, "OnEnable");
            }
        }

        internal static void Sleep(MonoBehaviour b) {
            if (!b.live) return;
            b.live = false;
            Call(b, "OnDisable");
        }

        /// <summary>OnDisable for the behaviours that were active; their coroutines stop.</summary>
        internal static void Deactivate(GameObject go) {
            foreach (GameObject g in Tree(go).ToList()) {
                foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>()) {
                    Sleep(b);
                    foreach (Coroutine c in coroutines) if (c.owner == b) c.stopped = true;
                }
            }
        }

        static void DestroyNow(Object o) {
            if (o.destroyed) return;
            if (o is GameObject go) {
                if (go.InScene && go.activeInHierarchy) Deactivate(go);
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                else roots.Remove(go);
                Release(go);
            } else if (o is Component c) {
                if (c is MonoBehaviour b) Sleep(b);
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            } else {
                o.destroyed = true;
            }
        }

        static void Release(GameObject go) {
            foreach (GameObject g in Tree(go).ToList()) {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
        }

        internal static MethodInfo FindMethod(Type type, string name) {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType) {
                found = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name);
            }
            return methods[(type, name)] = found;
        }

        /// <summary>Calls a message if the behaviour has it. An exception is logged, as Unity does,
        /// and the frame goes on.</summary>
        internal static void Call(MonoBehaviour b, string name, params object[] args) {
            MethodInfo m = FindMethod(b.GetType(), name);
            if (m == null) return;
            try {
                object result = m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
                if (result is IEnumerator routine) StartCoroutine(b, routine, name);
            } catch (TargetInvocationException e) {
                Debug.LogException(e.InnerException);
            } catch (TargetParameterCountException) {
                Debug.LogError("Failed to call " + name + " of " + b.GetType().Name + " with " + args.Length + " arguments: it takes " + m.GetParameters().Length + ".");
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name) {
            Coroutine c = new Coroutine { owner = owner, routine = routine, name = name };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c) {
            bool more;
            try {
                more = c.routine.MoveNext();
            } catch (Exception e) {
                Debug.LogException(e);
                more = false;
            }
            if (!more || c.stopped) {
                c.stopped = true;
                return;
            }
            c.frame = frameCount;
            c.yielded = c.routine.Current;
            if (c.yielded is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
        }

        // ---- Instantiate ----

        internal static Component CreateComponent(Type type, GameObject go) {
            Component c = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null
                ? (Component)Activator.CreateInstance(type, true)
                : (Component)RuntimeHelpers.GetUninitializedObject(type);
            c.gameObject = go;
            go.components.Add(c);
            return c;
        }

        /// <summary>
        /// Clones the whole hierarchy: each component is made anew, then its serialized fields are
        /// copied, with references into the hierarchy pointing at the clones.
        /// </summary>
        internal static Object Clone(Object original, Transform parent) {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject copy;
            suspended++;
            try {
                copy = CloneTree(source, map);
                copy.name = source.name + "(Clone)";
                foreach (KeyValuePair<object, object> pair in map.ToList()) {
                    if (pair.Key is Component c) CopyFields(c, pair.Value, c.GetType(), map);
                }
                copy.transform.SetParent(parent, false);
            } finally {
                suspended--;
            }
            if (copy.InScene && copy.activeInHierarchy) Activate(copy);
            return (Object)map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<object, object> map) {
            GameObject copy = new GameObject(source.name) { tag = source.tag };
            copy.SetActive(source.activeSelf);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components.Skip(1)) map[c] = CreateComponent(c.GetType(), copy);
            foreach (Transform child in source.transform.children) CloneTree(child.gameObject, map).transform.SetParent(copy.transform, false);
            return copy;
        }

        static void CopyFields(object from, object to, Type type, Dictionary<object, object> map) {
            for (Type t = type; t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType) {
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && Serialized(f.FieldType)) {
                        f.SetValue(to, CopyValue(f.GetValue(from), map));
                    }
                }
            }
        }

        /// <summary>What Unity serializes: values, objects, events, lists and [Serializable] classes.</summary>
        static bool Serialized(Type t) {
            if (t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || typeof(UnityEventBase).IsAssignableFrom(t)) return true;
            if (t.IsArray) return Serialized(t.GetElementType());
            if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && Serialized(t.GetGenericArguments()[0]);
            return t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && t.Namespace?.StartsWith("System") != true;
        }

        static object CopyValue(object value, Dictionary<object, object> map) {
            switch (value) {
                case null: return null;
                case Object o: return map.TryGetValue(o, out object mapped) ? mapped : o;
                case UnityEventBase e: return e.CopyPersistent(target => map.TryGetValue(target, out object t) ? (Object)t : target);
                case string _: return value;
                case Array a:
                    Array array = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) array.SetValue(CopyValue(a.GetValue(i), map), i);
                    return array;
                case IList list:
                    IList copy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list) copy.Add(CopyValue(item, map));
                    return copy;
            }
            if (value.GetType().IsValueType) return value;
            object clone = RuntimeHelpers.GetUninitializedObject(value.GetType());
            CopyFields(value, clone, value.GetType(), map);
            return clone;
        }
    }

    // ---- coroutines and yield instructions ----

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class CustomYieldInstruction {
        public abstract bool keepWaiting { get; }
    }

    public class AsyncOperation : YieldInstruction {
        internal string sceneName;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; }
    }

    public sealed class Coroutine : YieldInstruction {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string name;
        internal bool stopped;
        internal int frame;
        internal object yielded;
        internal float resumeAt;

        internal bool Waiting() {
            switch (yielded) {
                case WaitForSeconds _: return Time.time < resumeAt;
                case CustomYieldInstruction y: return y.keepWaiting;
                case AsyncOperation op: return !op.isDone;
                default: return false;
            }
        }
    }

    // ---- components the scripts use that the engine only stores ----

    /// <summary>Stores the parameters the scripts set; the host reads them and plays the clips'
    /// animation events.</summary>
    public class Animator : Behaviour {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        /// <summary>Raised when a parameter takes a new value.</summary>
        public static event Action<Animator, string, object> ParameterChanged;

        /// <summary>
        /// Any parameter name is accepted and stored, and reading a name that was never set gives
        /// false or 0. Unity's Animator knows only the parameters of its controller and warns about
        /// an unknown name. The static ParameterChanged event has no counterpart in Unity.
        /// </summary>
        public void SetBool(string name, bool value) { Set(name, value); }
        public void SetInteger(string name, int value) { Set(name, value); }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) ? (int)v : 0; }

        void Set(string name, object value) {
            if (parameters.TryGetValue(name, out object old) && old.Equals(value)) return;
            parameters[name] = value;
            ParameterChanged?.Invoke(this, name, value);
        }
    }

    public class Animation : Behaviour { }

    public class AudioSource : Behaviour {
        [SerializeField] float m_Volume = 1;
        public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp(value, 0, 1); } }
    }

    public class Collider2D : Behaviour { }

    public class Sprite : Object { }

    public class TextAsset : Object {
        public string text { get; internal set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute {
        public readonly Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    // ---- services ----

    public static class Time {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    /// <summary>The host sets the input for the next frame; it is cleared after that frame.</summary>
    public static class Input {
        static bool mouseDown;
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        /// <summary>
        /// Only button 0 can read as down, and only in a frame for which the host called
        /// SetMouseButtonDown. Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        /// <summary>The host clicks with the mouse: there are no touches.</summary>
        public static int touchCount { get { return 0; } }
        public static Touch GetTouch(int index) { throw new ArgumentOutOfRangeException(nameof(index)); }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

        public static void SetMouseButtonDown() { mouseDown = true; }
        public static void PressKey(KeyCode key) { keys.Add(key); }

        internal static void Clear() {
            mouseDown = false;
            keys.Clear();
        }
    }

    public struct Touch {
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    /// <summary>
    /// Only six keys exist here, numbered from 0 in this order, while Unity's KeyCode lists every
    /// key with its own numbers.
    /// </summary>
    public enum KeyCode { LeftArrow, RightArrow, F1, F2, F4, F12 }

    public static class Debug {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception); }
    }

    public static class Random {
        static System.Random random = new System.Random();

        public static void InitState(int seed) { random = new System.Random(seed); }
        /// <summary>The top is excluded.</summary>
        public static int Range(int min, int max) { return min < max ? random.Next(min, max) : min; }
        /// <summary>Both ends included.</summary>
        public static float Range(float min, float max) { return min + random.Next(0, (1 << 24) + 1) / (float)(1 << 24) * (max - min); }
    }

    public static class Mathf {
        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
        public static int Clamp(int value, int min, int max) { return Math.Clamp(value, min, max); }
        public static float Clamp(float value, float min, float max) { return Math.Clamp(value, min, max); }
    }

    public enum SystemLanguage { English, Portuguese, Unknown }

    public enum RuntimePlatform { Android, IPhonePlayer, OSXPlayer }

    public static class Application {
        static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CatHelpers");

        /// <summary>Settable by the host (tests use a temp folder); it always exists, as on a device.</summary>
        public static string persistentDataPath {
            get { Directory.CreateDirectory(dataPath); return dataPath; }
            set { dataPath = value; }
        }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        /// <summary>
        /// Always Android, whatever machine runs the program, while Unity reports the platform the
        /// player actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        /// <summary>From the LANG setting.</summary>
        public static SystemLanguage systemLanguage {
            get {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                return lang.StartsWith("pt") ? SystemLanguage.Portuguese : lang.StartsWith("en") ? SystemLanguage.English : SystemLanguage.Unknown;
            }
        }
    }

    public static class SystemInfo {
        /// <summary>
        /// The machine's name is returned, so every user of one machine, and machines that share a
        /// name, get the same value. Unity returns an identifier for the device.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
    }

    /// <summary>Kept in a file under persistentDataPath, so that they last between runs.</summary>
    public static class PlayerPrefs {
        class Store {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store;
        static string file;

        static Store Data {
            get {
                string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                if (path != file) {
                    store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
                    file = path;
                }
                return store;
            }
        }

        public static bool HasKey(string key) { return Data.ints.ContainsKey(key) || Data.strings.ContainsKey(key); }
        public static int GetInt(string key) { return Data.ints.TryGetValue(key, out int v) ? v : 0; }
        public static string GetString(string key) { return Data.strings.TryGetValue(key, out string v) ? v : ""; }

        public static void SetInt(string key, int value) {
            Data.strings.Remove(key);
            store.ints[key] = value;
            // Each SetInt and SetString rewrites the whole file at once. Unity keeps changes in
            // memory until PlayerPrefs.Save or a normal quit. Floats are not stored here at all.
            Save();
        }

        public static void SetString(string key, string value) {
            Data.ints.Remove(key);
            store.strings[key] = value;
            Save();
        }

        static void Save() {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonSerializer.Serialize(store));
        }
    }

    /// <summary>
    /// Art is missing: a Sprite is a blank placeholder named after its path, the same object for the
    /// same path. A TextAsset is read from the program's Resources folder.
    /// </summary>
    public static class Resources {
        static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

        public static T Load<T>(string path) where T : Object {
            if (typeof(T) == typeof(Sprite)) {
                // A Sprite comes back for any path, even one with no asset behind it, while Unity
                // returns null when nothing is found there.
                if (!sprites.TryGetValue(path, out Sprite sprite)) sprites[path] = sprite = new Sprite { name = path };
                return sprite as T;
            }
            if (typeof(T) == typeof(TextAsset)) {
                string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
                string file = Directory.Exists(folder)
                    ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
                return file == null ? null : new TextAsset { name = path, text = File.ReadAllText(file) } as T;
            }
            // Every type other than Sprite and TextAsset gives null here, though Unity loads any
            // asset type found at the path.
            return null;
        }
    }

    /// <summary>No remote-settings service here, so every key gives its default.</summary>
    public static class RemoteSettings {
        public static string GetString(string key, string defaultValue) { return defaultValue; }
    }

    /// <summary>
    /// A real HTTP GET through HttpClient, so the standard http_proxy setting applies. The
    /// coroutine that yields it resumes when the answer is in.
    /// </summary>
    public class WWW : CustomYieldInstruction {
        readonly Task<(string text, string error)> request;

        public WWW(string url) { request = Get(url); }

        static async Task<(string, string)> Get(string url) {
            try {
                // The 10-second timeout belongs to this stub; Unity's WWW sets none.
                using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) }) {
                    HttpResponseMessage response = await client.GetAsync(url);
                    string body = await response.Content.ReadAsStringAsync();
                    return response.IsSuccessStatusCode ? (body, null) : (body, (int)response.StatusCode + " " + response.ReasonPhrase);
                }
            } catch (Exception e) {
                return ("", e.Message);
            }
        }

        /// <summary>
        /// Each check blocks the calling thread, and with it the whole frame, for up to 15 seconds
        /// until the request finishes. Unity's WWW answers !isDone without blocking.
        /// </summary>
        public override bool keepWaiting { get { return !request.Wait(TimeSpan.FromSeconds(15)); } }
        public string text { get { return request.IsCompleted ? request.Result.text : ""; } }
        public string error { get { return request.IsCompleted ? request.Result.error : null; } }
    }

    /// <summary>Answered by the platform that PlayGamesPlatform.Activate() sets; until then every
    /// sign-in fails.</summary>
    public static class Social {
        public static ISocialPlatform Active { get; set; }

        public static ILocalUser localUser { get { return Active != null ? Active.localUser : NoUser.instance; } }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
            if (Active != null) Active.ReportProgress(achievementID, progress, callback);
            else callback(false);
        }

        public static void ShowAchievementsUI() { Active?.ShowAchievementsUI(); }

        class NoUser : ILocalUser {
            internal static readonly NoUser instance = new NoUser();
            public bool authenticated { get { return false; } }
            public void Authenticate(Action<bool> callback) { callback(false); }
        }
    }

    // ---- values ----

    public struct Vector2 {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Vector3 {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    }

    public struct Color {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    public struct Color32 {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }
}

namespace UnityEngine.SceneManagement {
    /// <summary>Loads apply at the end of the frame; the host registers one builder per scene name
    /// (Engine.RegisterScene).</summary>
    public static class SceneManager {
        public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }

        /// <summary>Progress stops at 0.9 while allowSceneActivation is false.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName) { return Engine.RequestSceneAsync(sceneName); }
    }
}

namespace UnityEngine.SocialPlatforms {
    public interface ILocalUser {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
    }
}

namespace UnityEngine.Networking {
    // The scripts import this namespace but call nothing in it.
    static class Unused { }
}
