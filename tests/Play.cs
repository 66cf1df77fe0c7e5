using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the example's host as a player would.</summary>
static class Play
{
	/// <summary>A fresh install, or one whose save has unlocked levels up to <paramref name="unlocked"/>.</summary>
	public static void Launch(int unlocked = 0)
	{
		File.Delete("PlayerPrefs.txt");
		if (unlocked > 0)
		{
			PlayerPrefs.SetInt("123456", 100);
			PlayerPrefs.SetInt("unlockLevel", unlocked);
		}
		Host.Launch();
	}

	/// <summary>Chooses the level on the level select; the press leaves it playing.</summary>
	public static void Level(int level) => Host.Press("Level_" + level);

	public static string Screen(string label) => Host.Screen()[label];

	public static AutoCar Car => GameObject.Find("JEEP").GetComponent<AutoCar>();

	/// <summary>Runs game time until the condition holds, at most that many seconds.</summary>
	public static bool Until(Func<bool> done, float seconds)
	{
		for (float t = 0; t < seconds; t += 0.05f)
		{
			if (done()) return true;
			Host.Wait(0.05f);
		}
		return done();
	}

	/// <summary>What the action printed: ads shown and addresses opened.</summary>
	public static string Output(Action act)
	{
		TextWriter was = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try { act(); }
		finally { Console.SetOut(was); }
		return printed.ToString();
	}
}
