// Stand-in for the Facebook SDK for Unity (FB, FBResult, FacebookDelegate, Facebook.HttpMethod): no Facebook here; Login signs in one stand-in user per device; a POST by the signed-in user is kept as files under the data folder, every other API call answers with an error.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Facebook {
	public enum HttpMethod { GET, POST }
}

public delegate void FacebookDelegate(FBResult result);
public delegate void InitDelegate();
public delegate void HideUnityDelegate(bool isUnityShown);

public class FBResult {
	public FBResult(string text, string error = null) {
		Text = text;
		Error = error;
	}

	public string Text { get; private set; }
	public string Error { get; private set; }
}

public sealed class FB {
	const string NotAvailable = "Facebook is not available";

	static bool loggedIn;

	public static bool IsLoggedIn { get { return loggedIn; } }

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null) {
		if (onInitComplete != null) onInitComplete();
	}

	// The stand-in user of this device: its id and token come from the device id.
	public static void Login(string scope = "", FacebookDelegate callback = null) {
		loggedIn = true;
		string id = SystemInfo.deviceUniqueIdentifier;
		if (callback != null) callback(new FBResult("{\"is_logged_in\":true,\"user_id\":\"" + id + "\",\"access_token\":\"standin-" + id + "\"}"));
	}

	public static void API(string query, Facebook.HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null) {
		if (method == Facebook.HttpMethod.POST && loggedIn) {
			Post(query, formData == null ? null : System.Text.Encoding.UTF8.GetBytes(string.Join("\n", formData.Select(f => f.Key + "=" + f.Value))), callback);
			return;
		}
		if (callback != null) callback(new FBResult("{}", NotAvailable));
	}

	public static void API(string query, Facebook.HttpMethod method, FacebookDelegate callback, WWWForm formData) {
		if (method == Facebook.HttpMethod.POST && loggedIn) Post(query, formData == null ? null : formData.data, callback);
		else API(query, method, callback);
	}

	// Writes the post's form data to <persistentDataPath>/Facebook/<n>.dat and answers with its id.
	static void Post(string query, byte[] form, FacebookDelegate callback) {
		string dir = Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "Facebook")).FullName;
		int n = Directory.GetFiles(dir, "*.dat").Length + 1;
		File.WriteAllBytes(Path.Combine(dir, n + ".dat"), form ?? new byte[0]);
		Debug.Log("Facebook post " + n + " to " + query);
		if (callback != null) callback(new FBResult("{\"id\":\"" + n + "\"}"));
	}
}
