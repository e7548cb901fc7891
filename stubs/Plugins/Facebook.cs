// Stand-in for the Facebook SDK for Unity (FB, FBResult, FacebookDelegate, Facebook.HttpMethod): no Facebook here; nobody is signed in and every call answers with an error.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook {
	public enum HttpMethod { GET, POST, DELETE }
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

	public static bool IsLoggedIn { get { return false; } }

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null) {
		if (onInitComplete != null) onInitComplete();
	}

	// The user stays signed out.
	public static void Login(string scope = "", FacebookDelegate callback = null) {
		if (callback != null) callback(new FBResult("{\"is_logged_in\":false}", NotAvailable));
	}

	public static void API(string query, Facebook.HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null) {
		if (callback != null) callback(new FBResult("{}", NotAvailable));
	}

	public static void API(string query, Facebook.HttpMethod method, FacebookDelegate callback, WWWForm formData) {
		API(query, method, callback);
	}
}
