// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform, ScriptableObject).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public enum HideFlags { HideInHierarchy = 1 }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum Space { World, Self }

	[Serializable]
	public class Object {
		static int nextId;
		internal readonly int id = System.Threading.Interlocked.Increment(ref nextId);
		internal bool destroyed;
		string _name = "";
		public virtual string name { get => _name; set => _name = value; }
		public HideFlags hideFlags { get; set; }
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
		public static void DontDestroyOnLoad(Object o) { }
		public static Object Instantiate(Object o) => EngineHost.Clone(o, null, null);
		public static Object Instantiate(Object o, Vector3 position, Quaternion rotation) => EngineHost.Clone(o, position, rotation);
		public static T Instantiate<T>(T o) where T : Object => (T)EngineHost.Clone(o, null, null);
		public static Object FindObjectOfType(Type t) => FindObjectsOfType(t).FirstOrDefault();
		public static Object[] FindObjectsOfType(Type t) => EngineHost.FindAll(t).ToArray();
		public static T[] FindObjectsOfType<T>() where T : Object => EngineHost.FindAll(typeof(T)).Cast<T>().ToArray();
	}

	[Serializable]
	public sealed class GameObject : Object {
		internal readonly List<Component> comps = new List<Component>();
		internal bool selfActive = true, isAsset;
		readonly Transform tr;
		public GameObject(string name) : this(name, false) { }
		public GameObject(string name, params Type[] components) : this(name, false) { foreach (Type t in components) AddComponent(t); }
		internal GameObject(string name, bool asset) {
			this.name = name; isAsset = asset;
			tr = (Transform)Create(typeof(Transform)); comps.Add(tr);
			if (!asset) EngineHost.Register(this);
		}
		public Transform transform => tr;
		public int layer { get; set; }
		public string tag { get; set; } = "Untagged";
		public bool activeSelf => selfActive;
		public bool activeInHierarchy => selfActive && !destroyed && (tr.parentT == null || tr.parentT.go.activeInHierarchy);
		public void SetActive(bool value) {
			if (selfActive == value) return;
			bool was = activeInHierarchy; selfActive = value;
			EngineHost.ActiveChanged(this, was);
		}
		public Renderer renderer => GetComponent<Renderer>();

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
				if (rc.m_Type0 != null && !rc.m_Type0.IsAbstract && GetComponent(rc.m_Type0) == null) AddComponent(rc.m_Type0);
			Component c = Create(t);
			comps.Add(c);
			EngineHost.Added(c);
			return c;
		}
		public Component GetComponent(Type t) { foreach (Component c in comps) if (!c.destroyed && t.IsInstanceOfType(c)) return c; return null; }
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public T[] GetComponents<T>() => comps.Where(c => !c.destroyed && c is T).Cast<T>().ToArray();
		internal IEnumerable<GameObject> Tree(bool includeInactive) {
			if (!includeInactive && !activeInHierarchy) yield break;
			yield return this;
			foreach (Transform c in tr.children.ToArray()) foreach (GameObject g in c.go.Tree(includeInactive)) yield return g;
		}
		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>(false).FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive) => Tree(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray();
		public Component GetComponentInParent(Type t) { for (Transform p = tr; p != null; p = p.parentT) { Component c = p.go.GetComponent(t); if (c != null) return c; } return null; }
		public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));

		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
		public void SendMessage(string methodName, object value, SendMessageOptions options) {
			bool found = false;
			foreach (Component c in comps.ToArray()) if (c is MonoBehaviour && !c.destroyed) found |= EngineHost.Send(c, methodName, value, true);
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError($"SendMessage {methodName} has no receiver! ({name})");
		}

		public static GameObject Find(string name) {
			if (name.Contains('/')) {
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject r in EngineHost.Roots) if (r.name == parts[0] && r.activeInHierarchy) { Transform t = parts.Length > 1 ? r.tr.Find(parts[1]) : r.tr; if (t != null && t.go.activeInHierarchy) return t.go; }
				return null;
			}
			return EngineHost.objects.FirstOrDefault(g => !g.destroyed && g.name == name && g.activeInHierarchy);
		}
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
		public T GetComponent<T>() => go.GetComponent<T>();
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
		public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.SendMessage(methodName, value, options);
	}

	public class Behaviour : Component {
		bool _enabled = true;
		public bool enabled {
			get => _enabled;
			set { if (_enabled == value) return; _enabled = value; EngineHost.EnabledChanged(this); }
		}
	}

	public class MonoBehaviour : Behaviour {
		public static void print(object message) => Debug.Log(message);
		public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine, null);
		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
		public Coroutine StartCoroutine(string methodName, object value) {
			var m = EngineHost.FindMethod(GetType(), methodName, value);
			if (m == null) { Debug.LogError($"Coroutine '{methodName}' couldn't be started on {name}"); return null; }
			object r = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			return r is IEnumerator e ? EngineHost.StartCoroutine(this, e, methodName) : null;
		}
		public void StopCoroutine(string methodName) { foreach (Coroutine c in EngineHost.coroutines) if (c.owner == this && c.name == methodName) c.done = true; }
		public void StopAllCoroutines() { foreach (Coroutine c in EngineHost.coroutines) if (c.owner == this) c.done = true; }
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
		public Transform parent { get => parentT; set => SetParent(value, true); }
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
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
		public Vector3 InverseTransformPoint(Vector3 p) {
			Vector3 l = parentT == null ? p : parentT.InverseTransformPoint(p);
			Vector3 v = Quaternion.Inverse(lr) * (l - lp);
			return new Vector3(Div(v.x, ls.x), Div(v.y, ls.y), Div(v.z, ls.z));
		}
		public void Rotate(Vector3 eulers, Space relativeTo) { Quaternion q = Quaternion.Euler(eulers); if (relativeTo == Space.Self) lr = lr * q; else rotation = q * rotation; }
		public void Rotate(Vector3 axis, float angle) => Rotate(axis, angle, Space.Self);
		public void Rotate(Vector3 axis, float angle, Space relativeTo) { Quaternion q = Quaternion.AngleAxis(angle, axis); if (relativeTo == Space.Self) lr = lr * q; else rotation = q * rotation; }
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
	}

	[Serializable]
	public class ScriptableObject : Object {
		public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
		public static ScriptableObject CreateInstance(Type type) {
			var so = (ScriptableObject)Activator.CreateInstance(type, true);
			EngineHost.Send(so, "Awake", null, false); EngineHost.Send(so, "OnEnable", null, false);
			return so;
		}
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour owner; internal string name;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait; internal float until; internal int frame; internal bool done;
	}
}
