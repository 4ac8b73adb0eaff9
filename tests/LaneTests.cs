/*
 * Plays the lane scenes through Play as a user would: each test writes profiles into a fresh save
 * with Play.Profiles, waits past the logo, clicks controls by label and throws until Play.Ready
 * reports false, which happens once a dialog holds the lane, so "while (p.Ready()) p.Throw();"
 * plays a game to its end. Results are read from GUI labels, the engine's output log and the
 * tab-separated lines of bowling.sav. PlayTests reads transforms of named objects to check single
 * throws, the score sheet, bonus items, the pause menu and scenery.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The jobs of scenes 1-3, the lanes, driven as a user would.</summary>
public class LaneTests
{
	[Fact]
	public void SinglePlayerWinsTheGoalUnlocksTheNextLevelAndMovesOnToAnotherScene()
	{
		using Play p = new Play(Play.Profiles(0, 1, "Alice")).Menu();
		// With a scene unlock of 1, the left arrow reaches an entry shown with Lock, and OK there
		// must leave scene 3 unloaded.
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
		// The last two fields match ballUnlock and sceneUnlock as Play.Profiles set them, here 0
		// and 1, so the win raised the first to 1; the two-field line holds the game's total of
		// 300.
		Assert.Contains("Alice\t3\t10\t1\t1", File.ReadAllLines("bowling.sav"));
		Assert.Contains("Alice\t300", File.ReadAllLines("bowling.sav"));
		// Two steps right reach a choice that Continue refuses; one step back left gives scene 2,
		// whose lane shows 80 shortly after loading.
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
		// Try Again restarts in the same lane: the dialog closes, the static total is back at 0
		// and a throw is offered again.
		p.Click("Try Again");
		Assert.False(p.Shows("singleplayer_dialog"));
		Assert.Equal(0, LevelScore.totalScore);
		Assert.True(p.Ready());
	}

	[Fact]
	public void VersusComputerPlaysBestOfThreeAndAMatchWinOpensTheNextSceneAndOpponent()
	{
		using Play p = new Play(Play.Profiles(0, 0, "Alice")).Menu();
		// Set after Menu so the computer's random choices in this match repeat from a known seed,
		// not the one Play's constructor set.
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
		// Plays at most three games and stops as soon as the profile's scene unlock reaches 1;
		// with seed 2 that takes two games.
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
			// A digit is added only when whosPlaying changes, so "01" ten times means the turn
			// passed after every one of the ten frames.
			if (!turns.EndsWith(Level.whosPlaying.ToString())) turns += Level.whosPlaying;
			// Alice aims with one sweep frame and Bob with none, and the test expects Alice's
			// total to be the higher one.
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

public class PlayTests
{
	/// <summary>
	/// GameObject.Find returns null for a missing name, so reading transform throws and fails the
	/// test at that point.
	/// </summary>
	static Transform Find(string name) { return GameObject.Find(name).transform; }

	static string[] Marks()
	{
		// The score-sheet marks are the boxes at y 16 with height 10; a null text reads as "" so
		// the empty cell after a strike keeps its place.
		return GUI.Controls.Where(c => c.kind == "Box" && c.rect.y == 16 && c.rect.height == 10).Select(c => c.text ?? "").ToArray();
	}

	[Fact]
	public void AThrowMovesAimsPowersRollsFollowsAndKnocksPinsOrFallsInTheGutter()
	{
		using Play p = new Play(Play.Profiles(0, 0, "Alice")).Menu().Single(false);
		Assert.True(p.Ready());
		p.Do("move 600 300");
		p.Wait(0.5);
		p.Do("move 400 300");
		Assert.Equal(1, Find("BowlingBall").position.x, 1);
		p.Do("click 400 300");
		p.Wait(0.5);
		Assert.True(Find("Arrow").forward.x > 0);
		// A right click cancels the aim: the start image returns and the arrow sits at y -10.
		p.Do("rclick 400 300");
		p.Wait(0.02);
		Assert.True(p.Shows("imageLeft"));
		Assert.Equal(-10, Find("Arrow").position.y);
		p.Do("move 200 300");
		p.Wait(0.5);
		p.Do("move 400 300");
		// The second click starts the power sweep; at 0.3 s the empty power image shows, and a
		// third click at 0.7 s throws.
		p.Do("click 400 300");
		p.Do("click 400 300");
		p.Wait(0.3);
		Assert.True(p.Shows("imagePowerEmpty"));
		p.Wait(0.4);
		p.Do("click 400 300");
		Assert.Contains("sound shootBall", p.Output.ToString());
		p.Wait(2);
		// Two seconds after the throw the ball is between z 0 and 40, with the camera trailing it
		// by 8 units.
		Assert.InRange(Find("BowlingBall").position.z, 0, 40);
		Assert.Equal(Find("BowlingBall").position.z - 8, Find("Main Camera").position.z, 1);
		p.Wait(8);
		Assert.InRange(Level.scoreArray[0], 1, 10);
		Assert.True(p.Ready());
		// Shifting right for 1.5 s and sweeping 74 frames sends the ball off the lane, below y 0,
		// as a gutter ball.
		p.Do("move 600 300");
		p.Wait(1.5);
		p.Do("move 400 300");
		p.Throw(74);
		p.Wait(3);
		Assert.True(Find("BowlingBall").position.y < 0);
		int first = Level.scoreArray[0];
		p.Wait(8);
		Assert.Equal(first, Level.scoreArray[0]);
		Assert.Equal("0", Marks()[1]);
	}

	[Fact]
	public void ScoringCountsStrikesSparesAndTheTenthFrameOnTheSheet()
	{
		using Play p = new Play(Play.Profiles(0, 0, "Alice")).Menu().Single(false);
		Assert.True(p.Ready());
		// With Play's seed 1, a throw with no aim sweep knocks 7 pins.
		p.Throw(0);
		Assert.True(p.Ready());
		Assert.Equal(new[] { "7" }, Marks());
		// Moving left and aiming 6 frames picks up the spare, shown as "/" with the first special
		// effect.
		p.Do("move 200 300");
		p.Wait(1.2);
		p.Do("move 400 300");
		p.Throw(6);
		p.Wait(5);
		Assert.True(p.Shows("specialEffect[0]"));
		Assert.True(p.Ready());
		Assert.Equal(new[] { "7", "/" }, Marks());
		p.Throw();
		p.Wait(5);
		Assert.True(p.Shows("specialEffect[1]"));
		Assert.True(p.Ready());
		p.Throw(0);
		Assert.True(p.Ready());
		p.Throw(0);
		while (p.Ready()) p.Throw();
		Assert.Equal(new[] { "7", "/", "X", "", "8", "0", "X", "", "X", "", "X", "", "X", "", "X", "", "X", "", "X", "X", "X" }, Marks());
		string[] frames = GUI.Controls.Where(c => c.kind == "Box" && c.rect.y == 28).Select(c => c.text).ToArray();
		// Frame totals: 7/ plus the next strike gives 20, a strike followed by 8 and 0 gives 18,
		// the open 8 stays 8, and each strike followed by two more gives 30; 20+18+8+7×30 = 256.
		Assert.Equal(new[] { "20", "18", "8", "30", "30", "30", "30", "30", "30", "30" }, frames);
		Assert.True(p.Shows("256"));
	}

	[Fact]
	public void BonusItemsArePickedUpChosenFromThePanelAppliedAndUndoneAfterTheFrame()
	{
		using Play p = new Play(Play.Profiles(0, 0, "Alice")).Menu().Single();
		bool spawned = false;
		// Throws whenever offered until the bonus panel's choice button appears, noting whether a
		// bonus object was spawned on the way.
		while (!GUI.Controls.Any(c => c.kind == "Button" && c.background == "laternormal"))
		{
			spawned |= Engine.Objects.Any(o => o.name == "Bonus(Clone)");
			if (p.Shows("imageLeft")) p.Throw();
			p.Wait(0.5);
		}
		Assert.True(spawned);
		Assert.Contains("sound bonusClip", p.Output.ToString());
		// Under seed 1 the first item picked is good bonus 14, listed once and shown as its icon.
		Assert.Equal(new[] { 14 }, LevelBonuses.goodbonusArray.Cast<int>());
		Assert.True(p.Shows("bonusesIcons[14]"));
		p.Wait(10);
		Assert.Contains("sound shockClip", p.Output.ToString());
		p.Do("move 45 225");
		p.Wait(0.04);
		Assert.True(p.Shows(Illuminates.bonusNames[14]));
		p.Click("bonusesIcons[14]");
		Assert.Equal("bombRenderer", Find("BowlingBall").GetComponent<Renderer>().material.mainTexture.name);
		Assert.True(p.Ready());
		// The bomb throw plays its sound and spawns an explosion; after the frame the ball texture
		// is back to ballRenderer[10].
		p.Throw();
		p.Wait(5);
		Assert.Contains("sound bombAudio", p.Output.ToString());
		Assert.Contains(Engine.Objects, o => o.name == "Explosion(Clone)");
		Assert.True(p.Ready());
		Assert.Equal("ballRenderer[10]", Find("BowlingBall").GetComponent<Renderer>().material.mainTexture.name);
	}

	[Fact]
	public void ThePauseMenuStopsTimeResumesOpensOptionsAndExitsAfterTheConfirm()
	{
		using Play p = new Play(Play.Profiles(0, 0, "Alice")).Menu().Single(false);
		Assert.True(p.Ready());
		p.Throw();
		// The pause menu sets timeScale to 0, so a second of waiting leaves the ball where it was.
		p.Click("menuNormal");
		Assert.Equal(0, Time.timeScale);
		float z = Find("BowlingBall").position.z;
		p.Wait(1);
		Assert.Equal(z, Find("BowlingBall").position.z);
		p.Click("Resume");
		Assert.Equal(1, Time.timeScale);
		p.Wait(0.5);
		Assert.True(Find("BowlingBall").position.z > z);
		p.Click("menuNormal");
		p.Click("Option");
		Assert.True(p.Shows("option_dialog"));
		p.Click("OK");
		// Exit asks first; Cancel closes the confirm, and OK returns to scene 0 with the time
		// scale back at 1.
		p.Click("Exit");
		p.Click("Cancel");
		Assert.False(p.Shows("areyousure_dialog"));
		p.Click("Exit");
		p.Click("OK");
		Assert.EndsWith("scene 0", p.Output.ToString().Trim());
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void SceneryMovesAndTheAmbientSoundFitsTheScene()
	{
		using Play p = new Play(Play.Profiles(0, 2, "Alice")).Menu();
		p.Click("singlePlayerNormal");
		p.Click("OK");
		Assert.Contains("sound dogClip", p.Output.ToString());
		Assert.True(Find("Birds").GetComponent<Animation>().isPlaying);
		float balloon = Find("FireBalloon").position.x;
		// The balloon drifts 40 units along x in 8 seconds.
		p.Wait(8);
		Assert.Equal(balloon + 40, Find("FireBalloon").position.x, 0);
		p.Click("menuNormal");
		p.Click("Exit");
		p.Click("OK");
		p.Click("singlePlayerNormal");
		// One step right gives the boat scene; a gutter throw there moves the boat, plays water
		// and spawns a spark.
		p.Click("arrow_right");
		p.Click("OK");
		Assert.Contains("sound birdClips[", p.Output.ToString());
		float boat = Find("Boat").position.x;
		Assert.True(p.Ready());
		p.Do("move 600 300");
		p.Wait(1.5);
		p.Do("move 400 300");
		p.Throw(74);
		p.Wait(3);
		Assert.True(Find("Boat").position.x < boat);
		Assert.Contains("sound Water.clip", p.Output.ToString());
		Assert.Contains(Engine.Objects, o => o.name == "Spark(Clone)");
		p.Click("menuNormal");
		p.Click("Exit");
		p.Click("OK");
		p.Click("singlePlayerNormal");
		// One step left gives the space scene; after 31 s the galaxy has turned and the ship is
		// past x -150.
		p.Click("arrow_left");
		p.Click("OK");
		Assert.Contains("sound spaceClip", p.Output.ToString());
		Quaternion galaxy = Find("Galaxy").rotation;
		p.Wait(31);
		Assert.NotEqual(galaxy, Find("Galaxy").rotation);
		Assert.True(Find("FlyShip").position.x > -150);
		Assert.True(Find("ShipCamera").rotation.w < 0.01f);
	}
}
