// Stand-in for the Unity engine: IMGUI (GUI, GUILayout) recording what each frame draws; the host's clicks press buttons by caption.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class GUILayoutOption { }

	public class GUI {
		internal static List<string> drawn = new List<string>(), drawing = new List<string>();
		internal static readonly List<string> clicks = new List<string>();
		internal static void BeginFrame() { drawing = new List<string>(); color = Color.white; enabled = true; matrix = Matrix4x4.identity; }
		internal static void EndFrame() { drawn = drawing; clicks.Clear(); }
		internal static void Record(string kind, string text) => drawing.Add(kind + ": " + text + (enabled ? "" : " (disabled)"));
		internal static bool Clicked(string caption) => enabled && caption != null && clicks.Remove(caption);
		public static Color color { get; set; } = Color.white;
		public static bool enabled { get; set; } = true;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static void Label(Rect position, string text) => Record("label", text);
		public static bool Button(Rect position, string text) { Record("button", text); return Clicked(text); }
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public class GUILayout {
		public static GUILayoutOption Height(float height) => new GUILayoutOption();
		public static void Label(string text, params GUILayoutOption[] options) => GUI.Record("label", text);
		public static bool Button(string text, params GUILayoutOption[] options) { GUI.Record("button", text); return GUI.Clicked(text); }
		public static string TextArea(string text, params GUILayoutOption[] options) { GUI.Record("text", text); return text; }
		public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options) {
			GUI.Record("toolbar", string.Join(" | ", texts) + " [" + (selected >= 0 && selected < texts.Length ? texts[selected] : "") + "]");
			for (int i = 0; i < texts.Length; i++) if (GUI.Clicked(texts[i])) return i;
			return selected;
		}
		public static void FlexibleSpace() { }
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
	}
	public class GUIUtility {
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint) => GUI.matrix = Matrix4x4.TRS(pivotPoint, Quaternion.identity, new Vector3(scale.x, scale.y, 1)) * Matrix4x4.TRS(-pivotPoint, Quaternion.identity, Vector3.one) * GUI.matrix;
	}
}
