// Stand-in for the Unity engine: Camera projections, and rendering, audio, animation, particles and physics as plain property bags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public enum CameraClearFlags { Skybox = 1, Depth = 3, Nothing = 4 }
	public enum RenderTextureFormat { ARGB32 = 0, RGB565 = 4, Default = 7 }
	public enum RenderTextureReadWrite { Default }
	public enum TextureFormat { RGB24 = 3, ARGB32 = 5 }
	public enum AudioRolloffMode { Linear = 1, Custom }
	public enum AvatarIKGoal { LeftHand = 2, RightHand }

	public class Camera : Behaviour {
		public float fieldOfView { get; set; } = 60;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5;
		public float depth { get; set; }
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0);
		public int cullingMask { get; set; } = -1;
		public bool useOcclusionCulling { get; set; } = true;
		public RenderTexture targetTexture { get; set; }
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public Rect pixelRect { get => new Rect(rect.x * SW, rect.y * SH, rect.width * SW, rect.height * SH); set => rect = new Rect(value.x / SW, value.y / SH, value.width / SW, value.height / SH); }
		float SW => targetTexture != null ? targetTexture.width : Screen.width;
		float SH => targetTexture != null ? targetTexture.height : Screen.height;
		public float pixelWidth => pixelRect.width;
		public float pixelHeight => pixelRect.height;
		float? aspectSet;
		public float aspect { get => aspectSet ?? (pixelHeight > 0 ? pixelWidth / pixelHeight : 1); set => aspectSet = value; }
		public static Camera main => Object.FindObjectsOfType<Camera>().OrderBy(c => c.CompareTag("MainCamera") ? 0 : 1).FirstOrDefault();
		public void Render() { }
		// the half extents of the view at distance 1 (perspective) or of the view box (orthographic)
		Vector2 Half(float z) { float hh = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * z; return new Vector2(hh * aspect, hh); }
		public Vector3 WorldToViewportPoint(Vector3 p) {
			Vector3 v = transform.InverseTransformPoint(p); Vector3 s = transform.lossyScale; v = Vector3.Scale(v, s);
			Vector2 h = Half(v.z);
			return new Vector3(h.x == 0 ? 0.5f : 0.5f + v.x / h.x * 0.5f, h.y == 0 ? 0.5f : 0.5f + v.y / h.y * 0.5f, v.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 p) {
			Vector2 h = Half(p.z);
			Vector3 local = new Vector3((p.x - 0.5f) * 2 * h.x, (p.y - 0.5f) * 2 * h.y, p.z);
			return transform.position + transform.rotation * local;
		}
		public Vector3 WorldToScreenPoint(Vector3 p) => ViewportToScreenPoint(WorldToViewportPoint(p));
		public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(ScreenToViewportPoint(p));
		public Vector3 ScreenToViewportPoint(Vector3 p) { Rect r = pixelRect; return new Vector3((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z); }
		public Vector3 ViewportToScreenPoint(Vector3 p) { Rect r = pixelRect; return new Vector3(r.x + p.x * r.width, r.y + p.y * r.height, p.z); }
		public Ray ViewportPointToRay(Vector3 p) {
			Vector3 near = ViewportToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), far = ViewportToWorldPoint(new Vector3(p.x, p.y, nearClipPlane + 1));
			return new Ray(orthographic ? near : transform.position, far - near);
		}
	}

	public class Texture : Object {
		public virtual int width { get; set; } = 2;
		public virtual int height { get; set; } = 2;
	}
	public class Texture2D : Texture {
		public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }
		Texture2D() : this(2, 2) { }
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
		/// <summary>A valid PNG of the texture's size; nothing is rendered here, so it is blank (transparent black).</summary>
		public byte[] EncodeToPNG() {
			var png = new System.IO.MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			byte[] header = new byte[13]; BE(header, 0, (uint)width); BE(header, 4, (uint)height); header[8] = 8; header[9] = 6;
			Chunk(png, "IHDR", header);
			var raw = new System.IO.MemoryStream();
			using (var z = new System.IO.Compression.ZLibStream(raw, System.IO.Compression.CompressionLevel.Optimal, true)) z.Write(new byte[(width * 4 + 1) * height]);
			Chunk(png, "IDAT", raw.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}
		static void BE(byte[] b, int at, uint v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
		static void Chunk(System.IO.Stream s, string type, byte[] data) {
			byte[] len = new byte[4], crc = new byte[4]; BE(len, 0, (uint)data.Length);
			byte[] body = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
			uint c = 0xFFFFFFFF;
			foreach (byte x in body) { c ^= x; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1; }
			BE(crc, 0, ~c); s.Write(len); s.Write(body); s.Write(crc);
		}
	}
	public class RenderTexture : Texture {
		public static RenderTexture active { get; set; }
		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }
		bool created;
		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default, RenderTextureReadWrite.Default) { }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth, format, RenderTextureReadWrite.Default) { }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite) { this.width = width; this.height = height; this.depth = depth; this.format = format; }
		public void Release() { }
		public bool Create() => created = true;
		public bool IsCreated() => created;
	}
	public sealed class Shader : Object {
		public static Shader Find(string name) => new Shader { name = name };
	}
	[Serializable] public class Material : Object {
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; name = source.name; foreach (var p in source.props) props[p.Key] = p.Value; }
		Material() { }
		public Shader shader { get; set; }
		public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
		public bool HasProperty(string name) => true;
		public void SetColor(string name, Color c) => props[name] = c;
		public Color GetColor(string name) => props.TryGetValue(name, out var v) && v is Color c ? c : Color.white;
		public void SetFloat(string name, float f) => props[name] = f;
		public void SetTexture(string name, Texture t) => props[name] = t;
		public Texture GetTexture(string name) => props.TryGetValue(name, out var v) ? v as Texture : null;
	}
	[Serializable] public class Renderer : Component {
		Material[] mats = { new Material(Shader.Find("Diffuse")) };
		public bool enabled { get; set; } = true;
		public Material[] materials { get => mats; set => mats = value ?? new Material[0]; }
		public Material material { get => mats.Length > 0 ? mats[0] : null; set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; } }
	}
	[Serializable] public class MeshRenderer : Renderer { }
	[Serializable] public class SkinnedMeshRenderer : Renderer {
		readonly Dictionary<int, float> weights = new Dictionary<int, float>();
		public Transform[] bones { get; set; } = new Transform[0];
		public bool updateWhenOffscreen { get; set; }
		public void SetBlendShapeWeight(int index, float value) => weights[index] = value;
	}
	public class TrailRenderer : Renderer { public float time { get; set; } = 5; }

	public class AudioClip : Object {
		public float length { get; internal set; }
	}
	public class AudioSource : Behaviour {
		bool playing; float started;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public float dopplerLevel { get; set; } = 1;
		public float minDistance { get; set; } = 1;
		public float maxDistance { get; set; } = 500;
		public float spread { get; set; }
		public AudioRolloffMode rolloffMode { get; set; }
		/// <summary>Playing from Play() until the clip's length has passed (placeholder clips are 0 long), or until Stop while looping.</summary>
		public bool isPlaying => playing && (loop || clip != null && Time.time < started + clip.length);
		public void Play() { playing = true; started = Time.time; }
		public void Stop() => playing = false;
		public void Pause() => playing = false;
	}

	public struct Keyframe {
		public float time { get; set; } public float value { get; set; } public float inTangent { get; set; } public float outTangent { get; set; }
		public Keyframe(float time, float value) : this(time, value, 0, 0) { }
		public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
	}
	[Serializable]
	public class AnimationCurve {
		public Keyframe[] keys = new Keyframe[0];
		public AnimationCurve() { }
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; }
		public float Evaluate(float t) {
			if (keys.Length == 0) return 0;
			if (t <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++) {
				Keyframe a = keys[i - 1], b = keys[i];
				if (t > b.time) continue;
				float dt = b.time - a.time; if (dt <= 0) return b.value;
				float s = (t - a.time) / dt, s2 = s * s, s3 = s2 * s;
				return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * a.outTangent * dt + (-2 * s3 + 3 * s2) * b.value + (s3 - s2) * b.inTangent * dt;
			}
			return keys[keys.Length - 1].value;
		}
		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd) => new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
	}
	public class AnimationEvent {
		public string functionName { get; set; } public float time { get; set; }
	}
	public class Motion : Object { }
	public class AnimationClip : Motion {
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public float length { get; set; }
		public void AddEvent(AnimationEvent evt) => events.Add(evt);
	}
	public class TrackedReference { }
	public class AnimationState : TrackedReference {
		public AnimationClip clip { get; internal set; }
		public float length => clip?.length ?? 0;
	}
	/// <summary>Holds clips and states; nothing is animated and Play does not run a clip's events.</summary>
	public class Animation : Behaviour, IEnumerable {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip { get; set; }
		AnimationState State(string name) { if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState { clip = new AnimationClip { name = name } }; return s; }
		public AnimationState this[string name] => State(name);
		public AnimationClip GetClip(string name) => State(name).clip;
		public bool Play() => true;
		public bool Play(string animation) { State(animation); return true; }
		public void Stop() { }
		public IEnumerator GetEnumerator() => states.Values.ToList().GetEnumerator();
	}
	public class Animator : Behaviour {
		public void SetIKPositionWeight(AvatarIKGoal goal, float value) { }
		public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { }
		public void SetLookAtPosition(Vector3 lookAtPosition) { }
	}
	public class ParticleSystem : Component {
		public float time { get; set; }
		public void Clear() { }
	}

	public class Collision {
		public GameObject gameObject => collider?.gameObject;
		public Collider collider { get; set; }
	}
	public class Collider : Component {
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
		public virtual Bounds bounds => new Bounds(transform.position, transform.lossyScale);
	}
	public class BoxCollider : Collider {
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		public override Bounds bounds => new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale));
	}
	public class SphereCollider : Collider {
		public Vector3 center { get; set; } public float radius { get; set; } = 0.5f;
		public override Bounds bounds => new Bounds(transform.TransformPoint(center), transform.lossyScale * (2 * radius));
	}
	/// <summary>Moves by velocity and gravity each FixedUpdate; no collisions (its collider enters triggers, see EngineHost).</summary>
	public class Rigidbody : Component {
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float drag { get; set; }
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public bool freezeRotation { get; set; }
		public float sleepVelocity { get; set; } = 0.14f;
		public Vector3 position { get => transform.position; set => transform.position = value; }
		public bool IsSleeping() => isKinematic || velocity.sqrMagnitude < sleepVelocity * sleepVelocity && angularVelocity.sqrMagnitude < 1e-4f;
		internal void Step(float dt) {
			if (isKinematic || destroyed) return;
			if (useGravity) velocity += Physics.gravity * dt;
			if (drag > 0) velocity *= Mathf.Clamp01(1 - drag * dt);
			transform.position += velocity * dt;
			if (!freezeRotation && angularVelocity.sqrMagnitude > 0) transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
		}
	}
	/// <summary>Gravity for the rigidbodies; no scene geometry.</summary>
	public class Physics {
		public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
	}
}
