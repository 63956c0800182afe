using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the player as a user would: scene loads, clicks, keys, mouse and frames.
public abstract class Play
{
	protected static void Do(params string[] lines) { foreach (string line in lines) Player.Exec(line); }

	protected static void Frames(float seconds) { Do("frames " + (int)Math.Round(seconds / Engine.Step)); }

	// Loads a scene fresh; a level is started with its start popup's Play button.
	protected static void Load(string scene, bool play = true)
	{
		Player.Start();
		// A fresh player starts unpaused; the game keeps this flag across scene loads.
		LevelPass.isPaused = false;
		Do("load " + scene, "frames 1");
		if (play && scene.StartsWith("Level") && int.TryParse(scene.Substring(5), out int n))
		{
			Do("click StartPopup/Window" + n + "/PlayButton");
			Frames(0.6f);
		}
	}

	protected static GameObject Find(string path) { return Player.FindAny(path); }
	protected static T Get<T>(string path) where T : Component { return Find(path).GetComponent<T>(); }

	protected static void Aim(Vector3 at)
	{
		Vector3 d = at - new Vector3(0, 1, 0);
		float yaw = Mathf.Rad2Deg * (float)Math.Atan2(d.x, d.z);
		float pitch = -Mathf.Rad2Deg * (float)Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
		Do(string.Format(CultureInfo.InvariantCulture, "aim {0} {1}", yaw, pitch));
	}

	// Draws the bow past Bow_Stretch at the object, releases, and lets the arrow fly.
	protected static void Shoot(string path, float flight = 0.8f)
	{
		Aim(Find(path).transform.position);
		Do("mouse down", "frames 26", "mouse up");
		Frames(flight);
	}

	protected static string Printed(Action run)
	{
		TextWriter old = Console.Out;
		var sw = new StringWriter();
		Console.SetOut(sw);
		try { run(); } finally { Console.SetOut(old); }
		return sw.ToString();
	}
}
