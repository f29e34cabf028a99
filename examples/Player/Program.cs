using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// dotnet run --project examples/Player -- SCENE [--size WxH] [--url URL] [--data DIR], then one
/// command a line on standard input until it ends or the app quits.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length == 0)
		{
			Console.Error.WriteLine("usage: Player SCENE [--size WxH] [--url URL] [--data DIR]; the scenes are " + string.Join(", ", Scenes.names));
			return 2;
		}
		int width = 480, height = 800;
		string url = null, data = "PlayerData";
		for (int i = 1; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--size")
			{
				string[] size = args[i + 1].Split('x');
				width = int.Parse(size[0], CultureInfo.InvariantCulture);
				height = int.Parse(size[1], CultureInfo.InvariantCulture);
			}
			else if (args[i] == "--url")
				url = args[i + 1];
			else if (args[i] == "--data")
				data = args[i + 1];
		}
		try
		{
			Session.Start(args[0], width, height, url, data);
		}
		catch (ArgumentException e)
		{
			Console.Error.WriteLine(e.Message);
			return 2;
		}
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			string output = Session.Run(line);
			if (output != null)
				Console.WriteLine(output);
		}
		return 0;
	}
}
