// Stand-in for the Unity engine: the player loop, messages by name, coroutines, Instantiate/Destroy and the scene wiring.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>The hook between the host program (stubs/UnityPlayer) and the engine stand-in.
	/// BuildScene(Action build): runs build with Awake/OnEnable held back, then wires still-null serialized references as a
	///   scene would (a Component/GameObject field gets the object of its owner's tree named after the field, else the one
	///   object of its type built by build, else a new blank child named after the field, holding that component; a ScriptableObject field gets &lt;dataPath&gt;/Resources/&lt;TypeName&gt;.json when
	///   that file exists; null serialized strings/arrays/Lists/[Serializable] class fields get empty values), then runs
	///   Awake/OnEnable for all active objects in creation order.
	/// Frame(): one frame: Start, FixedUpdate + physics (rigidbodies move, triggers are entered), BeforeUpdate (the host's hook), Update, coroutines, LateUpdate, OnGUI, end-of-frame coroutines, destroys.
	/// Roots: the root GameObjects. Input: PressKey(KeyCode), Swipe(points, seconds) (a drag along the points), ClickGui(caption).
	/// GuiDrawn: what OnGUI drew in the last frame. QuitRequested: set by Application.Quit; Quit() sends OnApplicationQuit.
	/// WireFilter: which fields BuildScene wires (default: fields declared outside the engine and Plugins assemblies).</summary>
	public static class EngineHost {
		[ThreadStatic] internal static GameObject constructing;
		internal static bool building;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(Object o, float t)> pendingDestroy = new List<(Object, float)>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
		public static bool QuitRequested { get; internal set; }
		/// <summary>Called each frame after Start and FixedUpdate, just before Update: the host delivers this frame's touches to the UI here.</summary>
		public static Action BeforeUpdate;
		public static Func<FieldInfo, bool> WireFilter = f => f.DeclaringType.Assembly != typeof(Object).Assembly && f.DeclaringType.Assembly.GetName().Name != "Plugins";

		public static List<GameObject> Roots => objects.Where(g => !g.destroyed && g.transform.parentT == null).ToList();
		public static IReadOnlyList<string> GuiDrawn => GUI.drawn;
		public static void ClickGui(string caption) => GUI.clicks.Add(caption);
		public static void PressKey(KeyCode key) => Input.Press(key);
		public static void Swipe(Vector2[] points, float seconds) => Input.Drag(points, seconds);
		/// <summary>True while a key press or a drag given to the engine is still being played over frames.</summary>
		public static bool InputBusy => Input.Busy;

		internal static void Register(GameObject g) => objects.Add(g);
		internal static Type FindType(string name) => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
			?? AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } }).FirstOrDefault(t => t.Name == name);
		internal static IEnumerable<Object> FindAll(Type t) => objects.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.comps).Where(c => !c.destroyed && t.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)).Cast<Object>()
			.Concat(objects.Where(g => !g.destroyed && g.activeInHierarchy && t.IsInstanceOfType(g)));

		// ---- messages ----
		static MethodInfo[] Methods(Type type, string name) {
			lock (methodCache) {
				if (methodCache.TryGetValue((type, name), out var ms)) return ms;
				var list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Object); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition && !list.Any(x => x.GetBaseDefinition() == m.GetBaseDefinition())) list.Add(m);
				return methodCache[(type, name)] = list.ToArray();
			}
		}
		internal static MethodInfo FindMethod(Type type, string name, object arg) {
			var ms = Methods(type, name);
			if (arg == null) return ms.FirstOrDefault(m => m.GetParameters().Length == 0) ?? ms.FirstOrDefault();
			return ms.FirstOrDefault(m => m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)) ?? ms.FirstOrDefault(m => m.GetParameters().Length == 0);
		}
		/// <summary>Calls the method of that name on o, whatever its access; an IEnumerator result runs as a coroutine.</summary>
		internal static bool Send(Object o, string name, object arg, bool withArg) {
			var m = FindMethod(o.GetType(), name, arg);
			if (m == null) return false;
			var ps = m.GetParameters();
			try {
				object r = m.Invoke(o, ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
				if (r is IEnumerator e && o is MonoBehaviour mb) StartCoroutine(mb, e, null);
			} catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
			catch (Exception ex) { Debug.LogException(ex); }
			return true;
		}
		static void Message(Component c, string name) { if (!c.destroyed) Send(c, name, null, false); }

		// ---- lifecycle ----
		static void Awaken(Component c) {
			if (c.destroyed) return;
			if (!c.awakened) { c.awakened = true; Message(c, "Awake"); }
			if (c is Behaviour b && b.enabled && !c.destroyed && c.go.activeInHierarchy && !c.onEnabled) { c.onEnabled = true; Message(c, "OnEnable"); }
		}
		static void Disable(Component c) { if (c.onEnabled) { c.onEnabled = false; Message(c, "OnDisable"); } }
		internal static void Added(Component c) { if (!building && !c.go.isAsset && c.go.activeInHierarchy) Awaken(c); }
		internal static void EnabledChanged(Behaviour b) {
			if (building || !b.awakened || b.destroyed || b.go == null || !b.go.activeInHierarchy) return;
			if (b.enabled) Awaken(b); else Disable(b);
		}
		/// <summary>After a change of activeSelf or parent: runs Awake/OnEnable or OnDisable in the subtree whose activeInHierarchy changed.</summary>
		internal static void ActiveChanged(GameObject g, bool was) {
			if (building || g.isAsset || g.activeInHierarchy == was) return;
			var list = new List<GameObject>(); Collect(g, list, true);
			foreach (GameObject x in list)
				foreach (Component c in x.comps.ToArray()) {
					if (!was) Awaken(c);
					else {
						Disable(c);
						if (c is MonoBehaviour) foreach (Coroutine co in coroutines) if (co.owner == c) co.done = true;
					}
				}
		}
		static void Collect(GameObject x, List<GameObject> list, bool root) {
			if (!root && !x.selfActive) return;
			list.Add(x);
			foreach (Transform c in x.transform.children.ToArray()) Collect(c.go, list, false);
		}

		/// <summary>Runs build with Awake/OnEnable held back, wires the null serialized references, then wakes everything.
		/// The calling thread becomes the main thread: SynchronizationContext.Post callbacks run there at the start of each frame.</summary>
		public static void BuildScene(Action build) {
			System.Threading.SynchronizationContext.SetSynchronizationContext(MainContext);
			int first = objects.Count;
			building = true;
			try {
				build();
				var built = objects.Skip(first).ToList();
				var candidates = built.SelectMany(g => g.comps).ToList();
				var queue = new Queue<(Object, int)>(candidates.Select(c => ((Object)c, 0)));
				while (queue.Count > 0) {
					var (o, depth) = queue.Dequeue();
					foreach (Component added in Wire(o, candidates, depth)) queue.Enqueue((added, depth + 1));
				}
			} finally { building = false; }
			foreach (GameObject g in objects.Skip(first).ToArray())
				if (!g.destroyed && g.activeInHierarchy) foreach (Component c in g.comps.ToArray()) Awaken(c);
		}
		internal static bool IsSerialized(FieldInfo f) => !f.IsStatic && !f.IsInitOnly && !f.IsLiteral && !f.IsNotSerialized
			&& (f.IsPublic || f.IsDefined(typeof(SerializeField), true));
		static IEnumerable<FieldInfo> SerializedFields(Type type) {
			for (Type t = type; t != null && t != typeof(object) && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (IsSerialized(f)) yield return f;
		}
		static List<Component> Wire(Object o, List<Component> candidates, int depth) {
			var added = new List<Component>();
			if (o.destroyed || (o is Component oc && oc.go == null)) return added;
			foreach (FieldInfo f in SerializedFields(o.GetType())) {
				if (!WireFilter(f)) continue;
				Type ft = f.FieldType;
				object cur = f.GetValue(o);
				bool hidden = f.IsDefined(typeof(HideInInspector), true);
				try {
					if (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft)) {
						if (hidden || cur != null) continue;
						// An object of the owner's tree named as the field is the one the scene wired to it.
						GameObject named = o is Component own ? own.go.Tree(true).Skip(1).FirstOrDefault(g => g.name == f.Name) : null;
						if (named != null) {
							Component have = ft == typeof(GameObject) || ft == typeof(Transform) ? named.transform : named.GetComponent(ft);
							if (have == null) { have = named.AddComponent(ft); added.Add(have); }
							f.SetValue(o, ft == typeof(GameObject) ? named : (object)have);
							continue;
						}
						var same = candidates.Where(c => ft.IsInstanceOfType(c) && !ReferenceEquals(c, o) && !c.destroyed).ToList();
						if (ft != typeof(GameObject) && ft != typeof(Transform) && same.Count == 1) { f.SetValue(o, same[0]); continue; }
						if (depth > 3 || ft.IsAbstract || ft == typeof(Component) || !(o is Component owner)) continue;
						var child = new GameObject(f.Name);
						child.transform.SetParent(owner.transform, false);
						if (ft == typeof(GameObject)) f.SetValue(o, child);
						else if (ft == typeof(Transform)) f.SetValue(o, child.transform);
						else { Component c = child.AddComponent(ft); f.SetValue(o, c); }
						added.AddRange(child.comps);
					} else if (typeof(ScriptableObject).IsAssignableFrom(ft)) {
						if (!hidden && cur == null) f.SetValue(o, Resources.LoadData(ft.Name, ft, false));
					} else {
						object v = Serial(ft, cur, 0);
						if (!ReferenceEquals(v, cur)) f.SetValue(o, v);
					}
				} catch (Exception ex) { Debug.LogWarning($"wiring {o.GetType().Name}.{f.Name}: {ex.Message}"); }
			}
			return added;
		}
		// What Unity's serializer leaves in a plain serialized value: "" for a null string, empty arrays and Lists,
		// instances of [Serializable] classes (also as array and List elements), filled the same way, 7 levels deep.
		static object Serial(Type ft, object v, int depth) {
			if (depth > 7) return v;
			if (ft == typeof(string)) return v ?? "";
			if (ft.IsArray && ft.GetArrayRank() == 1) {
				Type e = ft.GetElementType(); var a = (Array)v ?? Array.CreateInstance(e, 0);
				if (Plain(e)) for (int i = 0; i < a.Length; i++) a.SetValue(Serial(e, a.GetValue(i), depth + 1), i);
				return a;
			}
			if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) {
				Type e = ft.GetGenericArguments()[0]; var l = (IList)v ?? (IList)Activator.CreateInstance(ft);
				if (Plain(e)) for (int i = 0; i < l.Count; i++) l[i] = Serial(e, l[i], depth + 1);
				return l;
			}
			if (!Plain(ft)) return v;
			v ??= Activator.CreateInstance(ft, true);
			foreach (FieldInfo f in SerializedFields(ft)) if (!typeof(Object).IsAssignableFrom(f.FieldType)) { object c = f.GetValue(v), n = Serial(f.FieldType, c, depth + 1); if (!ReferenceEquals(c, n)) f.SetValue(v, n); }
			return v;
		}
		internal static void FillSerialized(object o) {
			foreach (FieldInfo f in SerializedFields(o.GetType())) if (!typeof(Object).IsAssignableFrom(f.FieldType)) { object c = f.GetValue(o), n = Serial(f.FieldType, c, 1); if (!ReferenceEquals(c, n)) f.SetValue(o, n); }
		}
		static bool Plain(Type t) => t.IsClass && !t.IsAbstract && t.IsSerializable && t.Namespace?.StartsWith("System") != true && !typeof(Delegate).IsAssignableFrom(t)
			&& !typeof(Object).IsAssignableFrom(t) && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;

		// ---- the main thread's queue ----
		sealed class MainThread : System.Threading.SynchronizationContext {
			internal readonly System.Collections.Concurrent.ConcurrentQueue<(System.Threading.SendOrPostCallback, object)> queue = new System.Collections.Concurrent.ConcurrentQueue<(System.Threading.SendOrPostCallback, object)>();
			public override void Post(System.Threading.SendOrPostCallback d, object state) => queue.Enqueue((d, state));
			public override System.Threading.SynchronizationContext CreateCopy() => this;
		}
		static readonly MainThread MainContext = new MainThread();
		static void Pump() {
			int n = MainContext.queue.Count;
			while (n-- > 0 && MainContext.queue.TryDequeue(out var item)) try { item.Item1(item.Item2); } catch (Exception ex) { Debug.LogException(ex); }
		}

		// ---- the frame ----
		static IEnumerable<MonoBehaviour> Live() {
			foreach (GameObject g in objects.ToArray())
				if (!g.destroyed && g.activeInHierarchy)
					foreach (Component c in g.comps.ToArray())
						if (c is MonoBehaviour mb && mb.enabled && mb.awakened && !mb.destroyed && mb.go.activeInHierarchy) yield return mb;
		}
		static void Each(string message, bool startedOnly = true) { foreach (MonoBehaviour mb in Live()) if (!startedOnly || mb.started) Message(mb, message); }
		/// <summary>Runs one frame of the player loop.</summary>
		public static void Frame() {
			Time.BeginFrame();
			Input.BeginFrame();
			Pump();
			foreach (MonoBehaviour mb in Live()) if (!mb.started) { mb.started = true; Message(mb, "Start"); }
			int steps = 0;
			while (Time.fixedTime + Time.fixedDeltaTime <= Time.time && steps++ < 10) {
				Time.fixedTime += Time.fixedDeltaTime; Time.inFixed = true;
				try {
					Each("FixedUpdate");
					foreach (GameObject g in objects.ToArray()) if (!g.destroyed && g.activeInHierarchy) g.GetComponent<Rigidbody>()?.Step(Time.fixedDeltaTime);
					Triggers();
					RunCoroutines(2);
				} finally { Time.inFixed = false; }
			}
			if (Time.fixedTime + Time.fixedDeltaTime <= Time.time) Time.fixedTime = Time.time;
			try { BeforeUpdate?.Invoke(); } catch (Exception ex) { Debug.LogException(ex); }
			Each("Update");
			RunCoroutines(0);
			Each("LateUpdate");
			GUI.BeginFrame();
			Each("OnGUI");
			GUI.EndFrame();
			RunCoroutines(1);
			ProcessDestroys();
		}
		/// <summary>Sends OnApplicationPause(paused) to all live behaviours.</summary>
		public static void Pause(bool paused) { foreach (MonoBehaviour mb in Live()) Send(mb, "OnApplicationPause", paused, true); }
		/// <summary>Sends OnApplicationQuit to all live behaviours and saves PlayerPrefs.</summary>
		public static void Quit() { Each("OnApplicationQuit", false); PlayerPrefs.Save(); }

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e, string name) {
			if (e == null) return null;
			if (owner.go == null || !owner.go.activeInHierarchy) { Debug.LogError($"Coroutine couldn't be started because the game object '{owner.name}' is inactive!"); return null; }
			var co = new Coroutine { owner = owner, name = name };
			co.stack.Push(e); coroutines.Add(co);
			Step(co);
			return co;
		}
		// A rigidbody's collider whose bounds come to overlap a trigger's: OnTriggerEnter(the other collider) to both objects,
		// once until they part.
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static void Triggers() {
			var colliders = objects.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.comps.OfType<Collider>()).Where(c => c.enabled).ToList();
			foreach (Collider body in colliders.Where(c => !c.isTrigger && c.attachedRigidbody != null))
				foreach (Collider trigger in colliders.Where(c => c.isTrigger)) {
					if (!body.bounds.Intersects(trigger.bounds)) touching.Remove((body, trigger));
					else if (touching.Add((body, trigger))) {
						trigger.gameObject.SendMessage("OnTriggerEnter", body, SendMessageOptions.DontRequireReceiver);
						body.gameObject.SendMessage("OnTriggerEnter", trigger, SendMessageOptions.DontRequireReceiver);
					}
				}
		}
		static void Step(Coroutine co) {
			while (!co.done) {
				if (Object.IsNull(co.owner) || !co.owner.go.activeInHierarchy) { co.done = true; return; }
				IEnumerator top = co.stack.Peek(); bool more;
				try { more = top.MoveNext(); } catch (Exception ex) { Debug.LogException(ex); co.done = true; return; }
				if (co.done) return;
				if (!more) { co.stack.Pop(); if (co.stack.Count == 0) co.done = true; continue; }
				object y = top.Current;
				if (y is IEnumerator inner) { co.stack.Push(inner); continue; }
				if (y is Coroutine c && c.done) continue;
				co.wait = y; co.frame = Time.frameCount;
				if (y is WaitForSeconds w) co.until = Time.time + w.seconds;
				return;
			}
		}
		// phase 0: after Update, 1: end of frame, 2: after FixedUpdate
		static void RunCoroutines(int phase) {
			foreach (Coroutine co in coroutines.ToArray()) {
				if (co.done) continue;
				object w = co.wait; bool go;
				if (w is WaitForEndOfFrame) go = phase == 1;
				else if (w is WaitForFixedUpdate) go = phase == 2;
				else if (phase != 0) go = false;
				else if (w is WaitForSeconds) go = Time.time >= co.until;
				else if (w is Coroutine c) go = c.done;
				else if (w is WWW www) go = www.isDone;
				else go = Time.frameCount > co.frame;
				if (go) Step(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		// ---- destroy ----
		internal static void QueueDestroy(Object o, float t) => pendingDestroy.Add((o, Time.time + t));
		static void ProcessDestroys() {
			var due = pendingDestroy.Where(p => p.t <= Time.time).ToList();
			pendingDestroy.RemoveAll(p => p.t <= Time.time);
			foreach (var p in due) DestroyNow(p.o);
		}
		internal static void DestroyNow(Object o) {
			if (Object.IsNull(o)) return;
			if (o is GameObject g) {
				foreach (GameObject x in g.Tree(true).ToArray()) foreach (Component c in x.comps.ToArray()) Disable(c);
				GameObject[] tree = g.Tree(true).Reverse().ToArray();
				foreach (GameObject x in tree) foreach (Component c in x.comps.ToArray()) if (c.awakened && c is MonoBehaviour) Message(c, "OnDestroy");
				foreach (GameObject x in tree) { foreach (Component c in x.comps) c.destroyed = true; x.destroyed = true; }
				g.transform.parentT?.children.Remove(g.transform);
				objects.RemoveAll(x => x.destroyed);
			} else if (o is Component c) {
				if (c is Transform) { Debug.LogError("Destroying the Transform component is not permitted; destroy the GameObject instead."); return; }
				Disable(c);
				if (c.awakened && c is MonoBehaviour) Message(c, "OnDestroy");
				c.destroyed = true; c.go?.comps.Remove(c);
			} else {
				if (o is ScriptableObject) { Send(o, "OnDisable", null, false); Send(o, "OnDestroy", null, false); }
				o.destroyed = true;
			}
			foreach (Coroutine co in coroutines) if (Object.IsNull(co.owner)) co.done = true;
		}

		// ---- Instantiate ----
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation) {
			if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is Component oc) return ((GameObject)Clone(oc.go, position, rotation)).comps[oc.go.comps.IndexOf(oc)];
			if (!(original is GameObject src)) {
				Object copy;
				try { copy = (Object)Activator.CreateInstance(original.GetType(), true); } catch (MissingMethodException) { copy = (Object)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(original.GetType()); }
				foreach (FieldInfo f in AllFields(original.GetType())) f.SetValue(copy, f.GetValue(original));
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>();
			bool wasBuilding = building; building = true;
			GameObject root;
			try {
				root = CloneTree(src, null, map);
				root.name = src.name + "(Clone)";
				foreach (var pair in map) if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
				root.transform.position = position ?? src.transform.position;
				root.transform.rotation = rotation ?? src.transform.rotation;
			} finally { building = wasBuilding; }
			if (!building && root.activeInHierarchy) foreach (GameObject g in root.Tree(false).ToArray()) foreach (Component c in g.comps.ToArray()) Awaken(c);
			return root;
		}
		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map) {
			var g = new GameObject(src.name) { layer = src.layer, tag = src.tag, hideFlags = src.hideFlags };
			g.selfActive = src.selfActive;
			map[src] = g; map[src.transform] = g.transform;
			if (parent != null) g.transform.SetParent(parent, false);
			g.transform.localPosition = src.transform.localPosition; g.transform.localRotation = src.transform.localRotation; g.transform.localScale = src.transform.localScale;
			foreach (Component c in src.comps) {
				if (c is Transform || c.destroyed) continue;
				Component n = g.Create(c.GetType()); g.comps.Add(n); map[c] = n;
			}
			foreach (Transform ch in src.transform.children) if (!ch.destroyed) CloneTree(ch.go, g.transform, map);
			return g;
		}
		static IEnumerable<FieldInfo> AllFields(Type type) {
			for (Type t = type; t != null && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) yield return f;
		}
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map) {
			foreach (FieldInfo f in AllFields(from.GetType())) {
				bool engine = f.DeclaringType.Assembly == typeof(Object).Assembly;
				if (!engine && !IsSerialized(f) || f.IsInitOnly && !engine || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
				f.SetValue(to, Remap(f.GetValue(from), map));
			}
		}
		static object Remap(object v, Dictionary<Object, Object> map) {
			if (v is Object o) return map.TryGetValue(o, out var n) ? n : o;
			if (v is Array a && a.Rank == 1) { var r = Array.CreateInstance(a.GetType().GetElementType(), a.Length); for (int i = 0; i < a.Length; i++) r.SetValue(Remap(a.GetValue(i), map), i); return r; }
			if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>)) { var r = (IList)Activator.CreateInstance(v.GetType()); foreach (object x in l) r.Add(Remap(x, map)); return r; }
			return v;
		}
	}
}
