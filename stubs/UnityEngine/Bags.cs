// Stand-in for the Unity engine: Camera projections, and rendering, audio, animation, particles and physics as plain property bags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, RGB565 = 4, ARGB4444 = 5, Default = 7 }
	public enum RenderTextureReadWrite { Default, Linear, sRGB }
	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }
	public enum TextureWrapMode { Repeat, Clamp }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum AudioRolloffMode { Logarithmic, Linear, Custom }
	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum AvatarIKGoal { LeftFoot, RightFoot, LeftHand, RightHand }
	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
	public enum LightType { Spot, Directional, Point, Area }
	public enum LightShadows { None, Hard, Soft }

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
		public int eventMask { get; set; } = -1;
		public bool useOcclusionCulling { get; set; } = true;
		public bool hdr { get; set; }
		public RenderTexture targetTexture { get; set; }
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public Rect pixelRect { get => new Rect(rect.x * SW, rect.y * SH, rect.width * SW, rect.height * SH); set => rect = new Rect(value.x / SW, value.y / SH, value.width / SW, value.height / SH); }
		float SW => targetTexture != null ? targetTexture.width : Screen.width;
		float SH => targetTexture != null ? targetTexture.height : Screen.height;
		public float pixelWidth => pixelRect.width;
		public float pixelHeight => pixelRect.height;
		float? aspectSet;
		public float aspect { get => aspectSet ?? (pixelHeight > 0 ? pixelWidth / pixelHeight : 1); set => aspectSet = value; }
		public void ResetAspect() => aspectSet = null;
		public static Camera main => Object.FindObjectsOfType<Camera>().OrderBy(c => c.CompareTag("MainCamera") ? 0 : 1).FirstOrDefault();
		public static Camera current => main;
		public static Camera[] allCameras => Object.FindObjectsOfType<Camera>();
		public static int allCamerasCount => allCameras.Length;
		public void Render() { }
		public Matrix4x4 worldToCameraMatrix => Matrix4x4.Scale(new Vector3(1, 1, -1)) * transform.worldToLocalMatrix;
		public Matrix4x4 cameraToWorldMatrix => worldToCameraMatrix.inverse;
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
		public Ray ScreenPointToRay(Vector3 p) => ViewportPointToRay(ScreenToViewportPoint(p));
	}

	public class Texture : Object {
		public virtual int width { get; set; } = 2;
		public virtual int height { get; set; } = 2;
		public TextureWrapMode wrapMode { get; set; }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public int anisoLevel { get; set; } = 1;
	}
	public class Texture2D : Texture {
		public TextureFormat format { get; }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; this.format = format; }
		Texture2D() : this(2, 2) { }
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
		public void Apply() { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable = false) { }
		public bool Resize(int w, int h) { width = w; height = h; return true; }
		public Color GetPixel(int x, int y) => Color.clear;
		public void SetPixel(int x, int y, Color color) { }
		public Color[] GetPixels() => new Color[width * height];
		public void SetPixels(Color[] colors) { }
		public bool LoadImage(byte[] data) => data != null && data.Length > 0;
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
		public byte[] EncodeToJPG() => new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 };
	}
	public class RenderTexture : Texture {
		public static RenderTexture active { get; set; }
		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }
		bool created;
		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default, RenderTextureReadWrite.Default) { }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth, format, RenderTextureReadWrite.Default) { }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite) { this.width = width; this.height = height; this.depth = depth; this.format = format; }
		public bool Create() => created = true;
		public bool IsCreated() => created;
		public void Release() => created = false;
		public void DiscardContents() { }
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default) => new RenderTexture(width, height, depthBuffer, format);
		public static void ReleaseTemporary(RenderTexture temp) { }
	}
	public class MovieTexture : Texture {
		public AudioClip audioClip { get; set; }
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }
		public float duration => 0;
		public void Play() => isPlaying = false;
		public void Stop() => isPlaying = false;
		public void Pause() => isPlaying = false;
	}
	public sealed class Shader : Object {
		public static Shader Find(string name) => new Shader { name = name };
		public static int PropertyToID(string name) => name.GetHashCode();
	}
	[Serializable] public class Material : Object {
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; name = source.name; foreach (var p in source.props) props[p.Key] = p.Value; }
		Material() { }
		public Shader shader { get; set; }
		public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
		public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
		public Vector2 mainTextureOffset { get; set; }
		public Vector2 mainTextureScale { get; set; } = Vector2.one;
		public int renderQueue { get; set; } = 2000;
		public bool HasProperty(string name) => true;
		public void SetColor(string name, Color c) => props[name] = c;
		public Color GetColor(string name) => props.TryGetValue(name, out var v) && v is Color c ? c : Color.white;
		public void SetFloat(string name, float f) => props[name] = f;
		public float GetFloat(string name) => props.TryGetValue(name, out var v) && v is float f ? f : 0;
		public void SetTexture(string name, Texture t) => props[name] = t;
		public Texture GetTexture(string name) => props.TryGetValue(name, out var v) ? v as Texture : null;
		public void SetVector(string name, Vector4 v) => props[name] = v;
		public void SetTextureOffset(string name, Vector2 offset) { if (name == "_MainTex") mainTextureOffset = offset; }
		public void SetTextureScale(string name, Vector2 scale) { if (name == "_MainTex") mainTextureScale = scale; }
	}
	public class Mesh : Object {
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector3[] normals { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];
		public int[] triangles { get; set; } = new int[0];
		public Bounds bounds { get; set; }
		public int blendShapeCount => 0;
		public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; }
		public void RecalculateBounds() { }
		public void RecalculateNormals() { }
	}
	public class MeshFilter : Component { public Mesh mesh { get; set; } = new Mesh(); public Mesh sharedMesh { get => mesh; set => mesh = value; } }
	[Serializable] public class Renderer : Component {
		Material[] mats = { new Material(Shader.Find("Diffuse")) };
		public bool enabled { get; set; } = true;
		public Material[] materials { get => mats; set => mats = value ?? new Material[0]; }
		public Material[] sharedMaterials { get => mats; set => materials = value; }
		public Material material { get => mats.Length > 0 ? mats[0] : null; set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; } }
		public Material sharedMaterial { get => material; set => material = value; }
		public Bounds bounds => new Bounds(transform.position, transform.lossyScale);
		public bool isVisible => enabled && gameObject.activeInHierarchy;
		public bool castShadows { get; set; }
		public bool receiveShadows { get; set; }
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
		public string sortingLayerName { get; set; } = "Default";
	}
	[Serializable] public class MeshRenderer : Renderer { }
	[Serializable] public class SkinnedMeshRenderer : Renderer {
		readonly Dictionary<int, float> weights = new Dictionary<int, float>();
		public Transform[] bones { get; set; } = new Transform[0];
		public Transform rootBone { get; set; }
		public Mesh sharedMesh { get; set; } = new Mesh();
		public bool updateWhenOffscreen { get; set; }
		public void SetBlendShapeWeight(int index, float value) => weights[index] = value;
		public float GetBlendShapeWeight(int index) => weights.TryGetValue(index, out var w) ? w : 0;
	}
	public class TrailRenderer : Renderer { public float time { get; set; } = 5; public float startWidth { get; set; } = 1; public float endWidth { get; set; } = 1; public bool autodestruct { get; set; } }
	public class LineRenderer : Renderer { public void SetPosition(int index, Vector3 p) { } public void SetVertexCount(int count) { } public void SetWidth(float start, float end) { } public void SetColors(Color start, Color end) { } public bool useWorldSpace { get; set; } }
	public class Light : Behaviour {
		public LightType type { get; set; } = LightType.Point;
		public Color color { get; set; } = Color.white;
		public float intensity { get; set; } = 1;
		public float range { get; set; } = 10;
		public float spotAngle { get; set; } = 30;
		public LightShadows shadows { get; set; }
		public int cullingMask { get; set; } = -1;
	}

	public class AudioClip : Object {
		public float length { get; internal set; }
		public int samples => 0;
		public int channels => 1;
		public int frequency => 44100;
		public bool isReadyToPlay => true;
	}
	public class AudioSource : Behaviour {
		bool playing; float started;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public float pitch { get; set; } = 1;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool ignoreListenerVolume { get; set; }
		public bool ignoreListenerPause { get; set; }
		public bool bypassEffects { get; set; }
		public float time { get; set; }
		public int priority { get; set; } = 128;
		public float panLevel { get; set; } = 1;
		public float pan { get; set; }
		public float spatialBlend { get; set; }
		public float dopplerLevel { get; set; } = 1;
		public float minDistance { get; set; } = 1;
		public float maxDistance { get; set; } = 500;
		public float spread { get; set; }
		public AudioRolloffMode rolloffMode { get; set; }
		/// <summary>Playing from Play() until the clip's length has passed (placeholder clips are 0 long), or until Stop while looping.</summary>
		public bool isPlaying => playing && (loop || clip != null && Time.time < started + clip.length);
		public void Play() { playing = true; started = Time.time; }
		public void Play(ulong delay) => Play();
		public void PlayDelayed(float delay) => Play();
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
		public void Stop() => playing = false;
		public void Pause() => playing = false;
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1) { }
	}
	public class AudioListener : Behaviour { public static float volume { get; set; } = 1; public static bool pause { get; set; } }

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
		public int length => keys.Length;
		public Keyframe this[int index] => keys[index];
		public WrapMode preWrapMode { get; set; }
		public WrapMode postWrapMode { get; set; }
		public int AddKey(float time, float value) => AddKey(new Keyframe(time, value));
		public int AddKey(Keyframe key) { keys = keys.Append(key).OrderBy(k => k.time).ToArray(); return Array.IndexOf(keys, key); }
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
		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) { float t = (valueEnd - valueStart) / (timeEnd - timeStart); return new AnimationCurve(new Keyframe(timeStart, valueStart, 0, t), new Keyframe(timeEnd, valueEnd, t, 0)); }
		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd) => new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
	}
	public class AnimationEvent {
		public string functionName { get; set; } public float time { get; set; }
		public float floatParameter { get; set; } public int intParameter { get; set; } public string stringParameter { get; set; } public Object objectReferenceParameter { get; set; }
	}
	public class Motion : Object { }
	public class AnimationClip : Motion {
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public float length { get; set; }
		public float frameRate { get; set; } = 60;
		public WrapMode wrapMode { get; set; }
		public void AddEvent(AnimationEvent evt) => events.Add(evt);
	}
	public class TrackedReference { }
	public class AnimationState : TrackedReference {
		public string name { get; internal set; }
		public AnimationClip clip { get; internal set; }
		public float length => clip?.length ?? 0;
		public float speed { get; set; } = 1;
		public float time { get; set; }
		public float normalizedTime { get; set; }
		public float weight { get; set; }
		public bool enabled { get; set; }
		public WrapMode wrapMode { get; set; }
		public int layer { get; set; }
	}
	/// <summary>Holds clips and states; nothing is animated and Play does not run a clip's events.</summary>
	public class Animation : Behaviour, IEnumerable {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		public WrapMode wrapMode { get; set; }
		public bool animatePhysics { get; set; }
		public bool isPlaying => false;
		AnimationState State(string name) { if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState { name = name, clip = new AnimationClip { name = name } }; return s; }
		public AnimationState this[string name] => State(name);
		public AnimationClip GetClip(string name) => State(name).clip;
		public void AddClip(AnimationClip clip, string newName) { State(newName).clip = clip; }
		public void RemoveClip(string name) => states.Remove(name);
		public int GetClipCount() => states.Count;
		public bool Play() => true;
		public bool Play(string animation) { State(animation); return true; }
		public bool Play(string animation, PlayMode mode) => Play(animation);
		public bool Play(PlayMode mode) => true;
		public void CrossFade(string animation) => Play(animation);
		public void CrossFade(string animation, float fadeLength, PlayMode mode = PlayMode.StopSameLayer) => Play(animation);
		public void Blend(string animation, float targetWeight = 1, float fadeLength = 0.3f) { }
		public AnimationState PlayQueued(string animation) => State(animation);
		public bool IsPlaying(string name) => false;
		public void Stop() { }
		public void Stop(string name) { }
		public void Rewind() { }
		public void Rewind(string name) { }
		public void Sample() { }
		public IEnumerator GetEnumerator() => states.Values.ToList().GetEnumerator();
	}
	public class RuntimeAnimatorController : Object { }
	public class Animator : Behaviour {
		readonly Dictionary<string, object> p = new Dictionary<string, object>();
		public float speed { get; set; } = 1;
		public bool applyRootMotion { get; set; }
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public void SetIKPositionWeight(AvatarIKGoal goal, float value) { }
		public void SetIKRotationWeight(AvatarIKGoal goal, float value) { }
		public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { }
		public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) { }
		public void SetLookAtPosition(Vector3 lookAtPosition) { }
		public void SetLookAtWeight(float weight) { }
		public void SetBool(string name, bool value) => p[name] = value;
		public bool GetBool(string name) => p.TryGetValue(name, out var v) && v is bool b && b;
		public void SetFloat(string name, float value) => p[name] = value;
		public float GetFloat(string name) => p.TryGetValue(name, out var v) && v is float f ? f : 0;
		public void SetInteger(string name, int value) => p[name] = value;
		public int GetInteger(string name) => p.TryGetValue(name, out var v) && v is int i ? i : 0;
		public void SetTrigger(string name) => p[name] = true;
		public void ResetTrigger(string name) => p.Remove(name);
		public void Play(string stateName, int layer = -1, float normalizedTime = 0) { }
		public void CrossFade(string stateName, float transitionDuration, int layer = -1) { }
	}
	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }
		public bool isStopped => !isPlaying;
		public bool loop { get; set; } = true;
		public bool playOnAwake { get; set; } = true;
		public bool enableEmission { get; set; } = true;
		public float emissionRate { get; set; } = 10;
		public float time { get; set; }
		public float duration { get; set; } = 5;
		public float playbackSpeed { get; set; } = 1;
		public float startSpeed { get; set; } = 5;
		public float startSize { get; set; } = 1;
		public float startLifetime { get; set; } = 5;
		public float startDelay { get; set; }
		public Color startColor { get; set; } = Color.white;
		public int particleCount => 0;
		public void Play() => isPlaying = true;
		public void Play(bool withChildren) => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void Stop(bool withChildren) => isPlaying = false;
		public void Pause() => isPlaying = false;
		public void Clear() { }
		public void Clear(bool withChildren) { }
		public void Emit(int count) { }
		public void Simulate(float t) { }
	}

	public struct RaycastHit {
		public Vector3 point { get; set; } public Vector3 normal { get; set; } public float distance { get; set; }
		public Collider collider { get; set; } public Transform transform => collider?.transform; public Rigidbody rigidbody => collider?.attachedRigidbody;
	}
	public struct ContactPoint { public Vector3 point { get; set; } public Vector3 normal { get; set; } }
	public class Collision {
		public GameObject gameObject => collider?.gameObject;
		public Collider collider { get; set; }
		public Transform transform => collider?.transform;
		public Rigidbody rigidbody => collider?.attachedRigidbody;
		public Vector3 relativeVelocity { get; set; }
		public ContactPoint[] contacts { get; set; } = new ContactPoint[0];
	}
	public class PhysicMaterial : Object { public float bounciness { get; set; } public float dynamicFriction { get; set; } public float staticFriction { get; set; } }
	public class Collider : Component {
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public PhysicMaterial material { get; set; }
		public PhysicMaterial sharedMaterial { get => material; set => material = value; }
		public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
		public virtual Bounds bounds => new Bounds(transform.position, transform.lossyScale);
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = default; return false; }
		public Vector3 ClosestPointOnBounds(Vector3 position) => transform.position;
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
	public class CapsuleCollider : Collider { public Vector3 center { get; set; } public float radius { get; set; } = 0.5f; public float height { get; set; } = 2; public int direction { get; set; } = 1; }
	public class MeshCollider : Collider { public Mesh sharedMesh { get; set; } public bool convex { get; set; } }
	/// <summary>Moves by velocity and gravity each FixedUpdate; no collisions (its collider enters triggers, see EngineHost).</summary>
	public class Rigidbody : Component {
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float mass { get; set; } = 1;
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public bool freezeRotation { get; set; }
		public float maxAngularVelocity { get; set; } = 7;
		public float sleepVelocity { get; set; } = 0.14f;
		public Vector3 centerOfMass { get; set; }
		public Vector3 position { get => transform.position; set => transform.position = value; }
		public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
		public void MovePosition(Vector3 p) => position = p;
		public void MoveRotation(Quaternion r) => rotation = r;
		public void AddForce(Vector3 force) => AddForce(force, ForceMode.Force);
		public void AddForce(Vector3 force, ForceMode mode) {
			switch (mode) {
				case ForceMode.Force: velocity += force / mass * Time.fixedDeltaTime; break;
				case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
				case ForceMode.Impulse: velocity += force / mass; break;
				default: velocity += force; break;
			}
		}
		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddForce(new Vector3(x, y, z), mode);
		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { }
		public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) => AddForce(transform.TransformDirection(force), mode);
		public bool IsSleeping() => isKinematic || velocity.sqrMagnitude < sleepVelocity * sleepVelocity && angularVelocity.sqrMagnitude < 1e-4f;
		public void Sleep() { velocity = Vector3.zero; angularVelocity = Vector3.zero; }
		public void WakeUp() { }
		internal void Step(float dt) {
			if (isKinematic || destroyed) return;
			if (useGravity) velocity += Physics.gravity * dt;
			if (drag > 0) velocity *= Mathf.Clamp01(1 - drag * dt);
			transform.position += velocity * dt;
			if (!freezeRotation && angularVelocity.sqrMagnitude > 0) transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
		}
	}
	/// <summary>No scene geometry: ray casts hit nothing.</summary>
	public class Physics {
		public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
		public const int DefaultRaycastLayers = -5, AllLayers = -1, IgnoreRaycastLayer = 4;
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) => false;
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { hitInfo = default; return false; }
		public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) => false;
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { hitInfo = default; return false; }
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) => new RaycastHit[0];
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers) => new Collider[0];
		public static void IgnoreCollision(Collider a, Collider b, bool ignore = true) { }
		public static void IgnoreLayerCollision(int a, int b, bool ignore = true) { }
	}
}
