/*
 * Holds the custom jersey's name, number and colour in static fields and pushes them to the
 * JerseyLogic component. Text is wrapped in colour markup by CustomJerseyColorStrings before it is
 * handed on. Changing the colour re-renders both texts. SetJerseyTextureWithData stores all three
 * values, then applies them through a coroutine, and a second time after a positive delay. Static
 * members reach JerseyLogic through the registered instance, so Awake must have run first.
 */
using UnityEngine;
using System.Collections;
using System;

public struct CustomJerseyColorStrings {
	/// <summary>
	/// Indexed by a CustomJerseyColor's integer value. GetColorMarkup wraps the entry in square
	/// brackets to form a colour tag.
	/// </summary>
	public static string[] colorStrings = new string[] {
		"141414",
		"e3e3e3",
		"eed507",
		"bb2007",
		"018d18",
		"0934ad",
		"b307c7",
		"FFFFFF"
	};

	/// <summary>
	/// A non-rainbow colour puts one tag in front of the whole text. Rainbow tags every character
	/// separately.
	/// </summary>
	public static string GetMarkupString(string text, CustomJerseyColor customJerseyColor) {
		if(customJerseyColor != CustomJerseyColor.RAINBOW) {
			return GetColorMarkup(customJerseyColor) + text;
		}

		var resultString = string.Empty;
		var colorArray = new[] {
			CustomJerseyColor.RED,
			CustomJerseyColor.YELLOW,
			CustomJerseyColor.GREEN,
			CustomJerseyColor.BLUE,
			CustomJerseyColor.PURPLE
		};

		var index = 0;

		// The index wraps after five, so a six-character name is tagged RED, YELLOW, GREEN, BLUE,
		// PURPLE, then RED again. An empty text returns an empty string.
		foreach (var character in text) {
			resultString += GetColorMarkup(colorArray[index]);
			resultString += character;
			index++;
			index %= colorArray.Length;
		}

		return resultString;
	}

	public static string GetColorMarkup(CustomJerseyColor customJerseyColor) {
		return "[" + colorStrings[(int)customJerseyColor] + "]";
	}
}

public class JerseyManager : Singleton<JerseyManager> {

	public JerseyLogic jerseyLogic;

	/// <summary>
	/// Static, so the values are shared by every caller and outlive any one instance.
	/// </summary>
	private static string _jerseyName = string.Empty;
	private static string _jerseyNumber = string.Empty;

	public static string DEFAULT_JERSEY_NAME = "PELÉ";

	public static string jerseyName {
		get {
			return _jerseyName;
		}
	}

	public static string jerseyNumber {
		get {
			return _jerseyNumber;
		}
	}

	private static CustomJerseyColor _jerseyColor;
	/// <summary>
	/// Instance property over the static colour field.
	/// </summary>
	public CustomJerseyColor jerseyColor {
		get {
			return _jerseyColor;
		}
	}

	void Awake()
	{
		RegisterSingleton(this);
	}

	public static void ToggleCaptureSystem(bool toggle) {
		Singleton<JerseyManager>.Instance.jerseyLogic.ToggleCapture(toggle);
	}

	/// <summary>
	/// The fields are stored before the coroutines start, and the coroutines read them when they
	/// run, so any change made in between is what gets applied.
	/// </summary>
	public static void SetJerseyTextureWithData(Shirt jersey, string name, string number, CustomJerseyColor color, float delay = 0) {
		_jerseyName = name;
		_jerseyNumber = number;
		_jerseyColor = color;

		//give us the jersey to start - so we have a base to set the
		Singleton<JerseyManager>.Instance.StartCoroutine(Singleton<JerseyManager>.Instance.DelayedJerseySet(jersey, 0f));

		if(delay > 0) {
			Singleton<JerseyManager>.Instance.StartCoroutine(Singleton<JerseyManager>.Instance.DelayedJerseySet(jersey, delay));
		}
	}

	System.Collections.IEnumerator DelayedJerseySet(Shirt jersey, float delay) {
		// Even with zero delay, the coroutine yields once before applying.
		yield return new WaitForSeconds(delay);
		Singleton<JerseyManager>.Instance.jerseyLogic.SetJerseyTextureWithData(jersey, _jerseyName, _jerseyNumber);
		// Re-renders the name and number in the stored colour after JerseyLogic has set the base
		// texture.
		SetJerseyColor(_jerseyColor);
	}

	public static void SetJerseyTexture(Shirt jersey) {
		Singleton<JerseyManager>.Instance.jerseyLogic.SetJerseyTexture(jersey);
	}

	public static void RefreshJerseyText() {
		Singleton<JerseyManager>.Instance.jerseyLogic.Refresh();
	}

	/// <summary>
	/// The name must be non-null: it is lowercased for the developer-name check below.
	/// </summary>
	public static void UpdateJerseyName(string name) {
		_jerseyName = name;

		var jerseyText = CustomJerseyColorStrings.GetMarkupString(_jerseyName, _jerseyColor);

		Singleton<JerseyManager>.Instance.jerseyLogic.UpdateJerseyName(jerseyText);

		// Case-insensitive; the first match grants the achievement and stops the loop.
		foreach (var devName in AchievementManager.DevNames) {
			if(devName.ToLower() == name.ToLower()) {
				AchievementManager.Achieve(AchievementType.DevNameJersey);
				break;
			}
		}
	}

	public static void UpdateJerseyNumber(string number) {
		_jerseyNumber = number;

		var jerseyText = CustomJerseyColorStrings.GetMarkupString(_jerseyNumber, _jerseyColor);
		Singleton<JerseyManager>.Instance.jerseyLogic.UpdateJerseyNumber(jerseyText);
	}

	public static void SetJerseyColor(CustomJerseyColor jerseyColor) {
		// The colour is stored first, because both updates read _jerseyColor to build their
		// markup.
		_jerseyColor = jerseyColor;
		UpdateJerseyName(_jerseyName);
		UpdateJerseyNumber(_jerseyNumber);
	}

	/// <summary>
	/// Sends the current static values. A failure is only logged, and nothing is retried.
	/// </summary>
	public void SaveToDatabase() {
		PlayerIOManager.AuthenticationWrapper.SetJersyInfo(_jerseyName, _jerseyNumber, _jerseyColor, delegate(bool status) {
			if(!status) {
				DalvarenDebug.LogError("Failed to save Custom Jersey to Database", DalvarenDebug.Priority.Always);
			}

			return;
		});
	}

	public bool IsDefaultJerseyName() {
		// Exact, case-sensitive comparison with DEFAULT_JERSEY_NAME.
		return _jerseyName == DEFAULT_JERSEY_NAME;
	}
}
