// The game's start: does the engine's part. It builds scenes 0-3 in code, runs the frame loop,
// takes typed mouse and keyboard commands and prints what the GUI shows.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Host.Run(Console.In, Console.Out);
	}
}

public static class Host
{
	/// <summary>
	/// Starts scene 0, then runs one command a line: move X Y, click X Y, rclick X Y, type TEXT,
	/// wait SECONDS, show, quit. Ends at the end of input or when the game quits.
	/// </summary>
	public static void Run(TextReader input, TextWriter output)
	{
		Start(output);
		string line;
		while ((line = input.ReadLine()) != null && Execute(line, output)) { }
	}

	public static void Start(TextWriter output)
	{
		Engine.Reset();
		Engine.Reporter = output.WriteLine;
		Engine.BuildScene = Scenes.Build;
		Engine.LoadLevel(0);
	}

	/// <summary>Runs one command; false once the game or the user quits.</summary>
	public static bool Execute(string line, TextWriter output)
	{
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "move": Engine.MoveMouse(Number(rest, 0), Number(rest, 1)); break;
			case "click": Engine.Click(Number(rest, 0), Number(rest, 1), 0); Engine.Frame(); break;
			case "rclick": Engine.Click(Number(rest, 0), Number(rest, 1), 1); Engine.Frame(); break;
			case "type": Engine.Type(rest); break;
			case "wait":
				for (int frames = (int)Math.Round(Number(rest, 0) / Time.fixedDeltaTime); frames > 0 && !Engine.QuitRequested; frames--)
					Engine.Frame();
				break;
			case "show":
				foreach (GUIControl control in GUI.Controls) output.WriteLine("  " + control);
				break;
			case "quit": return false;
			case "": break;
			default: output.WriteLine("unknown command: " + words[0]); break;
		}
		return !Engine.QuitRequested;
	}

	static float Number(string text, int index)
	{
		return float.Parse(text.Split(' ', StringSplitOptions.RemoveEmptyEntries)[index], CultureInfo.InvariantCulture);
	}
}
