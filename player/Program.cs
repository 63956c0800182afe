// The host's part of Unity for this game: loads the scenes the player builds, feeds a user's input
// to the engine stand-in, and shows object state. Commands come from the arguments or standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// Clears all engine state, builds the scene list and resources, then loads build index 0,
	/// LevelStartPage, at once; that is the one scene whose Menu build makes the kept objects.
	/// </summary>
	public static void Start()
	{
		Engine.Reset();
		Scenes.Register();
		Engine.LoadNow(Engine.Scenes[0].Key);
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public static void Exec(string line)
	{
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A blank line, or one whose first word starts with #, does nothing.
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		// rest keeps inner spaces, so paths such as DiwaliNewUI_1/Window Panel/Scroll View reach
		// load, click and show whole.
		string rest = line.Trim().Substring(w[0].Length).Trim();
		switch (w[0])
		{
			case "load": Engine.LoadNow(rest); break;
			// frames 5 runs Frame five times; a count of 0 or less runs none.
			case "frames": for (int i = int.Parse(w[1]); i > 0; i--) Engine.Frame(); break;
			// The key name is parsed ignoring case and held for the one frame run here, since
			// Frame clears keys at its end; a name KeyCode lacks throws out of Exec and ends the
			// run.
			case "key": Input.KeysDown.Add((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true)); Engine.Frame(); break;
			case "mouse":
				// down and up press or release button 0 for one frame; any other word is read as x
				// with the next as y, which moves the pointer without running a frame.
				if (w[1] == "down") Input.ButtonDown[0] = true;
				else if (w[1] == "up") Input.ButtonUp[0] = true;
				else { Input.mousePosition = new Vector3(F(w[1]), F(w[2]), 0); break; }
				Engine.Frame();
				break;
			// The axis name is every word but the last, which is the value: axis Mouse X 0.5 sets
			// Mouse X to 0.5, and it stays until Reset, as Frame keeps axes.
			case "axis": Input.Axes[rest.Substring(0, rest.LastIndexOf(' '))] = F(w[w.Length - 1]); break;
			// Yaw comes first, pitch second: aim 30 10 turns Players by Euler(10, 30, 0).
			case "aim": GameObject.Find("Players").transform.rotation = Quaternion.Euler(F(w[2]), F(w[1]), 0); break;
			case "click": Send(rest, "OnClick", null); break;
			// The last word is cut from the path and passed as true only when it is on.
			case "hover": Send(rest.Substring(0, rest.LastIndexOf(' ')), "OnHover", w[w.Length - 1] == "on"); break;
			case "background":
				// The list is copied first, so handlers that add or remove objects do not disturb
				// the walk.
				foreach (GameObject go in Engine.All().ToList()) go.SendMessage("OnApplicationPause", w[1] == "on");
				break;
			case "show": Show(rest); break;
			default: Console.WriteLine("unknown command: " + line); break;
		}
	}

	static void Send(string path, string message, object arg)
	{
		GameObject go = GameObject.Find(path);
		if (go == null) Console.WriteLine("no active object " + path);
		else go.SendMessage(message, arg);
	}

	// Finds inactive objects too, so that show can tell what is hidden.
	public static GameObject FindAny(string path) { return Engine.Find(path, true); }

	static string Text(object v)
	{
		if (v == null) return "null";
		if (v is UnityEngine.Object) return ((UnityEngine.Object)v) == null ? "null" : ((UnityEngine.Object)v).name;
		// Lists print at most 12 items: 20 items give the first 12, then ", ... 20 in all".
		if (v is string || !(v is IEnumerable)) return v.ToString();
		var items = ((IEnumerable)v).Cast<object>().Select(Text).ToList();
		return "[" + string.Join(", ", items.Take(12)) + (items.Count > 12 ? ", ... " + items.Count + " in all" : "") + "]";
	}

	static void Show(string path)
	{
		GameObject go = FindAny(path);
		if (go == null) { Console.WriteLine("no object " + path); return; }
		Transform t = go.transform;
		Console.WriteLine(path + ": active " + go.activeInHierarchy + ", tag " + go.tag + ", position " + t.position + ", rotation " + t.rotation + ", local " + t.localPosition + ", children " + t.childCount);
		foreach (Component c in go.GetComponents<Component>())
		{
			Type type = c.GetType();
			if (type == typeof(Transform)) continue;
			// Public instance fields other than name, then public static fields declared on this
			// exact type, each as name=value.
			var fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.Name != "name").Select(f => f.Name + "=" + Text(f.GetValue(c)))
				.Concat(type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly).Select(f => "static " + f.Name + "=" + Text(f.GetValue(null))));
			Console.WriteLine("  " + type.Name + ": " + string.Join("; ", fields));
		}
	}

	static int Main(string[] args)
	{
		Start();
		// Each argument is one command; with none, commands are read from standard input until it
		// ends.
		IEnumerable<string> lines = args.Length > 0 ? args : ReadLines();
		foreach (string line in lines)
		{
			Console.WriteLine("> " + line);
			Exec(line);
		}
		Console.WriteLine("errors counted: " + Engine.Errors);
		// Exit code 1 when any exception was reported or any error logged during the run.
		return Engine.Errors > 0 ? 1 : 0;
	}

	static IEnumerable<string> ReadLines()
	{
		string line;
		while ((line = Console.ReadLine()) != null) yield return line;
	}
}
