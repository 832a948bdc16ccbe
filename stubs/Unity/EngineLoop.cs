// Stand-in for the Unity engine: the player loop (frames, scenes, lifecycle messages, coroutines, Invoke, inspector values) and the host's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class EngineLoop
    {
        // ---- host-facing settings ----

        // How many elements a list or array field of objects gets when a component is created.
        public static Func<FieldInfo, int> ElementCount = field => 13;

        // Components created to fill fields nest at most this deep below the component being created.
        public const int FillDepth = 4;

        internal const float ScreenWidth = 1280, ScreenHeight = 720;

        // ---- world state ----
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<WWW> requests = new List<WWW>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly Queue<PointerAction> pointerActions = new Queue<PointerAction>();
        static int pendingScene = -1;
        internal static int activeScene;
        static bool building, cloning;
        static int depth, frame, phase;
        static float fixedTime;
        static PointerAction currentAction;
        internal static PointerEventData lastPointer;
        static GameObject pointerTarget;

        class InvokeEntry { public MonoBehaviour owner; public string method; public float at, repeat; public int frame; }
        class PointerAction { public int kind; public GameObject target; public Vector2 delta; }

        // ---- host API ----

        // The callback creates the scene's root objects (new GameObject(..).AddComponent<..>()) when the scene loads.
        public static void RegisterScene(int buildIndex, Action createObjects) => scenes[buildIndex] = createObjects;

        // One frame: finished requests, a pending scene load, Start, FixedUpdate steps, Update, pointer events,
        // Invoke, coroutines, LateUpdate, end-of-frame coroutines, then the destroys of the frame.
        public static void Frame(float deltaTime)
        {
            frame++;
            foreach (WWW www in requests.ToArray())
                if (www.Complete()) requests.Remove(www);
            ApplySceneLoad();

            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            currentAction = pointerActions.Count > 0 ? pointerActions.Dequeue() : null;
            // Unity sends no UI pointer events when the scene holds no EventSystem; here one is
            // made on the first frame that has a pointer action.
            if (currentAction != null && EventSystem.current == null)
                EventSystem.current = new GameObject("EventSystem").AddComponent<EventSystem>();
            Input.Apply(currentAction?.kind ?? 0, currentAction?.target, currentAction?.delta ?? Vector2.zero);

            RunStarts();
            fixedTime += Time.deltaTime;
            float frameDelta = Time.deltaTime;
            Time.deltaTime = Time.fixedDeltaTime;
            // Unlike Unity, which caps a frame's fixed steps with Time.maximumDeltaTime, a long
            // frame here runs every fixed step it covers.
            while (Time.fixedDeltaTime > 0 && fixedTime >= Time.fixedDeltaTime)
            {
                fixedTime -= Time.fixedDeltaTime;
                Broadcast("FixedUpdate");
            }
            Time.deltaTime = frameDelta;
            Broadcast("Update");
            if (currentAction != null) Dispatch(currentAction);
            RunInvokes();
            RunCoroutines(false);
            Broadcast("LateUpdate");
            RunCoroutines(true);

            Object[] dying = destroyQueue.ToArray();
            destroyQueue.Clear();
            foreach (Object obj in dying) DestroyNow(obj);
            Input.EndFrame();
        }

        // Runs frames for the given game time; with realTime the loop also waits as long between frames.
        public static void Run(float seconds, float deltaTime = 1 / 30f, bool realTime = false)
        {
            for (float t = 0; t < seconds - 1e-4f; t += deltaTime)
            {
                Frame(deltaTime);
                if (realTime) Thread.Sleep((int)(deltaTime * 1000));
            }
        }

        // Runs frames, waiting deltaTime of real time between them, until the condition holds or the timeout (real seconds) passes.
        public static bool RunUntil(Func<bool> condition, float timeoutSeconds, float deltaTime = 1 / 30f)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(timeoutSeconds);
            while (!condition())
            {
                if (DateTime.UtcNow > end) return false;
                Frame(deltaTime);
                Thread.Sleep((int)(deltaTime * 1000));
            }
            return true;
        }

        // Destroys every object (OnDestroy runs), drops coroutines, invokes, requests, input and time, clears PlayerPrefs.
        // Scene registrations and the settings above are kept.
        public static void ResetWorld()
        {
            foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToArray()) DestroyNow(go);
            objects.Clear();
            behaviours.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            invokes.Clear();
            requests.Clear();
            pointerActions.Clear();
            PlayerPrefs.DeleteAll();
            Resources.Clear();
            pendingScene = -1;
            activeScene = 0;
            frame = 0;
            fixedTime = 0;
            currentAction = null;
            lastPointer = null;
            pointerTarget = null;
            EventSystem.current = null;
            Time.Reset();
            Input.Reset();
        }

        // Pointer input, each taking effect on the next frame: press on the target (at its world position),
        // move the pointer, release. Handlers run after the frame's Update, as the EventSystem does.
        public static void PointerDown(GameObject target) => pointerActions.Enqueue(new PointerAction { kind = 1, target = target });
        public static void PointerMove(float dx, float dy) => pointerActions.Enqueue(new PointerAction { kind = 2, delta = new Vector2(dx, dy) });
        public static void PointerUp() => pointerActions.Enqueue(new PointerAction { kind = 3 });

        // Press on the target, move by (dx, dy) over the given number of frames, release; runs the frames.
        public static void Drag(GameObject target, float dx, float dy, int steps = 5, float deltaTime = 1 / 30f)
        {
            PointerDown(target);
            for (int i = 0; i < steps; i++) PointerMove(dx / steps, dy / steps);
            PointerUp();
            while (pointerActions.Count > 0) Frame(deltaTime);
            Frame(deltaTime);
        }

        public static void Click(GameObject target, float deltaTime = 1 / 30f) => Drag(target, 0, 0, 0, deltaTime);

        // ---- objects ----

        internal static void Register(GameObject go) => objects.Add(go);

        internal static int RootIndex(Transform t) => objects.Where(o => o.transform.parent == null).ToList().IndexOf(t.gameObject);

        internal static IEnumerable<Component> AllComponents() => objects.ToArray().SelectMany(o => o.components.ToArray());

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
                throw new ArgumentException("AddComponent: " + type + " is not a component type");
            if (typeof(Transform).IsAssignableFrom(type)) return go.transform;
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = go;
            go.components.Add(c);
            // Unity's AddComponent leaves unassigned reference fields null; here Fill gives each
            // empty one a made-up child object, component or asset, as though it had been set in
            // the inspector.
            if (!cloning) Fill(c);
            if (c is MonoBehaviour mb)
            {
                behaviours.Add(mb);
                if (!building && !cloning && go.activeInHierarchy) Awake(mb);
            }
            return c;
        }

        internal static void ActiveChanged(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (now == wasActive) return;
            // Deactivation here only stops the coroutines at or below the object; Unity would also
            // send OnDisable to its enabled scripts.
            if (now)
            {
                if (!building) AwakeTree(go);
            }
            else StopCoroutines(c => Below(c.owner.transform, go.transform));
        }

        static bool Below(Transform t, Transform root)
        {
            for (; t != null; t = t.parent) if (t == root) return true;
            return false;
        }

        // Children first, so a component's Awake finds the components it holds in fields already awake.
        static void AwakeTree(GameObject go)
        {
            foreach (Transform child in go.transform)
                if (child.gameObject.activeSelf) AwakeTree(child.gameObject);
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && go.activeInHierarchy) Awake(mb);
        }

        static void Awake(MonoBehaviour mb)
        {
            if (mb.awoken || mb.destroyed) return;
            mb.awoken = true;
            // Only Awake is sent here; Unity follows it at once with OnEnable.
            Call(mb, "Awake");
        }

        internal static void QueueDestroy(Object obj)
        {
            if (building) DestroyNow(obj);
            else if (!destroyQueue.Contains(obj)) destroyQueue.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Component c in go.components.ToArray()) DestroyComponent(c);
                foreach (Transform child in go.transform) DestroyNow(child.gameObject);
                go.transform.parent?.children.Remove(go.transform);
                go.transform.parentTransform = null;
                go.destroyed = true;
                go.transform.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Transform t) DestroyNow(t.gameObject);
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed || c is Transform) return;
            if (c is MonoBehaviour mb)
            {
                StopCoroutines(r => r.owner == mb);
                CancelInvoke(mb, null);
                if (mb.awoken) Call(mb, "OnDestroy");
                behaviours.Remove(mb);
            }
            c.destroyed = true;
        }

        // ---- scenes ----

        internal static void LoadScene(int buildIndex) => pendingScene = buildIndex;

        static void ApplySceneLoad()
        {
            if (pendingScene < 0) return;
            int index = pendingScene;
            pendingScene = -1;
            foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keepOnLoad).ToArray()) DestroyNow(go);
            activeScene = index;
            if (!scenes.TryGetValue(index, out Action create))
            {
                Debug.LogError("Scene with build index " + index + " has nothing registered");
                return;
            }
            building = true;
            try { create(); }
            catch (Exception e) { Debug.LogException(e); }
            finally { building = false; }
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (!mb.destroyed && mb.gameObject.activeInHierarchy) Awake(mb);
            try { SceneManagement.SceneManager.RaiseSceneLoaded(index); }
            catch (Exception e) { Debug.LogException(e); }
        }

        // ---- Instantiate ----

        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            GameObject root;
            cloning = true;
            try
            {
                root = CloneTree(original, null, map);
                root.name = original.name + "(Clone)";
                root.transform.localPositionValue = original.transform.position;
                root.transform.localRotationValue = original.transform.rotation;
                foreach (var pair in map)
                    if (pair.Key is Component source && !(source is Transform))
                        CopyFields(source, (Component)pair.Value, map);
            }
            finally { cloning = false; }
            if (!building && root.activeInHierarchy) AwakeTree(root);
            return root;
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { activeSelfValue = source.activeSelfValue };
            Transform from = source.transform, to = go.transform;
            map[source] = go;
            map[from] = to;
            to.localPositionValue = from.localPositionValue;
            to.localRotationValue = from.localRotationValue;
            to.localScaleValue = from.localScaleValue;
            if (from is RectTransform fr && to is RectTransform tr)
            {
                tr.anchorMinValue = fr.anchorMinValue;
                tr.anchorMaxValue = fr.anchorMaxValue;
            }
            if (parent != null)
            {
                to.parentTransform = parent;
                parent.children.Add(to);
            }
            foreach (Component c in source.components.Skip(1))
            {
                Component copy = AddComponent(go, c.GetType());
                if (c is Behaviour b) ((Behaviour)copy).enabledValue = b.enabledValue;
                map[c] = copy;
            }
            foreach (Transform child in from) CloneTree(child.gameObject, to, map);
            return go;
        }

        static void CopyFields(Component source, Component target, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields(source.GetType(), true))
                f.SetValue(target, CopyValue(f.GetValue(source), f.GetValue(target), map));
        }

        static object CopyValue(object value, object current, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out Object mapped) ? mapped : o;
                // The clone gets an event with no copied listeners; Unity's Instantiate copies the
                // persistent listeners set in the inspector, though not those added with
                // AddListener.
                case Events.UnityEventBase _: return current ?? Activator.CreateInstance(value.GetType());
                case Array a:
                    Array array = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) array.SetValue(CopyValue(a.GetValue(i), null, map), i);
                    return array;
                case IList list when value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    IList copy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list) copy.Add(CopyValue(item, null, map));
                    return copy;
                // Other values are shared, not copied: an instance of a plain serializable class
                // ends up in both the original and the clone, where Unity gives the clone its own
                // copy.
                default: return value;
            }
        }

        // Fields Unity would serialize: public or [SerializeField], not static, readonly or [NonSerialized];
        // the engine's own components keep all their state.
        static IEnumerable<FieldInfo> SerializedFields(Type type, bool withEngineFields)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(EngineLoop).Assembly;
                if (engine && !withEngineFields) continue;
                // A field's type is not checked, so public fields Unity does not serialize, such
                // as a Dictionary or an interface, are copied to clones here too.
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!typeof(Delegate).IsAssignableFrom(f.FieldType) && (engine || !f.IsInitOnly
                        && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))))
                        yield return f;
            }
        }

        // ---- inspector values ----

        static void Fill(Component c)
        {
            foreach (FieldInfo f in SerializedFields(c.GetType(), false))
            {
                object current = f.GetValue(c);
                if (current is ICollection collection ? collection.Count > 0 : current != null) continue;
                object value = Make(f, c);
                if (value != null) f.SetValue(c, value);
            }
        }

        static bool Fillable(Type t) => typeof(Object).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Object)
            && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour);

        static object Make(FieldInfo field, Component owner)
        {
            Type t = field.FieldType;
            Type element = t.IsArray ? t.GetElementType()
                : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
            if (element == null) return Fillable(t) ? MakeOne(t, field.Name, owner, true) : null;
            if (!Fillable(element)) return null;
            int count = ElementCount(field);
            IList items = t.IsArray ? (IList)Array.CreateInstance(element, count) : (IList)Activator.CreateInstance(t);
            for (int i = 0; i < count; i++)
            {
                object item = MakeOne(element, field.Name + "[" + i + "]", owner, false);
                if (t.IsArray) items[i] = item; else items.Add(item);
            }
            return items;
        }

        static object MakeOne(Type t, string name, Component owner, bool fromAncestor)
        {
            if (typeof(Component).IsAssignableFrom(t))
            {
                // A field of a script type that an enclosing object carries refers to that object (a row's link to its panel);
                // an engine type (every object has a Transform) gets an object of its own.
                if (fromAncestor && t.Assembly != typeof(EngineLoop).Assembly)
                    for (Transform a = owner.transform.parent; a != null; a = a.parent)
                    {
                        Component found = a.gameObject.GetComponent(t);
                        if (found != null) return found;
                    }
                if (depth >= FillDepth) return null;
                GameObject child = NewChild(name, owner.transform);
                if (typeof(Transform).IsAssignableFrom(t)) return child.transform;
                depth++;
                try { return AddComponent(child, t); }
                finally { depth--; }
            }
            if (t == typeof(GameObject)) return NewChild(name, owner.transform);
            Object asset = (Object)Activator.CreateInstance(t, true);
            asset.name = name;
            return asset;
        }

        internal static GameObject NewChild(string name, Transform parent)
        {
            var child = new GameObject(name);
            child.transform.parentTransform = parent;
            parent.children.Add(child.transform);
            return child;
        }

        // ---- messages ----

        static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                methods[(type, name)] = m;
            }
            return m;
        }

        static object Call(MonoBehaviour mb, string name)
        {
            MethodInfo m = Method(mb.GetType(), name);
            if (m == null) return null;
            try { return m.Invoke(mb, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return null;
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.started && !mb.destroyed && mb.isActiveAndEnabled && Method(mb.GetType(), message) != null)
                    Call(mb, message);
        }

        static void RunStarts()
        {
            List<MonoBehaviour> ready;
            while ((ready = behaviours.Where(b => b.awoken && !b.started && !b.destroyed && b.isActiveAndEnabled).ToList()).Count > 0)
                foreach (MonoBehaviour mb in ready)
                {
                    if (mb.started || mb.destroyed || !mb.isActiveAndEnabled) continue;
                    mb.started = true;
                    if (Call(mb, "Start") is IEnumerator routine) StartCoroutine(mb, routine);
                }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext())
                {
                    c.done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                c.done = true;
                Debug.LogException(e);
                return;
            }
            object wait = c.routine.Current;
            c.frame = frame;
            c.phase = phase;
            c.wait = wait is IEnumerator nested ? StartCoroutine(c.owner, nested) : wait;
            if (wait is WaitForSeconds seconds) c.resumeAt = Time.time + seconds.seconds;
        }

        // Waits end in the coroutine pass after Update, or in the end-of-frame pass; none ends in the pass it began in,
        // except waiting for another coroutine, which goes on as soon as that one finishes.
        static bool Ready(Coroutine c, bool endOfFrame)
        {
            if (c.wait is Coroutine child) return child.done;
            if (c.wait is WaitForEndOfFrame) return endOfFrame && c.phase != phase;
            if (endOfFrame || frame <= c.frame) return false;
            switch (c.wait)
            {
                case WaitForSeconds _: return Time.time >= c.resumeAt;
                case WWW www: return www.isDone;
                // Any other yielded value, such as a WaitForFixedUpdate if one is yielded, resumes
                // in the next frame's pass after Update; Unity resumes WaitForFixedUpdate after
                // the next FixedUpdate.
                default: return true;
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            phase++;
            for (bool again = true; again;)
            {
                again = false;
                foreach (Coroutine c in coroutines.ToArray())
                    if (!c.done && Ready(c, endOfFrame))
                    {
                        Step(c);
                        again = true;
                    }
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void StopCoroutines(Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in coroutines.Where(which).ToArray()) c.done = true;
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat) =>
            invokes.Add(new InvokeEntry { owner = owner, method = method, at = Time.time + time, repeat = repeat, frame = frame });

        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invokes.RemoveAll(e => e.owner == owner && (method == null || e.method == method));

        static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (!invokes.Contains(e) || e.frame >= frame || Time.time < e.at) continue;
                // A repeat of zero or less makes a one-time call here; Unity's InvokeRepeating
                // throws for such a rate.
                if (e.repeat > 0) e.at += e.repeat;
                else invokes.Remove(e);
                if (Method(e.owner.GetType(), e.method) == null)
                {
                    Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
                    invokes.Remove(e);
                }
                else Call(e.owner, e.method);
            }
        }

        // ---- WWW ----

        internal static void Track(WWW www) => requests.Add(www);

        // ---- pointer ----

        static void Dispatch(PointerAction action)
        {
            EventSystem system = EventSystem.current;
            Vector2 mouse = Input.mousePosition;
            if (action.kind == 1)
            {
                pointerTarget = action.target != null && action.target.activeInHierarchy ? action.target : null;
                lastPointer = new PointerEventData(system) { position = mouse, pressPosition = mouse };
                if (pointerTarget == null) return;
                for (Transform t = pointerTarget.transform; t != null; t = t.parent)
                    Execute<IPointerEnterHandler>(t.gameObject, h => h.OnPointerEnter(lastPointer));
                GameObject selectable = Handler<UI.Selectable>(pointerTarget);
                if (selectable != system.currentSelectedGameObject) system.SetSelectedGameObject(null);
                lastPointer.pointerPress = ExecuteHierarchy<IPointerDownHandler>(pointerTarget, h => h.OnPointerDown(lastPointer))
                    ?? Handler<IPointerClickHandler>(pointerTarget);
                return;
            }
            PointerEventData data = lastPointer;
            if (data == null || pointerTarget == null) return;
            data.position = mouse;
            // A move only carries the pointer: no script handles drag events.
            if (action.kind == 2) return;
            Execute<IPointerUpHandler>(data.pointerPress, h => h.OnPointerUp(data));
            // Nothing is hit-tested: the pointer counts as still over its target while it moved less than the drag threshold.
            bool moved = (mouse - data.pressPosition).magnitude >= system.pixelDragThreshold;
            GameObject clickHandler = moved ? null : Handler<IPointerClickHandler>(pointerTarget);
            if (data.pointerPress != null && data.pointerPress == clickHandler)
                Execute<IPointerClickHandler>(data.pointerPress, h => h.OnPointerClick(data));
            // A touch leaves its object when it is lifted.
            for (Transform t = pointerTarget.transform; t != null; t = t.parent)
                Execute<IPointerExitHandler>(t.gameObject, h => h.OnPointerExit(data));
            data.pointerPress = null;
            pointerTarget = null;
        }

        static bool Usable(Component c) => !c.destroyed && (!(c is Behaviour b) || b.isActiveAndEnabled);

        static bool Execute<T>(GameObject go, Action<T> call) where T : class
        {
            if (go == null) return false;
            bool any = false;
            foreach (Component c in go.components.ToArray())
                if (c is T handler && Usable(c))
                {
                    any = true;
                    try { call(handler); }
                    catch (Exception e) { Debug.LogException(e); }
                }
            return any;
        }

        static GameObject ExecuteHierarchy<T>(GameObject go, Action<T> call) where T : class
        {
            for (Transform t = go.transform; t != null; t = t.parent)
                if (Execute(t.gameObject, call)) return t.gameObject;
            return null;
        }

        static GameObject Handler<T>(GameObject go) where T : class
        {
            for (Transform t = go.transform; t != null; t = t.parent)
                if (t.gameObject.components.Any(c => c is T && Usable(c))) return t.gameObject;
            return null;
        }
    }
}
