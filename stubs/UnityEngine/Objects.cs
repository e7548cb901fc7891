// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform, ScriptableObject).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum Space { World, Self }
	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

	[Serializable]
	public class Object {
		static int nextId;
		internal readonly int id = System.Threading.Interlocked.Increment(ref nextId);
		internal bool destroyed;
		string _name = "";
		public virtual string name { get => _name; set => _name = value; }
		public HideFlags hideFlags { get; set; }
		public int GetInstanceID() => id;
		internal static bool IsNull(Object o) => (object)o == null || o.destroyed;
		public static bool operator ==(Object a, Object b) { bool an = IsNull(a), bn = IsNull(b); return an || bn ? an && bn : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object o) => o is Object u ? this == u : o == null && destroyed;
		public override int GetHashCode() => id;
		public override string ToString() => $"{name} ({GetType().FullName})";
		public static void Destroy(Object o) => Destroy(o, 0);
		public static void Destroy(Object o, float t) { if (!IsNull(o)) EngineHost.QueueDestroy(o, t); }
		public static void DestroyImmediate(Object o) { if (!IsNull(o)) EngineHost.DestroyNow(o); }
		public static void DestroyImmediate(Object o, bool allowDestroyingAssets) => DestroyImmediate(o);
		public static void DestroyObject(Object o) => Destroy(o);
		public static void DontDestroyOnLoad(Object o) { }
		public static Object Instantiate(Object o) => EngineHost.Clone(o, null, null);
		public static Object Instantiate(Object o, Vector3 position, Quaternion rotation) => EngineHost.Clone(o, position, rotation);
		public static T Instantiate<T>(T o) where T : Object => (T)EngineHost.Clone(o, null, null);
		public static Object FindObjectOfType(Type t) => FindObjectsOfType(t).FirstOrDefault();
		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
		public static Object[] FindObjectsOfType(Type t) => EngineHost.FindAll(t).ToArray();
		public static T[] FindObjectsOfType<T>() where T : Object => EngineHost.FindAll(typeof(T)).Cast<T>().ToArray();
	}

	[Serializable]
	public sealed class GameObject : Object {
		internal readonly List<Component> comps = new List<Component>();
		internal bool selfActive = true, isAsset;
		readonly Transform tr;
		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		public GameObject(string name, params Type[] components) : this(name, false) { foreach (Type t in components) AddComponent(t); }
		internal GameObject(string name, bool asset) {
			this.name = name; isAsset = asset;
			tr = (Transform)Create(typeof(Transform)); comps.Add(tr);
			if (!asset) EngineHost.Register(this);
		}
		public Transform transform => tr;
		public GameObject gameObject => this;
		public int layer { get; set; }
		public string tag { get; set; } = "Untagged";
		public bool isStatic { get; set; }
		public bool activeSelf => selfActive;
		public bool activeInHierarchy => selfActive && !destroyed && (tr.parentT == null || tr.parentT.go.activeInHierarchy);
		public bool active { get => activeInHierarchy; set => SetActive(value); }
		public void SetActive(bool value) {
			if (selfActive == value) return;
			bool was = activeInHierarchy; selfActive = value;
			EngineHost.ActiveChanged(this, was);
		}
		public void SetActiveRecursively(bool value) { foreach (Transform t in tr.GetComponentsInChildren<Transform>(true)) t.go.SetActive(value); }
		public bool CompareTag(string t) => tag == t;
		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => GetComponent<Camera>();
		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Light light => GetComponent<Light>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

		internal Component Create(Type t) {
			EngineHost.constructing = this;
			try {
				Component c = (Component)Activator.CreateInstance(t, true);
				c.go = this; return c;
			} finally { EngineHost.constructing = null; }
		}
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type t) {
			if (t == null || destroyed) return null;
			if (t.IsAbstract || t.IsInterface || !typeof(Component).IsAssignableFrom(t)) { Debug.LogError($"AddComponent: cannot add {t} to {name}"); return null; }
			if (t == typeof(Transform)) return tr;
			foreach (RequireComponent rc in t.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
					if (req != null && !req.IsAbstract && GetComponent(req) == null) AddComponent(req);
			Component c = Create(t);
			comps.Add(c);
			EngineHost.Added(c);
			return c;
		}
		public Component AddComponent(string typeName) => AddComponent(EngineHost.FindType(typeName));
		public Component GetComponent(Type t) { foreach (Component c in comps) if (!c.destroyed && t.IsInstanceOfType(c)) return c; return null; }
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(string typeName) { foreach (Component c in comps) if (!c.destroyed && c.GetType().Name == typeName) return c; return null; }
		public Component[] GetComponents(Type t) => comps.Where(c => !c.destroyed && t.IsInstanceOfType(c)).ToArray();
		public T[] GetComponents<T>() => comps.Where(c => !c.destroyed && c is T).Cast<T>().ToArray();
		public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(GetComponents<T>()); }
		internal IEnumerable<GameObject> Tree(bool includeInactive) {
			if (!includeInactive && !activeInHierarchy) yield break;
			yield return this;
			foreach (Transform c in tr.children.ToArray()) foreach (GameObject g in c.go.Tree(includeInactive)) yield return g;
		}
		public Component GetComponentInChildren(Type t) => GetComponentsInChildren(t, false).FirstOrDefault();
		public Component GetComponentInChildren(Type t, bool includeInactive) => GetComponentsInChildren(t, includeInactive).FirstOrDefault();
		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>(false).FirstOrDefault();
		public T GetComponentInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
		public Component[] GetComponentsInChildren(Type t) => GetComponentsInChildren(t, false);
		public Component[] GetComponentsInChildren(Type t, bool includeInactive) => Tree(includeInactive).SelectMany(g => g.GetComponents(t)).ToArray();
		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive) => Tree(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray();
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(includeInactive)); }
		public Component GetComponentInParent(Type t) { for (Transform p = tr; p != null; p = p.parentT) { Component c = p.go.GetComponent(t); if (c != null) return c; } return null; }
		public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));
		public T[] GetComponentsInParent<T>(bool includeInactive = false) { List<T> r = new List<T>(); for (Transform p = tr; p != null; p = p.parentT) r.AddRange(p.go.GetComponents<T>()); return r.ToArray(); }

		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
		public void SendMessage(string methodName, object value, SendMessageOptions options) {
			bool found = false;
			foreach (Component c in comps.ToArray()) if (c is MonoBehaviour && !c.destroyed) found |= EngineHost.Send(c, methodName, value, true);
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError($"SendMessage {methodName} has no receiver! ({name})");
		}
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			for (Transform p = tr; p != null; p = p.parentT) p.go.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
		}
		public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void BroadcastMessage(string methodName, object value) => BroadcastMessage(methodName, value, SendMessageOptions.RequireReceiver);
		public void BroadcastMessage(string methodName, SendMessageOptions options) => BroadcastMessage(methodName, null, options);
		public void BroadcastMessage(string methodName, object value, SendMessageOptions options) {
			foreach (GameObject g in Tree(false).ToArray()) g.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
		}

		public static GameObject Find(string name) {
			if (name.Contains('/')) {
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject r in EngineHost.Roots) if (r.name == parts[0] && r.activeInHierarchy) { Transform t = parts.Length > 1 ? r.tr.Find(parts[1]) : r.tr; if (t != null && t.go.activeInHierarchy) return t.go; }
				return null;
			}
			return EngineHost.objects.FirstOrDefault(g => !g.destroyed && g.name == name && g.activeInHierarchy);
		}
		public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
		public static GameObject FindGameObjectWithTag(string tag) => EngineHost.objects.FirstOrDefault(g => !g.destroyed && g.tag == tag && g.activeInHierarchy);
		public static GameObject[] FindGameObjectsWithTag(string tag) => EngineHost.objects.Where(g => !g.destroyed && g.tag == tag && g.activeInHierarchy).ToArray();
		public static GameObject CreatePrimitive(PrimitiveType type) { GameObject g = new GameObject(type.ToString()); g.AddComponent<MeshFilter>(); g.AddComponent<MeshRenderer>(); g.AddComponent<BoxCollider>(); return g; }
	}

	[Serializable]
	public class Component : Object {
		internal GameObject go;
		internal bool awakened, started, onEnabled;
		protected Component() { go = EngineHost.constructing; }
		public GameObject gameObject => go;
		public Transform transform => go?.transform;
		public override string name { get => go?.name; set { if (go != null) go.name = value; } }
		public string tag { get => go.tag; set => go.tag = value; }
		public bool CompareTag(string t) => go.tag == t;
		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => GetComponent<Camera>();
		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Light light => GetComponent<Light>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		public Component GetComponent(Type t) => go.GetComponent(t);
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(string typeName) => go.GetComponent(typeName);
		public Component[] GetComponents(Type t) => go.GetComponents(t);
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public Component GetComponentInChildren(Type t) => go.GetComponentInChildren(t);
		public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
		public T GetComponentInChildren<T>(bool includeInactive) => go.GetComponentInChildren<T>(includeInactive);
		public Component[] GetComponentsInChildren(Type t, bool includeInactive = false) => go.GetComponentsInChildren(t, includeInactive);
		public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);
		public Component GetComponentInParent(Type t) => go.GetComponentInParent(t);
		public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
		public T[] GetComponentsInParent<T>(bool includeInactive = false) => go.GetComponentsInParent<T>(includeInactive);
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.SendMessage(methodName, value, options);
		public void SendMessage(string methodName, SendMessageOptions options) => go.SendMessage(methodName, null, options);
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.SendMessageUpwards(methodName, value, options);
		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.BroadcastMessage(methodName, value, options);
		public void BroadcastMessage(string methodName, SendMessageOptions options) => go.BroadcastMessage(methodName, null, options);
	}

	public class Behaviour : Component {
		bool _enabled = true;
		public bool enabled {
			get => _enabled;
			set { if (_enabled == value) return; _enabled = value; EngineHost.EnabledChanged(this); }
		}
		public bool isActiveAndEnabled => _enabled && go != null && go.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour {
		public bool useGUILayout { get; set; } = true;
		public static void print(object message) => Debug.Log(message);
		public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine, null);
		public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
		public Coroutine StartCoroutine(string methodName, object value) {
			var m = EngineHost.FindMethod(GetType(), methodName, value);
			if (m == null) { Debug.LogError($"Coroutine '{methodName}' couldn't be started on {name}"); return null; }
			object r = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			return r is IEnumerator e ? EngineHost.StartCoroutine(this, e, methodName) : null;
		}
		public void StopCoroutine(string methodName) { foreach (Coroutine c in EngineHost.coroutines) if (c.owner == this && c.name == methodName) c.done = true; }
		public void StopCoroutine(IEnumerator routine) { foreach (Coroutine c in EngineHost.coroutines) if (c.owner == this && c.root == routine) c.done = true; }
		public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
		public void StopAllCoroutines() { foreach (Coroutine c in EngineHost.coroutines) if (c.owner == this) c.done = true; }
		public void Invoke(string methodName, float time) => EngineHost.StartCoroutine(this, Invoker(methodName, time, -1), "\u0001" + methodName);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => EngineHost.StartCoroutine(this, Invoker(methodName, time, repeatRate), "\u0001" + methodName);
		public void CancelInvoke() { foreach (Coroutine c in EngineHost.coroutines) if (c.owner == this && c.name != null && c.name[0] == '\u0001') c.done = true; }
		public void CancelInvoke(string methodName) => StopCoroutine("\u0001" + methodName);
		public bool IsInvoking(string methodName) => EngineHost.coroutines.Any(c => c.owner == this && !c.done && c.name == "\u0001" + methodName);
		IEnumerator Invoker(string methodName, float time, float rate) {
			yield return new WaitForSeconds(time);
			do { EngineHost.Send(this, methodName, null, false); if (rate >= 0) yield return new WaitForSeconds(rate); } while (rate >= 0);
		}
	}

	public class Transform : Component, IEnumerable {
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 lp, ls = Vector3.one;
		Quaternion lr = Quaternion.identity;
		protected Transform() { }
		public Vector3 localPosition { get => lp; set => lp = value; }
		public Quaternion localRotation { get => lr; set => lr = value; }
		public Vector3 localScale { get => ls; set => ls = value; }
		public Vector3 localEulerAngles { get => lr.eulerAngles; set => lr = Quaternion.Euler(value); }
		public Vector3 position { get => parentT == null ? lp : parentT.TransformPoint(lp); set => lp = parentT == null ? value : parentT.InverseTransformPoint(value); }
		public Quaternion rotation { get => parentT == null ? lr : parentT.rotation * lr; set => lr = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 lossyScale => parentT == null ? ls : Vector3.Scale(parentT.lossyScale, ls);
		public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
		public Vector3 right { get => rotation * Vector3.right; set => rotation = Quaternion.FromToRotation(Vector3.right, value); }
		public Vector3 up { get => rotation * Vector3.up; set => rotation = Quaternion.FromToRotation(Vector3.up, value); }
		public Matrix4x4 localToWorldMatrix => parentT == null ? Matrix4x4.TRS(lp, lr, ls) : parentT.localToWorldMatrix * Matrix4x4.TRS(lp, lr, ls);
		public Matrix4x4 worldToLocalMatrix => localToWorldMatrix.inverse;
		public bool hasChanged { get; set; }
		public Transform parent { get => parentT; set => SetParent(value, true); }
		public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays) {
			if (ReferenceEquals(p, parentT)) return;
			for (Transform t = p; t != null; t = t.parentT) if (ReferenceEquals(t, this)) { Debug.LogError("SetParent: a transform cannot be its own ancestor"); return; }
			bool was = go.activeInHierarchy;
			Vector3 wp = position, ws = lossyScale; Quaternion wr = rotation;
			parentT?.children.Remove(this);
			parentT = p; p?.children.Add(this);
			if (worldPositionStays) {
				position = wp; rotation = wr;
				if (p != null) { Vector3 s = p.lossyScale; ls = new Vector3(Div(ws.x, s.x), Div(ws.y, s.y), Div(ws.z, s.z)); } else ls = ws;
			}
			EngineHost.ActiveChanged(go, was);
		}
		static float Div(float a, float b) => b == 0 ? 0 : a / b;
		public Vector3 TransformPoint(Vector3 p) { Vector3 v = lp + lr * Vector3.Scale(ls, p); return parentT == null ? v : parentT.TransformPoint(v); }
		public Vector3 TransformPoint(float x, float y, float z) => TransformPoint(new Vector3(x, y, z));
		public Vector3 InverseTransformPoint(Vector3 p) {
			Vector3 l = parentT == null ? p : parentT.InverseTransformPoint(p);
			Vector3 v = Quaternion.Inverse(lr) * (l - lp);
			return new Vector3(Div(v.x, ls.x), Div(v.y, ls.y), Div(v.z, ls.z));
		}
		public Vector3 InverseTransformPoint(float x, float y, float z) => InverseTransformPoint(new Vector3(x, y, z));
		public Vector3 TransformDirection(Vector3 d) => rotation * d;
		public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;
		public Vector3 TransformVector(Vector3 v) => TransformPoint(v) - TransformPoint(Vector3.zero);
		public Vector3 InverseTransformVector(Vector3 v) => InverseTransformPoint(v) - InverseTransformPoint(Vector3.zero);
		public void Translate(Vector3 t) => Translate(t, Space.Self);
		public void Translate(Vector3 t, Space relativeTo) => position += relativeTo == Space.Self ? TransformDirection(t) : t;
		public void Translate(float x, float y, float z, Space relativeTo = Space.Self) => Translate(new Vector3(x, y, z), relativeTo);
		public void Translate(Vector3 t, Transform relativeTo) => position += relativeTo != null ? relativeTo.TransformDirection(t) : t;
		public void Rotate(Vector3 eulers) => Rotate(eulers, Space.Self);
		public void Rotate(Vector3 eulers, Space relativeTo) { Quaternion q = Quaternion.Euler(eulers); if (relativeTo == Space.Self) lr = lr * q; else rotation = q * rotation; }
		public void Rotate(float x, float y, float z, Space relativeTo = Space.Self) => Rotate(new Vector3(x, y, z), relativeTo);
		public void Rotate(Vector3 axis, float angle) => Rotate(axis, angle, Space.Self);
		public void Rotate(Vector3 axis, float angle, Space relativeTo) { Quaternion q = Quaternion.AngleAxis(angle, axis); if (relativeTo == Space.Self) lr = lr * q; else rotation = q * rotation; }
		public void RotateAround(Vector3 point, Vector3 axis, float angle) { Quaternion q = Quaternion.AngleAxis(angle, axis); position = point + q * (position - point); rotation = q * rotation; }
		public void LookAt(Transform target) => LookAt(target.position, Vector3.up);
		public void LookAt(Transform target, Vector3 worldUp) => LookAt(target.position, worldUp);
		public void LookAt(Vector3 worldPosition) => LookAt(worldPosition, Vector3.up);
		public void LookAt(Vector3 worldPosition, Vector3 worldUp) { Vector3 d = worldPosition - position; if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d, worldUp); }
		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				if (part.Length == 0) continue;
				Transform next = null;
				foreach (Transform c in t.children) if (!c.destroyed && c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string name) => Find(name);
		public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.parentT) if (ReferenceEquals(t, p)) return true; return false; }
		public void DetachChildren() { foreach (Transform c in children.ToArray()) c.SetParent(null); }
		public int GetSiblingIndex() => parentT == null ? EngineHost.Roots.IndexOf(go) : parentT.children.IndexOf(this);
		public void SetSiblingIndex(int i) { if (parentT == null) return; parentT.children.Remove(this); parentT.children.Insert(Mathf.Clamp(i, 0, parentT.children.Count), this); }
		public void SetAsFirstSibling() => SetSiblingIndex(0);
		public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
	}

	[Serializable]
	public class ScriptableObject : Object {
		public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
		public static ScriptableObject CreateInstance(string className) => CreateInstance(EngineHost.FindType(className));
		public static ScriptableObject CreateInstance(Type type) {
			var so = (ScriptableObject)Activator.CreateInstance(type, true);
			EngineHost.Send(so, "Awake", null, false); EngineHost.Send(so, "OnEnable", null, false);
			return so;
		}
		public void SetDirty() { }
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour owner; internal string name; internal IEnumerator root;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait; internal float until; internal int frame; internal bool done;
	}
}
