using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the game: it launches the first scene, presses and releases the screen's
/// controls, sets the tilt, runs game time and reads the screen as text.
/// </summary>
public static class Host
{
	class Control
	{
		public Behaviour widget;
		public Canvas canvas;
		public Action press, release;
	}

	static readonly Dictionary<string, Control> controls = new Dictionary<string, Control>();
	static readonly List<(string label, Component part)> shown = new List<(string, Component)>();
	static Dictionary<string, string> printed = new Dictionary<string, string>();
	static string scene;

	/// <summary>Starts the game as the device would: time running, device flat, the level select.</summary>
	public static void Launch()
	{
		Time.timeScale = 1;
		Tilt(0, 0);
		Scenes.Register();
		Application.LoadLevel("Splash");
		Engine.Run(Engine.FrameTime);
	}

	/// <summary>Called by each scene builder before it makes its objects.</summary>
	internal static void Begin(string name)
	{
		scene = name;
		controls.Clear();
		shown.Clear();
		printed.Clear();
	}

	/// <summary>Puts a Text, Scrollbar, Canvas, RawImage, Button or AudioSource on the printed screen.</summary>
	internal static T Show<T>(string label, T part) where T : Component
	{
		shown.Add((label, part));
		return part;
	}

	/// <summary>A control named NAME that calls its handler while its widget is enabled and its canvas shown.</summary>
	internal static void Wire(string name, Behaviour widget, Canvas canvas, Action press, Action release = null) =>
		controls[name] = new Control { widget = widget, canvas = canvas, press = press, release = release };

	public static bool Press(string name) => Use(name, c => c.press);

	public static bool Release(string name) => Use(name, c => c.release);

	static bool Use(string name, Func<Control, Action> handler)
	{
		if (!controls.TryGetValue(name, out Control c)) return false;
		if (c.widget.enabled && (c.canvas == null || c.canvas.enabled)) handler(c)?.Invoke();
		Engine.Run(0);
		return true;
	}

	public static void Tilt(float x, float y) => Input.acceleration = new Vector3(x, y, 0);

	public static void Wait(float seconds) => Engine.Run(seconds);

	/// <summary>One command: press NAME, release NAME, tilt X Y or wait SECONDS; an error line or null.</summary>
	public static string Do(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return null;
		switch (w[0])
		{
			case "press" when w.Length == 2: return Press(w[1]) ? null : "no control named " + w[1];
			case "release" when w.Length == 2: return Release(w[1]) ? null : "no control named " + w[1];
			case "tilt" when w.Length == 3 && Number(w[1], out float x) && Number(w[2], out float y): Tilt(x, y); return null;
			case "wait" when w.Length == 2 && Number(w[1], out float seconds): Wait(seconds); return null;
		}
		return "unknown command: " + line;
	}

	static bool Number(string s, out float value) => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

	/// <summary>Everything on the screen now, by label.</summary>
	public static Dictionary<string, string> Screen()
	{
		Dictionary<string, string> now = new Dictionary<string, string> { ["scene"] = scene };
		foreach ((string label, Component part) in shown) now[label] = Show(part);
		return now;
	}

	static string Show(Component part) => part switch
	{
		Text t => t.text,
		Scrollbar s => s.size.ToString("0.00", CultureInfo.InvariantCulture),
		Canvas c => c.enabled ? "shown" : "hidden",
		RawImage r => r.enabled ? r.texture.name : "hidden",
		Button b => b.enabled ? "enabled" : "disabled",
		AudioSource a => a.isPlaying ? "playing" : "stopped",
		_ => "",
	};

	/// <summary>A line for each thing on screen that changed since the last call.</summary>
	public static List<string> Changes()
	{
		Dictionary<string, string> now = Screen();
		List<string> lines = now.Where(p => !printed.TryGetValue(p.Key, out string was) || was != p.Value)
			.Select(p => p.Key + ": " + p.Value).ToList();
		printed = now;
		return lines;
	}
}
