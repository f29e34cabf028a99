/*
 * Start, which Program calls once, checks the scene name, sets the screen size, data folder and
 * url, and has Host load the scene and run a first frame. Run then turns each command line into
 * input on Host's static fields and runs frames through Frame. Frame runs none once Host.quit is
 * set.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// Does the Unity player's part: loads a scene in the engine stand-in's loop, runs its frames and
/// feeds them the input of one command at a time.
/// </summary>
public static class Session
{
	public static void Start(string scene, int width, int height, string url, string data)
	{
		int index = Array.IndexOf(Scenes.names, scene);
		// An unknown name throws before any setting changes, and Program then prints the message
		// and exits with 2.
		if (index < 0)
			throw new ArgumentException("Unknown scene " + scene + "; the scenes are " + string.Join(", ", Scenes.names));
		Screen.SetResolution(width, height, false);
		Directory.CreateDirectory(data);
		// A relative --data folder becomes absolute against the working directory.
		Application.persistentDataPath = Path.GetFullPath(data);
		Scenes.url = url;
		Host.quit = false;
		Host.Load(Scenes.Build, index);
		Host.RunFrame();
	}

	/// <summary>Runs one command's frames; returns what it lists (show, or an unknown command's error), else null.</summary>
	public static string Run(string line)
	{
		string[] words = line.Trim().Split(' ');
		switch (words[0])
		{
			case "tap":
				Host.mousePosition = Point(words);
				Host.mouseDown = true;
				Frame();
				Host.mouseUp = true;
				Frame();
				return null;
			case "swipe":
				// Touches use a bottom-left origin, so Y is flipped. On an 800-high screen, swipe
				// 240 700 300 runs from (240, 100) to (240, 400).
				Vector2 start = new Vector2(Number(words[1]), Screen.height - Number(words[2]));
				Vector2 end = start + new Vector2(0, Number(words[3]));
				Host.touches = new Touch[] { new Touch { phase = TouchPhase.Began, position = start } };
				Frame();
				Host.touches = new Touch[] { new Touch { phase = TouchPhase.Moved, position = end, deltaPosition = end - start } };
				Frame();
				Host.touches = new Touch[] { new Touch { phase = TouchPhase.Ended, position = end } };
				Frame();
				return null;
			case "wheel":
				Host.mousePosition = Point(words);
				Host.wheel = Number(words[3]);
				Frame();
				return null;
			case "key":
				Host.key = (KeyCode)Enum.Parse(typeof(KeyCode), words[1]);
				Frame();
				return null;
			case "type":
				// Takes everything after "type " and keeps inner spaces; a bare "type" gives an
				// empty string.
				Host.typed = line.Trim().Length > 5 ? line.Trim().Substring(5) : string.Empty;
				Frame();
				return null;
			case "wait":
				// 1000 / 60 is 16 in integer division, so frames run about 16 ms apart, and the
				// loop stops early once the app quits.
				for (int i = 0; i < int.Parse(words[1]) && !Host.quit; i++)
				{
					Thread.Sleep(1000 / 60);
					Frame();
				}
				return null;
			case "show":
				// GUI.BeginFrame clears Host.drawn at each frame's start, so this lists only the
				// last frame's draws.
				return string.Join(Environment.NewLine, Host.drawn);
			case "":
				return null;
			default:
				return "Unknown command " + words[0] + "; the commands are tap X Y, swipe X Y DY, wheel X Y DY, key NAME, type TEXT, wait N, show";
		}
	}

	static void Frame()
	{
		if (!Host.quit)
			Host.RunFrame();
	}

	static Vector2 Point(string[] words)
	{
		return new Vector2(Number(words[1]), Number(words[2]));
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
