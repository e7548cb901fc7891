// Stand-in for the Unity player: builds a scene (Scenes.<Name>()), runs frames about 30 a second and reads typed commands from stdin.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;

static class Program {
	const double FrameSeconds = 1.0 / 30;
	static readonly Stopwatch clock = Stopwatch.StartNew();

	static int Main(string[] args) {
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		string sceneName = args.Length > 0 ? args[0] : "Main";
		Type scenes = Type.GetType("Scenes, Game");
		MethodInfo scene = scenes?.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(m => m.GetParameters().Length == 0 && string.Equals(m.Name, sceneName, StringComparison.OrdinalIgnoreCase));
		if (scene == null) {
			Console.Error.WriteLine($"No scene '{sceneName}'. Scenes: " + (scenes == null ? "(no class Scenes in the game)" : string.Join(", ", scenes.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly).Where(m => m.GetParameters().Length == 0).Select(m => m.Name))));
			return 2;
		}
		EngineHost.BeforeUpdate = DeliverTouches;
		EngineHost.BuildScene(() => {
			try { scene.Invoke(null, null); } catch (TargetInvocationException ex) { UnityEngine.Debug.LogException(ex.InnerException); }
		});

		var commands = new BlockingCollection<string>();
		var reader = new Thread(() => {
			string line;
			while ((line = Console.ReadLine()) != null) commands.Add(line);
			commands.CompleteAdding();
		}) { IsBackground = true };
		reader.Start();

		double waitUntil = 0, next = clock.Elapsed.TotalSeconds;
		bool ran = false;
		while (!EngineHost.QuitRequested) {
			try { EngineHost.Frame(); } catch (Exception ex) { UnityEngine.Debug.LogException(ex); }
			// on end of input, quit once the last command has had a frame to act
			if (commands.IsCompleted && !ran && clock.Elapsed.TotalSeconds >= waitUntil && !EngineHost.InputBusy) break;
			ran = false;
			// one command a frame, so that what a command starts has run before the next one looks
			if (!EngineHost.QuitRequested && clock.Elapsed.TotalSeconds >= waitUntil && !EngineHost.InputBusy && commands.TryTake(out string line)) {
				ran = true;
				try { waitUntil = Execute(line.Trim()) ?? waitUntil; } catch (Exception ex) { Console.WriteLine("command failed: " + ex.Message); }
			}
			next = Math.Max(next + FrameSeconds, clock.Elapsed.TotalSeconds - FrameSeconds);
			double left = next - clock.Elapsed.TotalSeconds;
			if (left > 0) Thread.Sleep(TimeSpan.FromSeconds(left));
		}
		EngineHost.Quit();
		return 0;
	}

	static Component typedInto;

	// Runs one command; returns the time until which commands wait (wait), or null.
	static double? Execute(string line) {
		if (line.Length == 0 || line.StartsWith("#")) return null;
		Console.WriteLine("> " + line);
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		string rest = line.Substring(w[0].Length).Trim();
		switch (w[0].ToLowerInvariant()) {
			case "wait": return clock.Elapsed.TotalSeconds + double.Parse(w[1], CultureInfo.InvariantCulture);
			case "quit": Application.Quit(); return null;
			case "screen": PrintScreen(); return null;
			case "pause": EngineHost.Pause(true); return null;
			case "resume": EngineHost.Pause(false); return null;
			case "click": Click(rest); return null;
			case "type": {
				int sp = rest.IndexOf(' ');
				string target = sp < 0 ? rest : rest.Substring(0, sp), text = sp < 0 ? "" : rest.Substring(sp + 1);
				GameObject go = FindWidget(target, g => Comp(g, "UIInput") != null);
				Component input = go == null ? null : Comp(go, "UIInput");
				if (input == null) { Console.WriteLine("no active UIInput " + target); return null; }
				Set(input, "text", text);
				typedInto = input;
				return null;
			}
			case "key":
				if (w.Length > 1 && Enum.TryParse(w[1], true, out KeyCode key)) EngineHost.PressKey(key); else { Console.WriteLine("unknown key " + rest); return null; }
				// as in NGUI, Return goes to the selected input (the one typed into last) and submits it
				if (key == KeyCode.Return && typedInto != null && typedInto.gameObject.activeInHierarchy) typedInto.SendMessage("OnInput", "\n", SendMessageOptions.DontRequireReceiver);
				return null;
			case "swipe": {
				float[] n = w.Skip(1).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
				EngineHost.Swipe(Enumerable.Range(0, n.Length / 2).Select(i => new Vector2(n[2 * i], n[2 * i + 1])).ToArray(), n.Length % 2 == 1 ? n[n.Length - 1] : 0.3f);
				return null;
			}
			default: Console.WriteLine("commands: wait <seconds> | quit | screen | pause | resume | click <name or path> | type <name or path> <text> | key <KeyCode> | swipe <x1> <y1> <x2> <y2> [<x3> <y3> ...] [seconds]"); return null;
		}
	}

	// NGUI's camera would send this frame's touch to the widget under it; nothing is hit here (no physics), so it goes to
	// UICamera.fallThrough as OnPress(true), OnDrag(delta), OnPress(false) and, for a touch that stayed put, OnClick.
	static Vector2 pressedAt;
	static void DeliverTouches() {
		if (Input.touchCount == 0) return;
		Touch t = Input.GetTouch(0);
		Type uiCamera = Type.GetType("UICamera, Plugins");
		if (uiCamera == null) return;
		uiCamera.GetField("lastTouchPosition", BindingFlags.Public | BindingFlags.Static)?.SetValue(null, t.position);
		if (!(uiCamera.GetField("fallThrough", BindingFlags.Public | BindingFlags.Static)?.GetValue(null) is GameObject target) || target == null) return;
		switch (t.phase) {
			case TouchPhase.Began: pressedAt = t.position; target.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver); break;
			case TouchPhase.Moved: target.SendMessage("OnDrag", t.deltaPosition, SendMessageOptions.DontRequireReceiver); break;
			case TouchPhase.Ended:
			case TouchPhase.Canceled:
				target.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
				if (t.phase == TouchPhase.Ended && (t.position - pressedAt).magnitude < 10) target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
				break;
		}
	}

	// ---- reading NGUI widgets by type name and member name (the Plugins stand-in's shape is not fixed here) ----
	static bool Is(object o, string typeName) { for (Type t = o.GetType(); t != null; t = t.BaseType) if (t.Name == typeName) return true; return false; }
	static Component Comp(GameObject g, string typeName) => g.GetComponents<Component>().FirstOrDefault(c => Is(c, typeName));
	static object Get(object o, string member) {
		for (Type t = o.GetType(); t != null; t = t.BaseType) {
			const BindingFlags f = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			if (t.GetProperty(member, f) is PropertyInfo p && p.CanRead) return p.GetValue(o);
			if (t.GetField(member, f) is FieldInfo fi) return fi.GetValue(o);
		}
		return null;
	}
	static void Set(object o, string member, object value) {
		for (Type t = o.GetType(); t != null; t = t.BaseType) {
			const BindingFlags f = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			if (t.GetProperty(member, f) is PropertyInfo p && p.CanWrite) { p.SetValue(o, value); return; }
			if (t.GetField(member, f) is FieldInfo fi) { fi.SetValue(o, value); return; }
		}
	}
	static bool Clickable(GameObject g) => g.GetComponent<Collider>() != null || Comp(g, "UIButton") != null || Comp(g, "UIEventListener") != null;
	static string PathOf(GameObject g) { string p = g.name; for (Transform t = g.transform.parent; t != null; t = t.parent) p = t.name + "/" + p; return p; }
	static IEnumerable<GameObject> Active() {
		var stack = new Stack<Transform>(EngineHost.Roots.Where(r => r.activeInHierarchy).Select(r => r.transform).Reverse());
		while (stack.Count > 0) {
			Transform t = stack.Pop();
			yield return t.gameObject;
			for (int i = t.childCount - 1; i >= 0; i--) if (t.GetChild(i).gameObject.activeSelf) stack.Push(t.GetChild(i));
		}
	}

	static void PrintScreen() {
		Console.WriteLine($"== screen: frame {Time.frameCount}, time {Time.time:F1}s");
		foreach (GameObject g in Active()) {
			var parts = new List<string>();
			if (Comp(g, "UIPanel") != null) parts.Add("panel");
			if (Comp(g, "UILabel") is Component label) parts.Add("label \"" + Get(label, "text") + "\"");
			if (Comp(g, "UIInput") is Component input) parts.Add("input \"" + Get(input, "text") + "\"");
			if (Comp(g, "UICheckbox") is Component box) parts.Add("checkbox " + (Equals(Get(box, "isChecked"), true) ? "[x]" : "[ ]"));
			bool clickable = Clickable(g);
			if (clickable) parts.Add("clickable");
			else if (parts.Count == 0 && Comp(g, "UIWidget") is Component widget) parts.Add(widget.GetType().Name);
			if (parts.Count > 0) Console.WriteLine("  " + PathOf(g) + "  " + string.Join("  ", parts));
		}
		if (EngineHost.GuiDrawn.Count > 0) {
			Console.WriteLine("  OnGUI:");
			foreach (string s in EngineHost.GuiDrawn) Console.WriteLine("    " + s);
		}
		Console.WriteLine("==");
	}

	// An active object whose path is target or ends with "/target"; else one whose child label reads target.
	static GameObject FindWidget(string target, Func<GameObject, bool> want) {
		var all = Active().ToList();
		var byPath = all.Where(g => PathOf(g) == target || PathOf(g).EndsWith("/" + target)).ToList();
		GameObject hit = byPath.FirstOrDefault(want) ?? byPath.FirstOrDefault();
		if (hit != null) return hit;
		return all.Where(want).FirstOrDefault(g => g.GetComponentsInChildren<Component>().Any(c => Is(c, "UILabel") && string.Equals(Get(c, "text") as string, target, StringComparison.OrdinalIgnoreCase)));
	}

	static void Click(string target) {
		GameObject g = FindWidget(target, Clickable);
		if (g != null) {
			if (!Clickable(g)) Console.WriteLine("(not clickable: " + PathOf(g) + ")");
			g.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
			g.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
			g.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			return;
		}
		if (EngineHost.GuiDrawn.Any(s => s == "button: " + target || s.StartsWith("toolbar: ") && s.Contains(target))) { EngineHost.ClickGui(target); return; }
		Console.WriteLine("nothing to click: " + target);
	}
}
