// Stand-in for the Unity engine, not Unity's code: the player loop that the host (examples/Player)
// drives. It loads a built scene, runs frames (Start, Update, OnGUI), takes the input a frame gets
// and records what each frame drew.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>One thing a frame drew: a texture's name or a text, and its rect on screen.</summary>
	public struct Drawn
	{
		public string kind;
		public string what;
		public Rect rect;

		public override string ToString()
		{
			return string.Format("{0} \"{1}\" {2:0},{3:0} {4:0}x{5:0}", kind, what, rect.x, rect.y, rect.width, rect.height);
		}
	}

	public static class Host
	{
		// Input of the next frame, set by the host and cleared after the frame.
		public static Vector2 mousePosition;
		public static bool mouseDown;
		public static bool mouseUp;
		public static KeyCode key;
		public static Touch[] touches = new Touch[0];
		public static float wheel;
		public static string typed;

		/// <summary>What the last frame drew, and every line the app wrote.</summary>
		public static List<Drawn> drawn = new List<Drawn>();
		public static List<string> log = new List<string>();
		public static bool quit;

		static Action<int> buildScene;
		static int levelToLoad = -1;
		static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static bool loaded;

		/// <summary>
		/// Builds scene index with the host's builder (it creates the objects and sets their fields,
		/// as the Inspector would), then calls Awake on the components of active objects.
		/// </summary>
		public static void Load(Action<int> builder, int index)
		{
			buildScene = builder;
			behaviours = new List<MonoBehaviour>();
			loaded = false;
			GUI.Reset();
			builder(index);
			loaded = true;
			for (int i = 0; i < behaviours.Count; i++)
			{
				if (behaviours[i].gameObject.activeSelf)
					Awake(behaviours[i]);
			}
		}

		public static void RunFrame()
		{
			Time.frameCount++;
			GUI.BeginFrame();
			for (int i = 0; i < behaviours.Count; i++)
			{
				MonoBehaviour b = behaviours[i];
				if (b.awoken && !b.started && b.gameObject.activeSelf)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (b.started && b.gameObject.activeSelf)
					Call(b, "Update");
			}
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (b.started && b.gameObject.activeSelf)
				{
					GUI.BeginCall();
					Call(b, "OnGUI");
				}
			}
			mouseDown = mouseUp = false;
			key = KeyCode.None;
			touches = new Touch[0];
			wheel = 0;
			typed = null;
			if (levelToLoad >= 0)
			{
				int index = levelToLoad;
				levelToLoad = -1;
				Load(buildScene, index);
			}
		}

		public static void Write(string line)
		{
			log.Add(line);
			Console.WriteLine(line);
		}

		internal static void Register(MonoBehaviour behaviour)
		{
			behaviours.Add(behaviour);
		}

		internal static void RequestLoad(int index)
		{
			levelToLoad = index;
		}

		internal static void Activated(GameObject gameObject)
		{
			if (!loaded)
				return;
			foreach (MonoBehaviour b in gameObject.components)
				Awake(b);
		}

		static void Awake(MonoBehaviour b)
		{
			if (b.awoken)
				return;
			b.awoken = true;
			Call(b, "Awake");
		}

		internal static void Call(object target, string method, params object[] args)
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null)
				return;
			try
			{
				info.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				// As in Unity, an exception in a script is logged and the loop goes on.
				Write(e.InnerException.GetType().Name + ": " + e.InnerException.Message + e.InnerException.StackTrace);
			}
		}
	}
}
