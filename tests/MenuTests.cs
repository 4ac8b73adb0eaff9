/*
 * Drives the menu scene through Play from a fresh start: the logo, the time allowance kept in
 * Play.TimerFile, new and selected profiles, options, help, the top-ten list and exit. Checks read
 * GUI labels, the engine's output log or lines of bowling.sav, whose first line holds the index of
 * the current profile, "6" when the seventh profile, G, is chosen.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The jobs of scene 0, the menu, driven as a user would.</summary>
public class MenuTests
{
	[Fact]
	public void StartShowsTheLogoThenTheMenuReadsTheSaveAndStartsTheAllowance()
	{
		using Play p = new Play(Play.Profiles(0, 0, "Alice"));
		// The logo stays just under 3 s, which is why Play.Menu waits 3.1 s.
		p.Wait(2.9);
		Assert.True(p.Shows("logo"));
		Assert.False(p.Shows("singlePlayerNormal"));
		p.Wait(0.2);
		Assert.False(p.Shows("logo"));
		Assert.True(p.Shows("Welcome back ,  Alice"));
		// The allowance starts at 3600 s, and a minute later the file holds about 60 s less.
		Assert.Equal(3600, double.Parse(File.ReadAllText(Play.TimerFile)));
		p.Wait(61);
		Assert.InRange(double.Parse(File.ReadAllText(Play.TimerFile)), 3535, 3545);
	}

	[Fact]
	public void WhenTheAllowanceRunsOutTheTimeIsSavedTheVendorPageOpensAndTheGameQuits()
	{
		using Play p = new Play();
		// Nothing quits at 3590 s; by 3601 s the vendor page has opened, quitting is the last log
		// line and the stored time is at or below 0.
		p.Wait(3590);
		Assert.DoesNotContain("quit", p.Output.ToString());
		p.Wait(11);
		Assert.Contains("open www.game-vendor.example/", p.Output.ToString());
		Assert.EndsWith("quit", p.Output.ToString().Trim());
		Assert.True(double.Parse(File.ReadAllText(Play.TimerFile)) <= 0);
		using Play again = new Play(p.Folder);
		// A new run finds the spent allowance and quits within a tenth of a second.
		again.Wait(0.1);
		Assert.Contains("quit", again.Output.ToString());
	}

	[Fact]
	public void ANewProfileNeedsANameAndAnOpenBallAndAFreeName()
	{
		using Play p = new Play().Menu();
		p.Click("singlePlayerNormal");
		p.Click("OK");
		Assert.True(p.Shows("newplayer_dialog"));
		p.Click("textarea");
		// The name is cut to 11 characters, "Alexander t", as the save line shows.
		p.Do("type Alexander the Great");
		// Ball 9 is locked, so OK keeps the dialog open.
		p.Click("arrow_down");
		Assert.True(p.Shows("ballimages[9]"));
		Assert.True(p.Shows("Lock"));
		p.Click("OK");
		Assert.True(p.Shows("newplayer_dialog"));
		p.Click("arrow_up");
		p.Click("arrow_up");
		p.Click("arrow_up", 1);
		p.Click("OK");
		Assert.True(p.Shows("singleplayer_dialog"));
		Assert.Contains("Alexander t\t5\t11\t0\t0", File.ReadAllLines("bowling.sav"));
		p.Click("Back");
		p.Click("playerSelectNormal");
		p.Click("New");
		p.Click("textarea");
		p.Do("type Alexander t");
		p.Click("OK");
		// The truncated name cannot be used again, and no second profile is added.
		Assert.True(p.Shows("namealreadyexist_dialog"));
		Assert.Single(Game.players);
	}

	[Fact]
	public void PlayerSelectChoosesScrollsCustomizesAndDeletes()
	{
		using Play p = new Play(Play.Profiles(0, 0, "A", "B", "C", "D", "E", "F", "G")).Menu();
		p.Click("playerSelectNormal");
		// The list shows six rows; one step down scrolls by one to reveal G.
		Assert.Equal(new[] { "A", "B", "C", "D", "E", "F" }, p.Cells());
		p.Click("arrow_down");
		Assert.Equal(new[] { "B", "C", "D", "E", "F", "G" }, p.Cells());
		p.Click("G");
		p.Click("Customize");
		p.Click("arrow_down");
		p.Click("OK");
		Assert.True(p.Shows("customize_dialog"));
		p.Click("arrow_up");
		p.Click("arrow_up");
		p.Click("arrow_down", 1);
		p.Click("OK");
		p.Click("OK");
		Assert.True(p.Shows("Welcome back ,  G"));
		string[] saved = File.ReadAllLines("bowling.sav");
		// The first line holds G's index, 6, and the customized fields are saved as 4 and 11.
		Assert.Equal("6", saved[0]);
		Assert.Contains("G\t4\t11\t0\t0", saved);
		p.Click("playerSelectNormal");
		p.Click("Delete");
		Assert.True(p.Shows("areyousure_dialog"));
		p.Click("OK");
		p.Click("OK");
		Assert.True(p.Shows("Welcome back ,  A"));
		Assert.DoesNotContain(File.ReadAllLines("bowling.sav"), line => line.StartsWith("G\t"));
		Assert.Equal("6", File.ReadAllLines("bowling.sav")[4]);
		using Play one = new Play(Play.Profiles(0, 0, "A")).Menu();
		one.Click("playerSelectNormal");
		GUIControl row = one.Control("Cell");
		one.Do("click " + (row.rect.x + 10) + " " + (row.rect.y + 62));
		one.Click("OK");
		Assert.True(one.Shows("Welcome back ,  A"));
		one.Click("playerSelectNormal");
		// Once the only profile is deleted, Delete no longer opens a confirm.
		one.Click("Delete");
		one.Click("OK");
		one.Click("Delete");
		Assert.False(one.Shows("areyousure_dialog"));
	}

	[Fact]
	public void OptionsOkSavesAndCancelRestoresInTheMenuAndInALane()
	{
		using Play p = new Play(Play.Profiles(0, 0, "Alice")).Menu();
		p.Click("optionNormal");
		// Slider 0 at a quarter and slider 1 at half are saved in the fourth and third lines
		// respectively.
		p.ClickAt(p.Control("Slider", 0), 0.25);
		p.ClickAt(p.Control("Slider", 1), 0.5);
		p.Click("arrow_right");
		p.Click("toggleoff");
		Assert.True(p.Shows("Beautiful"));
		p.Click("OK");
		Assert.True(Screen.fullScreen);
		string[] saved = File.ReadAllLines("bowling.sav");
		Assert.InRange(float.Parse(saved[2]), 0.49f, 0.51f);
		Assert.InRange(float.Parse(saved[3]), 0.24f, 0.26f);
		p.Single();
		p.Click("menuNormal");
		p.Click("Option");
		// Inside a lane, slider 1 changes Game.soundVolume at once; Cancel restores the saved 0.5
		// and the quality stays Beautiful.
		p.ClickAt(p.Control("Slider", 1), 0.99);
		p.Click("arrow_left");
		Assert.InRange(Game.soundVolume, 0.95f, 1);
		p.Click("Cancel");
		Assert.InRange(Game.soundVolume, 0.49f, 0.51f);
		Assert.Equal(QualityLevel.Beautiful, QualitySettings.currentLevel);
	}

	[Fact]
	public void HelpHasTwoPagesAndABonusIconShowsItsDescription()
	{
		using Play p = new Play().Menu();
		p.Click("helpNormal");
		Assert.True(p.Shows("help1_dialog"));
		Assert.False(p.Shows("singlePlayerNormal"));
		p.Click("Next");
		Assert.True(p.Shows(Illuminates.bonusIlluminates[15]));
		p.Click("bonusimages[13]");
		Assert.True(p.Shows(Illuminates.bonusIlluminates[13]));
		p.Click("Previous");
		Assert.True(p.Shows("help1_dialog"));
		p.Click("OK");
		Assert.True(p.Shows("singlePlayerNormal"));
	}

	[Fact]
	public void TopTenShowsTheTenBestSums()
	{
		string folder = Play.Saved(() =>
		{
			// Writes ten records falling from 300 by 20 into a fresh save.
			for (int i = 0; i < 10; i++) Game.top10[i] = new Game.Record { Name = "P" + i, totalScore = 300 - i * 20 };
		});
		using Play p = new Play(folder).Menu();
		p.Click("top10Normal");
		Assert.True(p.Shows("top10_dialog"));
		string[] cells = p.Cells();
		// The cells come column by column: ten names, then their ten sums.
		Assert.Equal(Enumerable.Range(0, 10).Select(i => "P" + i), cells.Take(10));
		Assert.Equal(Enumerable.Range(0, 10).Select(i => (300 - i * 20).ToString()), cells.Skip(10));
		p.Click("OK");
		Assert.False(p.Shows("top10_dialog"));
	}

	[Fact]
	public void ExitQuitsAfterTheConfirm()
	{
		using Play p = new Play().Menu();
		p.Click("exitNormal");
		p.Click("Cancel");
		Assert.False(p.Shows("areyousure_dialog"));
		p.Click("exitNormal");
		Assert.True(p.Shows("areyousure_dialog"));
		p.Click("OK");
		// After the confirm the engine flags the quit and refuses further commands.
		Assert.True(Engine.QuitRequested);
		Assert.False(p.Do("wait 1"));
	}
}
