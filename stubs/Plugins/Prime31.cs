// Stand-in for the Prime31 plugins (MonoBehaviourGUI, Utils, EtceteraAndroid, TwitterAndroid, TwitterManager, FlurryAndroid, MiniJSON): no device services; Twitter answers "not available", MiniJSON hands on to Newtonsoft.Json.
using System;
using System.Collections;
using System.IO;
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

public static class EtceteraAndroid {
	public static void askForReviewNow(string title, string message, bool isAmazonAppStore) { }
}

public static class FlurryAndroid {
	public static void onStartSession(string apiKey, bool initializeInAppBilling, bool enableTestAds) { }
	public static void logEvent(string eventName, bool isTimed) { }
	public static void setUserID(string userId) { }
}

// No Twitter here: sign-in and posts fail through TwitterManager's events.
public static class TwitterAndroid {
	public static void init(string consumerKey, string consumerSecret) { }
	public static void logout() { }

	public static void showLoginDialog() {
		TwitterManager.LoginFailed("Twitter is not available");
	}

	public static void postStatusUpdate(string status, byte[] image) {
		TwitterManager.RequestFailed("Twitter is not available");
	}
}

#pragma warning disable 67 // events the stand-in never raises
public class TwitterManager : MonoBehaviour {
	public static event Action<string> loginSucceededEvent;
	public static event Action<string> loginFailedEvent;
	public static event Action<object> requestDidFinishEvent;
	public static event Action<string> requestDidFailEvent;

	internal static void LoginFailed(string error) {
		if (loginFailedEvent != null) loginFailedEvent(error);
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
