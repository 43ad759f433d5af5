using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test at scene 0 with no PlayerPrefs, and drives the game with the start's commands.
/// </summary>
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Program.Setup();
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Execute(command);
		}
	}

	/// <summary>How often the game has printed the text.</summary>
	protected int Printed(string text)
	{
		return output.ToString().Split(text).Length - 1;
	}

	protected static string Scene => Engine.scenes[Application.loadedLevel].name;

	protected static bool Drawn(string entry)
	{
		return GUI.drawn.Contains(entry);
	}

	protected static T Get<T>(string objectName) where T : Component
	{
		return GameObject.Find(objectName).GetComponent<T>();
	}
}
