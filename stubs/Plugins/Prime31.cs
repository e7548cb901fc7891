// Stand-in for the Prime31 plugins (MonoBehaviourGUI, Utils, EtceteraAndroid, TwitterAndroid, TwitterManager, FlurryAndroid, MiniJSON): the device's local notifications are kept and logged; Flurry events are logged; Twitter signs in one stand-in user and keeps each post as files under the data folder; MiniJSON hands on to Newtonsoft.Json.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Prime31 {
	public class MonoBehaviourGUI : MonoBehaviour {
	}

	public static class Utils {
		// Prints the object as JSON (its ToString when it won't serialize).
		public static void logObject(object obj) {
			string s;
			try {
				s = JsonFx.Json.JsonWriter.Serialize(obj);
			} catch (Exception) {
				s = (obj == null) ? "null" : obj.ToString();
			}
			Debug.Log(s);
		}
	}
}

// The device keeps the scheduled local notifications, by id, in <persistentDataPath>/LocalNotifications.json.
public static class EtceteraAndroid {
	static string File_ { get { return Path.Combine(Application.persistentDataPath, "LocalNotifications.json"); } }

	static System.Collections.Generic.SortedDictionary<int, string> Scheduled() {
		return File.Exists(File_) ? JsonConvert.DeserializeObject<System.Collections.Generic.SortedDictionary<int, string>>(File.ReadAllText(File_)) : new System.Collections.Generic.SortedDictionary<int, string>();
	}

	public static void askForReviewNow(string title, string message, bool isAmazonAppStore) { }

	// Returns the id that cancels it.
	public static int scheduleNotification(long secondsFromNow, string title, string subtitle, string tickerText) {
		var scheduled = Scheduled();
		int id = scheduled.Count == 0 ? 1 : scheduled.Keys.Max() + 1;
		scheduled[id] = DateTime.Now.AddSeconds(secondsFromNow).ToString("yyyy-MM-dd HH:mm:ss") + " " + title + ": " + subtitle;
		File.WriteAllText(File_, JsonConvert.SerializeObject(scheduled, Formatting.Indented));
		Debug.Log("Local notification " + id + " scheduled for " + scheduled[id]);
		return id;
	}

	public static void cancelNotification(int notificationId) {
		var scheduled = Scheduled();
		if (!scheduled.Remove(notificationId)) return;
		File.WriteAllText(File_, JsonConvert.SerializeObject(scheduled, Formatting.Indented));
		Debug.Log("Local notification " + notificationId + " cancelled");
	}
}

public static class FlurryAndroid {
	public static void onStartSession(string apiKey, bool initializeInAppBilling, bool enableTestAds) {
		Debug.Log("Flurry session started: " + apiKey);
	}

	public static void logEvent(string eventName, bool isTimed) {
		Debug.Log("Flurry event: " + eventName);
	}

	public static void setUserID(string userId) {
		Debug.Log("Flurry user: " + userId);
	}
}

// Signs in one stand-in user; a post is written to <persistentDataPath>/Twitter/<n>.txt (and <n>.png with an image).
public static class TwitterAndroid {
	static bool loggedIn;

	public static void init(string consumerKey, string consumerSecret) { }

	public static void logout() {
		loggedIn = false;
	}

	public static void showLoginDialog() {
		loggedIn = true;
		TwitterManager.LoginSucceeded("standin-" + SystemInfo.deviceUniqueIdentifier);
	}

	public static void postStatusUpdate(string status, byte[] image) {
		if (!loggedIn) {
			TwitterManager.RequestFailed("not logged in");
			return;
		}
		string dir = Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "Twitter")).FullName;
		int n = Directory.GetFiles(dir, "*.txt").Length + 1;
		File.WriteAllText(Path.Combine(dir, n + ".txt"), status);
		if (image != null) File.WriteAllBytes(Path.Combine(dir, n + ".png"), image);
		Debug.Log("Twitter post " + n + ": " + status);
		TwitterManager.RequestFinished(new Hashtable { { "id", n }, { "text", status } });
	}
}

public class TwitterManager : MonoBehaviour {
	public static event Action<string> loginSucceededEvent;
	public static event Action<string> loginFailedEvent;
	public static event Action<object> requestDidFinishEvent;
	public static event Action<string> requestDidFailEvent;

	internal static void LoginSucceeded(string user) {
		if (loginSucceededEvent != null) loginSucceededEvent(user);
	}

	internal static void RequestFinished(object result) {
		if (requestDidFinishEvent != null) requestDidFinishEvent(result);
	}

	internal static void RequestFailed(string error) {
		if (requestDidFailEvent != null) requestDidFailEvent(error);
	}
}

// Prime31's MiniJSON: objects come back as Hashtable, arrays as ArrayList, numbers as double; null when the text is not JSON.
public static class MiniJSON {
	public static object jsonDecode(string json) {
		if (json == null) return null;
		try {
			using (JsonTextReader reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None }) {
				return ToPlain(JToken.ReadFrom(reader));
			}
		} catch (JsonException) {
			return null;
		}
	}

	static object ToPlain(JToken t) {
		switch (t.Type) {
			case JTokenType.Object:
				Hashtable h = new Hashtable();
				foreach (JProperty p in ((JObject)t).Properties()) h[p.Name] = ToPlain(p.Value);
				return h;
			case JTokenType.Array:
				ArrayList a = new ArrayList();
				foreach (JToken i in (JArray)t) a.Add(ToPlain(i));
				return a;
			case JTokenType.Integer:
			case JTokenType.Float:
				return t.Value<double>();
			case JTokenType.String:
				return (string)t;
			case JTokenType.Boolean:
				return t.Value<bool>();
			case JTokenType.Null:
			case JTokenType.Undefined:
				return null;
			default:
				return t.ToString();
		}
	}
}
