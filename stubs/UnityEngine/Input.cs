// Stand-in for the Unity engine: Input (keys, mouse, touches) fed by the host through EngineHost.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode {
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32, Comma = 44, Minus = 45, Period = 46, Slash = 47,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt, Menu = 319,
		Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6
	}
	public struct Touch {
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public sealed class Input {
		class Gesture {
			public Vector2[] points; public float seconds, start = -1; public bool ended;
			// The point a share t of the way along the drag's path.
			public Vector2 At(float t) {
				float left = t * Enumerable.Range(1, points.Length - 1).Sum(i => (points[i] - points[i - 1]).magnitude);
				for (int i = 1; i < points.Length; i++) {
					float step = (points[i] - points[i - 1]).magnitude;
					if (left <= step) return Vector2.Lerp(points[i - 1], points[i], step > 0 ? left / step : 1);
					left -= step;
				}
				return points[points.Length - 1];
			}
		}
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly Queue<KeyCode> presses = new Queue<KeyCode>();
		static readonly Queue<Gesture> drags = new Queue<Gesture>();
		static Gesture cur;
		static Touch[] touchList = new Touch[0];
		internal static void Press(KeyCode k) { lock (presses) presses.Enqueue(k); }
		internal static void Drag(Vector2[] points, float seconds) { lock (drags) drags.Enqueue(new Gesture { points = points, seconds = seconds }); }
		/// <summary>True while a key press or a drag waits to be played.</summary>
		internal static bool Busy { get { lock (drags) lock (presses) return cur != null || drags.Count > 0 || presses.Count > 0; } }
		internal static void BeginFrame() {
			down.Clear();
			lock (presses) if (presses.Count > 0) down.Add(presses.Dequeue());
			touchList = new Touch[0];
			if (cur != null && cur.ended) cur = null;
			if (cur == null) { lock (drags) if (drags.Count > 0) cur = drags.Dequeue(); if (cur == null) return; }
			Vector2 last = mousePosition;
			TouchPhase phase;
			if (cur.start < 0) { cur.start = Time.realtimeSinceStartup; last = cur.points[0]; mousePosition = last; phase = TouchPhase.Began; }
			else {
				float t = cur.seconds <= 0 ? 1 : Mathf.Clamp01((Time.realtimeSinceStartup - cur.start) / cur.seconds);
				Vector2 p = cur.At(t);
				if (t >= 1 && last == p) { phase = TouchPhase.Ended; cur.ended = true; }
				else { phase = p == last ? TouchPhase.Stationary : TouchPhase.Moved; mousePosition = p; }
			}
			touchList = new[] { new Touch { position = mousePosition, deltaPosition = (Vector2)mousePosition - last, phase = phase } };
		}
		public static Vector3 mousePosition { get; private set; }
		public static Touch[] touches => touchList;
		public static int touchCount => touchList.Length;
		public static Touch GetTouch(int index) => touchList[index];
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		static KeyCode Parse(string name) => Enum.TryParse(name.Replace(" ", ""), true, out KeyCode k) ? k : KeyCode.None;
		public static bool GetKeyDown(string name) => GetKeyDown(Parse(name));
	}
}
