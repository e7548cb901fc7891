// Stand-in for the Unity engine: IMGUI (GUI, GUILayout) recording what each frame draws; the host's clicks press buttons by caption.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class GUILayoutOption { }
	public class GUIContent {
		public string text { get; set; } public Texture image { get; set; } public string tooltip { get; set; }
		public GUIContent() { } public GUIContent(string text) { this.text = text; } public GUIContent(Texture image) { this.image = image; }
	}
	public class GUIStyle {
		public GUIStyle() { } public GUIStyle(GUIStyle other) { }
		public int fontSize { get; set; } public bool wordWrap { get; set; } public TextAnchor alignment { get; set; } public FontStyle fontStyle { get; set; }
		public static GUIStyle none => new GUIStyle();
	}
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public sealed class GUISkin : ScriptableObject { public GUIStyle label { get; set; } = new GUIStyle(); public GUIStyle button { get; set; } = new GUIStyle(); public GUIStyle box { get; set; } = new GUIStyle(); }

	public class GUI {
		internal static List<string> drawn = new List<string>(), drawing = new List<string>();
		internal static readonly List<string> clicks = new List<string>();
		internal static void BeginFrame() { drawing = new List<string>(); color = Color.white; enabled = true; matrix = Matrix4x4.identity; }
		internal static void EndFrame() { drawn = drawing; clicks.Clear(); }
		internal static void Record(string kind, string text) => drawing.Add(kind + ": " + text + (enabled ? "" : " (disabled)"));
		internal static bool Clicked(string caption) => enabled && caption != null && clicks.Remove(caption);
		public static Color color { get; set; } = Color.white;
		public static Color backgroundColor { get; set; } = Color.white;
		public static Color contentColor { get; set; } = Color.white;
		public static bool enabled { get; set; } = true;
		public static bool changed { get; set; }
		public static int depth { get; set; }
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static GUISkin skin { get; set; }
		public static void Label(Rect position, string text) => Record("label", text);
		public static void Label(Rect position, string text, GUIStyle style) => Record("label", text);
		public static void Label(Rect position, GUIContent content) => Record("label", content?.text);
		public static void Box(Rect position, string text) => Record("box", text);
		public static bool Button(Rect position, string text) { Record("button", text); return Clicked(text); }
		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, text);
		public static bool Button(Rect position, GUIContent content) => Button(position, content?.text);
		public static bool Button(Rect position, Texture image) => Button(position, image?.name);
		public static string TextField(Rect position, string text) { Record("text", text); return text; }
		public static string TextArea(Rect position, string text) { Record("text", text); return text; }
		public static bool Toggle(Rect position, bool value, string text) { Record("toggle", text + (value ? " [x]" : " [ ]")); return Clicked(text) ? !value : value; }
		public static void DrawTexture(Rect position, Texture image) { }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend = true, float imageAspect = 0) { }
		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
		public static void FocusControl(string name) { }
		public static void SetNextControlName(string name) { }
	}
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GUILayout {
		public static GUILayoutOption Width(float width) => new GUILayoutOption();
		public static GUILayoutOption Height(float height) => new GUILayoutOption();
		public static GUILayoutOption MinWidth(float width) => new GUILayoutOption();
		public static GUILayoutOption MinHeight(float height) => new GUILayoutOption();
		public static GUILayoutOption ExpandWidth(bool expand) => new GUILayoutOption();
		public static GUILayoutOption ExpandHeight(bool expand) => new GUILayoutOption();
		public static void Label(string text, params GUILayoutOption[] options) => GUI.Record("label", text);
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Record("label", text);
		public static void Label(Texture image, params GUILayoutOption[] options) { }
		public static void Box(string text, params GUILayoutOption[] options) => GUI.Record("box", text);
		public static bool Button(string text, params GUILayoutOption[] options) { GUI.Record("button", text); return GUI.Clicked(text); }
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => Button(text, options);
		public static bool Button(GUIContent content, params GUILayoutOption[] options) => Button(content?.text, options);
		public static bool Button(Texture image, params GUILayoutOption[] options) => Button(image?.name, options);
		public static string TextField(string text, params GUILayoutOption[] options) { GUI.Record("text", text); return text; }
		public static string TextArea(string text, params GUILayoutOption[] options) { GUI.Record("text", text); return text; }
		public static bool Toggle(bool value, string text, params GUILayoutOption[] options) => GUI.Toggle(default, value, text);
		public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options) {
			GUI.Record("toolbar", string.Join(" | ", texts) + " [" + (selected >= 0 && selected < texts.Length ? texts[selected] : "") + "]");
			for (int i = 0; i < texts.Length; i++) if (GUI.Clicked(texts[i])) return i;
			return selected;
		}
		public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options) => Toolbar(selected, texts, options);
		public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) => value;
		public static void Space(float pixels) { }
		public static void FlexibleSpace() { }
		public static void BeginArea(Rect screenRect) { }
		public static void BeginArea(Rect screenRect, string text) { }
		public static void EndArea() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => scrollPosition;
		public static void EndScrollView() { }
	}
	public class GUIUtility {
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint) => GUI.matrix = Matrix4x4.TRS(pivotPoint, Quaternion.identity, new Vector3(scale.x, scale.y, 1)) * Matrix4x4.TRS(-pivotPoint, Quaternion.identity, Vector3.one) * GUI.matrix;
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
		public static int hotControl { get; set; }
		public static int keyboardControl { get; set; }
	}
}
