using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of the example in a fresh working directory, driven by the commands a user types.
/// The game keeps its state in statics, so runs go one at a time.
/// </summary>
public sealed class Play : IDisposable
{
	public readonly StringWriter Output = new StringWriter();
	public readonly string Folder;
	readonly string previous = Directory.GetCurrentDirectory();

	public Play(string folder = null)
	{
		Folder = folder ?? Directory.CreateTempSubdirectory("bowling").FullName;
		Directory.SetCurrentDirectory(Folder);
		Game.isStarting = true;
		UnityEngine.Random.seed = 1;
		Host.Start(Output);
	}

	public const string TimerFile = "c:\\Windows\\msTimer.mystone";

	/// <summary>A working directory whose save file holds what setup puts in Game.</summary>
	public static string Saved(Action setup)
	{
		string folder = Directory.CreateTempSubdirectory("bowling").FullName;
		string previous = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(folder);
		Game.ReadData();
		setup();
		Game.WriteData();
		Directory.SetCurrentDirectory(previous);
		return folder;
	}

	/// <summary>Profiles with level and scene unlocks, the first one current.</summary>
	public static string Profiles(int ballUnlock, int sceneUnlock, params string[] names)
	{
		return Saved(() =>
		{
			foreach (string name in names) Game.AddPlayer(name, 3, 10);
			foreach (Game.Profile profile in Game.players) { profile.ballUnlock = ballUnlock; profile.sceneUnlock = sceneUnlock; }
		});
	}

	public bool Do(string command) { return Host.Execute(command, Output); }
	public void Wait(double seconds) { Do("wait " + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

	/// <summary>The first enabled control of the last frame with this text or background.</summary>
	public GUIControl Find(string label)
	{
		return GUI.Controls.FirstOrDefault(c => !c.disabled && (c.text == label || c.background == label));
	}

	public bool Shows(string label) { return Find(label) != null; }

	public string[] Cells() { return GUI.Controls.Where(c => c.kind == "Cell").Select(c => c.text).ToArray(); }

	public GUIControl Control(string kind, int index = 0) { return GUI.Controls.Where(c => c.kind == kind && !c.disabled).ElementAt(index); }

	/// <summary>Clicks a control at a fraction of its width, as on a slider.</summary>
	public void ClickAt(GUIControl c, double across)
	{
		Do(FormattableString.Invariant($"click {c.rect.x + c.rect.width * across} {c.rect.y + c.rect.height / 2}"));
		Wait(0.02);
	}

	/// <summary>Past the logo, in the menu.</summary>
	public Play Menu()
	{
		Wait(3.1);
		return this;
	}

	/// <summary>From the menu into lane 1 in single play, with or without bonus items.</summary>
	public Play Single(bool bonuses = true)
	{
		Click("singlePlayerNormal");
		if (!bonuses) Click("arrow_left", 1);
		Click("OK");
		return this;
	}

	public void Click(string label, int index = 0)
	{
		GUIControl c = GUI.Controls.Where(x => !x.disabled && x.kind != "Box" && x.kind != "Label" && x.kind != "Group" && x.kind != "Window"
			&& (x.text == label || x.background == label)).ElementAt(index);
		Do("click " + (c.rect.x + c.rect.width / 2) + " " + (c.rect.y + c.rect.height / 2));
		Wait(0.02);
	}

	/// <summary>
	/// Sets off a throw from where the ball stands: the aim sweeps for the given frames after
	/// the first one (0.1 degree each), and 0.7 s of power sweep is full power.
	/// </summary>
	public void Throw(int aim = 1, double power = 0.7)
	{
		Do("click 400 300");
		Wait(aim * 0.02);
		Do("click 400 300");
		Wait(power);
		Do("click 400 300");
	}

	/// <summary>
	/// Waits until the ball can be thrown, passing on any bonus offered; false if a dialog or
	/// the other side's turn holds the lane for two minutes.
	/// </summary>
	public bool Ready()
	{
		Do("move 400 300");
		for (int i = 0; i < 240; i++)
		{
			if (GUI.Controls.Any(c => c.kind == "Button" && c.background == "laternormal")) Click("laternormal");
			else if (Shows("imageLeft") && !(Level.isAIUsed && Level.whosPlaying == 1)) return true;
			else Wait(0.5);
		}
		return false;
	}

	public void Dispose() { Directory.SetCurrentDirectory(previous); }
}
