// Stand-in for the Unity engine: Debug, Time, Application, SystemInfo, Screen, PlayerPrefs, Resources, WWW and small static services.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine {
	public enum NetworkReachability { ReachableViaLocalAreaNetwork = 2 }
	public enum SystemLanguage { English = 10 }
	public enum DeviceType { Handheld = 1 }
	public enum ScreenOrientation { Portrait = 1, LandscapeLeft = 3, LandscapeRight }
	public enum iPhoneGeneration { iPhone4 = 8 }
	public enum FullScreenMovieControlMode { CancelOnInput = 2 }
	public enum FullScreenMovieScalingMode { AspectFit = 1 }

	public sealed class Debug {
		static void Write(string prefix, object m) { lock (Console.Out) Console.WriteLine(prefix + (m ?? "Null")); }
		public static void Log(object message) => Write("", message);
		public static void LogWarning(object message) => Write("Warning: ", message);
		public static void LogError(object message) => Write("Error: ", message);
		public static void LogException(Exception e) => Write("Exception: ", e);
	}

	public sealed class Time {
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static float now, delta, udelta, lastReal;
		internal static bool inFixed;
		public static float time => inFixed ? fixedTime : now;
		public static float deltaTime => inFixed ? fixedDeltaTime : delta;
		public static float unscaledTime { get; private set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float fixedTime { get; internal set; }
		public static float maximumDeltaTime { get; set; } = 1f / 3f;
		public static float timeScale { get; set; } = 1;
		public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
		public static float timeSinceLevelLoad => now;
		public static int frameCount { get; private set; }
		internal static void BeginFrame() {
			float real = realtimeSinceStartup;
			udelta = frameCount == 0 ? 0 : Mathf.Min(real - lastReal, maximumDeltaTime);
			lastReal = real; delta = udelta * timeScale; now += delta; unscaledTime += udelta; frameCount++;
		}
	}

	public sealed class Application {
		static string dataDir, persistentDir;
		static string Dir(string p) { p = Path.GetFullPath(p); Directory.CreateDirectory(p); return p; }
		/// <summary>env PERSISTENT_DATA_PATH, else &lt;cwd&gt;/run/persistent.</summary>
		public static string persistentDataPath => persistentDir ??= Dir(Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") is string e && e != "" ? e : Path.Combine(Directory.GetCurrentDirectory(), "run", "persistent"));
		/// <summary>The folder "cache" beside persistentDataPath.</summary>
		public static string temporaryCachePath => Dir(Path.Combine(Path.GetDirectoryName(persistentDataPath), "cache"));
		/// <summary>env UNITY_DATA_PATH, else the 001_PlayerIOManagment folder found walking up from the current (or the program's) directory.</summary>
		public static string dataPath => dataDir ??= FindData();
		static string FindData() {
			if (Environment.GetEnvironmentVariable("UNITY_DATA_PATH") is string e && e != "") return Path.GetFullPath(e);
			foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
				for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent) {
					if (d.Name == "001_PlayerIOManagment") return d.FullName;
					if (Directory.Exists(Path.Combine(d.FullName, "001_PlayerIOManagment"))) return Path.Combine(d.FullName, "001_PlayerIOManagment");
				}
			return Directory.GetCurrentDirectory();
		}
		public static bool isPlaying => true;
		public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
		public static SystemLanguage systemLanguage => SystemLanguage.English;
		public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);
		public static void Quit() { EngineHost.QuitRequested = true; }
	}

	public sealed class SystemInfo {
		static string id;
		/// <summary>A GUID kept in &lt;persistentDataPath&gt;/device-id.txt, so it stays across runs with the same folder.</summary>
		public static string deviceUniqueIdentifier {
			get {
				if (id != null) return id;
				string f = Path.Combine(Application.persistentDataPath, "device-id.txt");
				if (File.Exists(f)) id = File.ReadAllText(f).Trim();
				if (string.IsNullOrEmpty(id)) { id = Guid.NewGuid().ToString("N"); File.WriteAllText(f, id); }
				return id;
			}
		}
		public static string deviceModel => "PC";
		public static DeviceType deviceType => DeviceType.Handheld;
		public static string operatingSystem => Environment.OSVersion.ToString();
	}

	public sealed class Screen {
		public static int width => 960;
		public static int height => 640;
		public static float dpi => 160;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
	}

	/// <summary>Kept as JSON in &lt;persistentDataPath&gt;/PlayerPrefs.json, written on every change.</summary>
	public sealed class PlayerPrefs {
		static Dictionary<string, object> prefs;
		static string File_ => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
		static Dictionary<string, object> P => prefs ??= File.Exists(File_) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(File_)) ?? new Dictionary<string, object>() : new Dictionary<string, object>();
		static void Set(string key, object v) { P[key] = v; Save(); }
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
		public static int GetInt(string key, int defaultValue = 0) => P.TryGetValue(key, out var v) && (v is long || v is int) ? Convert.ToInt32(v) : defaultValue;
		public static string GetString(string key, string defaultValue = "") => P.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static bool HasKey(string key) => P.ContainsKey(key);
		public static void Save() { if (prefs != null) File.WriteAllText(File_, JsonConvert.SerializeObject(prefs, Formatting.Indented)); }
	}

	public class AsyncOperation : YieldInstruction { }
	public class TextAsset : Object { public string text { get; internal set; } = ""; }

	/// <summary>Resources.Load: a ScriptableObject type is filled from &lt;dataPath&gt;/Resources/&lt;path&gt;.json (fields as Unity serializes them:
	/// public or [SerializeField]); a TextAsset reads &lt;path&gt;.txt/.json/.bytes/.xml/.csv; anything else is a blank placeholder.</summary>
	public sealed class Resources {
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		internal static readonly JsonSerializerSettings Json = new JsonSerializerSettings { ContractResolver = new UnityFields(), ObjectCreationHandling = ObjectCreationHandling.Replace, MissingMemberHandling = MissingMemberHandling.Ignore };
		class UnityFields : DefaultContractResolver {
			protected override List<MemberInfo> GetSerializableMembers(Type type) {
				var list = new List<MemberInfo>();
				for (Type t = type; t != null && t != typeof(object) && t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (EngineHost.IsSerialized(f) && !typeof(Delegate).IsAssignableFrom(f.FieldType)) list.Add(f);
				return list;
			}
			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization ms) { var p = base.CreateProperty(member, ms); p.Readable = p.Writable = true; return p; }
			protected override JsonObjectContract CreateObjectContract(Type type) { var c = base.CreateObjectContract(type); if (c.DefaultCreator == null && !type.IsAbstract) c.DefaultCreator = () => System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type); return c; }
		}
		static string Root => Path.Combine(Application.dataPath, "Resources");
		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
		public static Object Load(string path, Type type) {
			string key = path + "|" + type.FullName;
			if (cache.TryGetValue(key, out var hit) && !Object.IsNull(hit)) return hit;
			Object r;
			if (type == typeof(Object) && File.Exists(Path.Combine(Root, path + ".json")) && EngineHost.FindType(Path.GetFileName(path)) is Type t && typeof(ScriptableObject).IsAssignableFrom(t)) type = t;
			if (typeof(ScriptableObject).IsAssignableFrom(type)) r = LoadData(path, type);
			else if (typeof(TextAsset).IsAssignableFrom(type)) {
				string f = new[] { ".txt", ".json", ".bytes", ".xml", ".csv" }.Select(x => Path.Combine(Root, path + x)).FirstOrDefault(File.Exists);
				r = f == null ? null : new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(f) };
			} else r = Placeholder(Path.GetFileName(path), type);
			if (r != null) cache[key] = r;
			return r;
		}
		internal static Object Placeholder(string name, Type type) {
			if (type == typeof(Object) || type == typeof(GameObject)) return new GameObject(name, true);
			if (typeof(Component).IsAssignableFrom(type)) return type.IsAbstract ? null : new GameObject(name, true).AddComponent(type);
			if (type == typeof(Texture)) type = typeof(Texture2D);
			if (type.IsAbstract) return null;
			var o = (Object)Activator.CreateInstance(type, true); o.name = name; return o;
		}
		/// <summary>The ScriptableObject of that type filled from &lt;dataPath&gt;/Resources/&lt;path&gt;.json, or null when no such file.</summary>
		internal static ScriptableObject LoadData(string path, Type type, bool warn = true) {
			string f = Path.Combine(Root, path + ".json");
			if (cache.TryGetValue(f, out var hit) && type.IsInstanceOfType(hit)) return (ScriptableObject)hit;
			if (!File.Exists(f)) { if (warn) Debug.LogWarning($"Resources: no data file {f} for {type.Name}"); return null; }
			var so = (ScriptableObject)Activator.CreateInstance(type, true);
			so.name = Path.GetFileName(path);
			try { JsonConvert.PopulateObject(File.ReadAllText(f), so, Json); EngineHost.FillSerialized(so); } catch (Exception ex) { Debug.LogError($"Resources: reading {f}: {ex.Message}"); }
			cache[f] = so;
			EngineHost.Send(so, "Awake", null, false); EngineHost.Send(so, "OnEnable", null, false);
			return so;
		}
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
		public static void UnloadAsset(Object o) { }
	}

	/// <summary>Reads file:// URLs and plain paths at once; http(s) runs in the background (loopback only in this project).</summary>
	public class WWW : IDisposable {
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
		readonly Task<byte[]> task;
		byte[] data; string err;
		public WWW(string url) : this(url, (WWWForm)null) { }
		public WWW(string url, WWWForm form) {
			if (url.StartsWith("http://") || url.StartsWith("https://"))
				task = form == null ? http.GetByteArrayAsync(url) : PostAsync(url, form);
			else {
				string p = url.StartsWith("file://") ? url.Substring(7) : url;
				if (File.Exists(p)) data = File.ReadAllBytes(p); else err = "Couldn't open file " + p;
			}
		}
		static async Task<byte[]> PostAsync(string url, WWWForm form) { var r = await http.PostAsync(url, form.Content()); r.EnsureSuccessStatusCode(); return await r.Content.ReadAsByteArrayAsync(); }
		void Poll() { if (task != null && task.IsCompleted && data == null && err == null) { if (task.IsCompletedSuccessfully) data = task.Result; else err = task.Exception?.InnerException?.Message ?? "failed"; } }
		public bool isDone { get { Poll(); return data != null || err != null; } }
		public string error { get { Poll(); return err; } }
		public byte[] bytes { get { Poll(); return data ?? new byte[0]; } }
		public void Dispose() { }
	}
	public class WWWForm {
		readonly List<(string name, byte[] data, string file)> fields = new List<(string, byte[], string)>();
		public void AddField(string fieldName, string value) => fields.Add((fieldName, System.Text.Encoding.UTF8.GetBytes(value), null));
		public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null) => fields.Add((fieldName, contents, fileName ?? "file.dat"));
		public byte[] data => fields.SelectMany(f => f.data).ToArray();
		internal HttpContent Content() { var c = new MultipartFormDataContent(); foreach (var f in fields) if (f.file == null) c.Add(new ByteArrayContent(f.data), f.name); else c.Add(new ByteArrayContent(f.data), f.name, f.file); return c; }
	}

	public sealed class Handheld {
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode) { Debug.Log("Handheld.PlayFullScreenMovie: " + path); return true; }
	}
	public sealed class RenderSettings {
		public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f);
	}
	public sealed class Gizmos {
		public static Color color { get; set; }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
	public sealed class GL {
		public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
	}
	public sealed class Graphics {
		public static void Blit(Texture source, RenderTexture dest) { }
	}
	public struct LayerMask {
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static int NameToLayer(string layerName) { int i = Array.IndexOf(names, layerName); return i >= 0 || layerName == "" ? i : 8 + Math.Abs(layerName.GetHashCode()) % 24; }
	}

	/// <summary>The Android bridge: no Java here, so calls do nothing and answer default values.</summary>
	public class AndroidJavaObject : IDisposable {
		public AndroidJavaObject(string className, params object[] args) { }
		public void CallStatic(string methodName, params object[] args) { }
		public T CallStatic<T>(string methodName, params object[] args) => default;
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }
}
