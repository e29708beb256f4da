using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Launches the game as the example host does, each test with saves of its own, and keeps what the plugins print.
public abstract class GameTest : IDisposable
{
	// The game's static fields as a new process holds them: each launch starts from these, as a new launch would.
	static readonly FieldInfo[] statics = typeof(buttoncontrol).Assembly.GetTypes().Where(type => type.Namespace == null)
		.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(field => !field.IsLiteral && !field.IsInitOnly).ToArray();
	static readonly object[] initial = statics.Select(field => field.GetValue(null)).ToArray();

	protected buttoncontrol game;
	protected StringWriter printed = new StringWriter();

	protected GameTest()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		Console.SetOut(printed);
	}

	public void Dispose()
	{
		File.Delete(PlayerPrefs.path);
	}

	protected void Load()
	{
		for (int i = 0; i < statics.Length; i++)
		{
			statics[i].SetValue(null, initial[i]);
		}
		game = Scene.Load();
	}

	protected void Launch(int wallet = 0)
	{
		PlayerPrefs.SetInt("totalCoinleft", wallet);
		Load();
		PlayerLoop.Start();
	}

	protected void Tap(string method, object value = null)
	{
		game.gameObject.SendMessage(method, value);
	}

	protected static void Run(float seconds)
	{
		PlayerLoop.Run(seconds);
	}

	protected static int Steps
	{
		get { return MapManager.self.NowStep; }
	}

	protected static void RunTo(int steps)
	{
		while (Steps <= steps)
		{
			PlayerLoop.Frame();
		}
	}

	protected float RunnerZ
	{
		get { return game.myplayer.transform.position.z; }
	}

	// Starts a run from the title and waits for the curtain to open on it.
	protected void StartRun()
	{
		Tap("TapBegin");
		Run(3f);
	}

	protected int Count(string call)
	{
		return printed.ToString().Split('\n').Count(line => line.StartsWith(call + "("));
	}
}
