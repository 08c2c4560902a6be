// The host's typed commands: wait, tap, send, touch, key, type, show, quit. Frames run at a fixed step.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Coupon = IgaworksUnityAOS.IgaworksUnityPluginAOS.Coupon;

public static class Shell
{
	/// <summary>
	/// One frame is 0.02 s, which makes 50 steps a second.
	/// </summary>
	public const float Frame = 0.02f;
	static readonly List<string> log = new List<string>();

	/// <summary>Starts the game as the player does: everything anew, then the first scene.</summary>
	public static void Boot()
	{
		// The log is cleared before the sink is set. SceneBuilder is set before the first
		// LoadScene so that scene can be built, and one step then runs it for a frame.
		Runtime.Reset();
		log.Clear();
		Debug.Sink = log.Add;
		Runtime.SceneBuilder = Scenes.Builder;
		Runtime.LoadScene(Scenes.First);
		Runtime.Step(Frame);
	}

	public static void Wait(float seconds)
	{
		// The wait is rounded to whole frames: 1 s is 50 steps, and under half a frame is none. A
		// quit ends the wait early.
		for (int i = (int)Math.Round(seconds / Frame); i > 0 && !Runtime.QuitRequested; i--) Runtime.Step(Frame);
	}

	/// <summary>The active object whose path ends with the given name (parts split by '/').</summary>
	public static GameObject Find(string path)
	{
		// The leading slash matches whole names only, so Card_1 matches neither Card_11 nor
		// BTN_Card_1. When several objects match, the first active one wins.
		return Runtime.ActiveObjects().FirstOrDefault(g => Path(g).EndsWith("/" + path));
	}

	static string Path(GameObject g) { return (g.transform.parent == null ? "" : Path(g.transform.parent.gameObject)) + "/" + g.name; }

	public static string Run(string line)
	{
		// At most three words, the third taking the rest of the line. For example, "send X f 5"
		// gives X and "f 5".
		string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		string arg = words.Length > 1 ? words[1] : null;
		GameObject target = arg == null ? null : Find(arg);
		switch (words[0])
		{
			case "wait" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds): Wait(seconds); return "";
			case "show": return Show(arg);
			case "quit": Runtime.QuitRequested = true; return "";
			case "key" when Enum.TryParse(arg, out KeyCode key): Input.PressKey(key); break;
			// This guard must stay above the plain tap case. A locked target answers without a
			// frame step.
			case "tap" when target != null && target.GetComponent<Collider>() != null && !target.GetComponent<Collider>().enabled:
				return arg + " is locked (its collider is off)";
			case "tap" when target != null:
				// Press, then release, then click, in the order a tap arrives.
				target.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
				target.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
				target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
				break;
			case "send" when target != null && words.Length > 2:
				string[] call = words[2].Split(' ', 2);
				// With RequireReceiver, Unity logs an error when no component on the target has
				// the method.
				target.SendMessage(call[0], call.Length > 1 ? Value(call[1]) : null, SendMessageOptions.RequireReceiver);
				break;
			case "touch" when target != null: Input.PressMouse(target.transform.position); break;
			// The text is taken from the line itself so it keeps its inner spaces; 4 is the length
			// of "type".
			case "type" when Coupon.DialogOpen: Coupon.Type(line.Trim().Substring(4).Trim()); break;
			case "type": return "no dialog open";
			// Reached only when the guarded cases above fail.
			case "tap": case "send": case "touch": return "no active object " + arg;
			case "wait": case "key": return "bad " + words[0] + " argument: " + arg;
			default: return "unknown command " + words[0];
		}
		// wait, show and quit return above without this extra step.
		Runtime.Step(Frame);
		return "";
	}

	static object Value(string text)
	{
		// int is tried before float, so 3 is sent as an int.
		if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
		if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
		return text;
	}

	/// <summary>Each active label under the named object (or all) as "object: text", then the log since the last show.</summary>
	public static string Show(string under)
	{
		GameObject root = under == null ? null : Find(under);
		if (under != null && root == null) return "no active object " + under;
		var lines = new List<string> { "scene: " + Application.loadedLevelName };
		foreach (GameObject g in root == null ? Runtime.ActiveObjects() : root.GetComponentsInChildren<UnityEngine.Transform>().Select(t => t.gameObject))
			foreach (UILabel label in g.GetComponents<UILabel>())
				if (label.enabled && label.text != "") lines.Add(g.name + ": " + label.text);
		// The log is cleared after each show, so each show gives only what came since the last
		// one.
		lines.AddRange(log);
		log.Clear();
		return string.Join(Environment.NewLine, lines);
	}
}
