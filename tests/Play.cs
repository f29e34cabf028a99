using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the Player's own scenes through its Session, as a user's commands would. The scripts'
/// statics outlive a scene, as in Unity, so each start resets them first, as a new run of the app.
/// </summary>
public static class Play
{
	static Dictionary<FieldInfo, object> initial;

	public static string Start(string scene, string url = null, string data = null)
	{
		if (initial == null)
		{
			initial = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(MainUI).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
			{
				RuntimeHelpers.RunClassConstructor(type.TypeHandle);
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
					initial[field] = field.GetValue(null) is Array array ? array.Clone() : field.GetValue(null);
			}
		}
		foreach (KeyValuePair<FieldInfo, object> field in initial)
			field.Key.SetValue(null, field.Value is Array array ? array.Clone() : field.Value);
		Host.log.Clear();
		data = data ?? NewFolder();
		Session.Start(scene, 480, 800, url, data);
		return data;
	}

	/// <summary>A new empty folder, also the working folder, with the calendar's save folder in it.</summary>
	public static string NewFolder()
	{
		string folder = Path.Combine(Path.GetTempPath(), "player-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(folder, "Assets/SaveFiles/Local/Calendar"));
		Directory.SetCurrentDirectory(folder);
		return folder;
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Session.Run(command);
	}

	/// <summary>Runs frames until the condition holds, for at most five seconds.</summary>
	public static void Until(Func<bool> condition)
	{
		for (int i = 0; i < 300 && !condition(); i++)
			Session.Run("wait 1");
		Assert.True(condition());
	}

	public static bool Drew(string what)
	{
		return Host.drawn.Any(d => d.what == what);
	}

	public static Rect RectOf(string what)
	{
		return Host.drawn.First(d => d.what == what).rect;
	}

	public static bool Logged(string line)
	{
		return Host.log.Contains(line);
	}
}
