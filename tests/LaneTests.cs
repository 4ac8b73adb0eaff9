using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The jobs of scenes 1-3, the lanes, driven as a user would.</summary>
public class LaneTests
{
	static Transform Ball { get { return GameObject.Find("BowlingBall").transform; } }

	static string[] Sheet(float y)
	{
		return GUI.Controls.Where(c => c.kind == "Box" && c.rect.y == y && c.rect.height == 10).Select(c => c.text ?? "").ToArray();
	}

	[Fact]
	public void SinglePlayerWinsTheGoalUnlocksTheNextLevelAndMovesOnToAnotherScene()
	{
		using Play p = new Play(Play.Profiles(0, 1, "Alice")).Menu();
		p.Click("singlePlayerNormal");
		p.Click("arrow_left");
		Assert.True(p.Shows("Lock"));
		p.Click("OK");
		Assert.DoesNotContain("scene 3", p.Output.ToString());
		p.Click("arrow_right");
		p.Click("OK");
		Assert.Contains("scene 1", p.Output.ToString());
		Assert.True(p.Shows("60"));
		while (p.Ready()) p.Throw();
		Assert.True(p.Shows("singleplayer_dialog"));
		Assert.True(p.Shows("Continue"));
		Assert.True(p.Shows("goalScorePast[0]"));
		Assert.Contains("Alice\t3\t10\t1\t1", File.ReadAllLines("bowling.sav"));
		Assert.Contains("Alice\t300", File.ReadAllLines("bowling.sav"));
		p.Click("arrow_right");
		p.Click("arrow_right");
		p.Click("Continue");
		Assert.DoesNotContain("scene 3", p.Output.ToString());
		p.Click("arrow_left");
		p.Click("Continue");
		Assert.Contains("scene 2", p.Output.ToString());
		p.Wait(0.1);
		Assert.True(p.Shows("80"));
	}

	[Fact]
	public void SinglePlayerBelowTheGoalTriesAgainInThePlace()
	{
		using Play p = new Play(Play.Profiles(9, 0, "Alice")).Menu().Single(false);
		Assert.True(p.Shows("240"));
		while (p.Ready()) p.Throw(0);
		Assert.True(p.Shows("Try Again"));
		Assert.Contains("Alice\t3\t10\t9\t0", File.ReadAllLines("bowling.sav"));
		p.Click("Try Again");
		Assert.False(p.Shows("singleplayer_dialog"));
		Assert.Equal(0, LevelScore.totalScore);
		Assert.True(p.Ready());
	}

	[Fact]
	public void VersusComputerPlaysBestOfThreeAndAMatchWinOpensTheNextSceneAndOpponent()
	{
		using Play p = new Play(Play.Profiles(0, 0, "Alice")).Menu();
		UnityEngine.Random.seed = 2;
		p.Click("vscNormal");
		Assert.True(p.Shows("Rookie"));
		p.Click("arrow_right");
		Assert.True(p.Shows("Veteran"));
		p.Click("OK");
		Assert.DoesNotContain("scene 2", p.Output.ToString());
		p.Click("arrow_left");
		p.Click("OK");
		Assert.Equal(2, Level.AILevel);
		int games = 0;
		while (!p.Shows("Try Again") && games < 3)
		{
			while (p.Ready()) p.Throw();
			Assert.True(Player2Score.totalScore > 0);
			games++;
			if (Game.players[0].sceneUnlock == 1) break;
			p.Click("Continue");
		}
		Assert.Equal(2, games);
		Assert.Contains("Alice\t3\t10\t0\t1", File.ReadAllLines("bowling.sav"));
		Assert.True(p.Shows("Veteran"));
		p.Click("Continue");
		Assert.Contains("scene 2", p.Output.ToString());
		p.Wait(0.1);
		Assert.Equal(1, Level.AILevel);
	}

	[Fact]
	public void TwoPlayersAlternateFramesAndTheWinnerGetsTheTrophy()
	{
		using Play p = new Play(Play.Profiles(0, 0, "Alice", "Bob")).Menu();
		p.Click("multiplePlayersNormal");
		Assert.True(p.Shows("Guest"));
		p.Click("arrow_down");
		Assert.True(p.Shows("Bob"));
		p.Click("OK");
		string turns = "";
		while (p.Ready())
		{
			if (!turns.EndsWith(Level.whosPlaying.ToString())) turns += Level.whosPlaying;
			p.Throw(Level.whosPlaying == 0 ? 1 : 0);
		}
		Assert.Equal(string.Concat(Enumerable.Repeat("01", 10)), turns);
		Assert.True(p.Shows("multipleplayer_dialog"));
		Assert.True(LevelScore.totalScore > Player2Score.totalScore);
		GUIControl trophy = p.Find("trophyimage");
		Assert.Equal(172, trophy.rect.x);
		string[] saved = File.ReadAllLines("bowling.sav");
		Assert.Contains("Alice\t" + LevelScore.totalScore, saved);
		Assert.Contains("Bob\t" + Player2Score.totalScore, saved);
		p.Click("Exit");
		Assert.EndsWith("scene 0", p.Output.ToString().Trim());
	}
}
