// The example host: it plays Unity's part. It loads the scene, then reads standard input a line at a time:
// a number runs that many seconds of frames, "Escape" presses the back key for one frame, and anything else,
// "METHOD [int]", is a tap sent to the controller's object. After each line it prints the time and the run's
// distance, the visible texts and the visible buttons, then the objects shown and hidden since the line before.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	private static List<GameObject> visible;

	public static void Main()
	{
		buttoncontrol game = Scene.Load();
		PlayerLoop.Start();
		visible = PlayerLoop.objects.Where(obj => obj.active).ToList();
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float seconds;
			if (words.Length == 0)
			{
				continue;
			}
			if (float.TryParse(words[0], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			{
				PlayerLoop.Run(seconds);
			}
			else if (words[0] == "Escape")
			{
				Input.pressed.Add(KeyCode.Escape);
				PlayerLoop.Frame();
			}
			else
			{
				game.gameObject.SendMessage(words[0], words.Length > 1 ? int.Parse(words[1]) : null);
			}
			Show();
		}
	}

	private static void Show()
	{
		// The distance that the controller counts: twice the map's steps.
		Console.WriteLine("-- " + Time.time.ToString("0.0", CultureInfo.InvariantCulture) + " s, distance "
			+ MapManager.self.NowStep * 2 + "m");
		List<GameObject> now = PlayerLoop.objects.Where(obj => obj.active).ToList();
		foreach (GameObject obj in now)
		{
			SpriteText text = obj.GetComponent<SpriteText>();
			if (text != null)
			{
				Console.WriteLine(obj.name + ": " + text.Text);
			}
		}
		Console.WriteLine("buttons: " + string.Join(" ", now
			.Where(obj => obj.name.IndexOf("button", StringComparison.OrdinalIgnoreCase) >= 0)
			.Select(obj => obj.name)));
		Changes("shown: ", now.Except(visible));
		Changes("hidden: ", visible.Except(now));
		visible = now;
	}

	private static void Changes(string title, IEnumerable<GameObject> changed)
	{
		string names = string.Join(" ", changed.Select(obj => obj.name));
		if (names.Length > 0)
		{
			Console.WriteLine(title + names);
		}
	}
}
