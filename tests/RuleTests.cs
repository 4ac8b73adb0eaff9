/*
 * Checks the rules beneath the lane by calling its scripts directly rather than clicking. Lane
 * resets the engine in a fresh directory, fills the Game statics for single or versus play, loads
 * scene 1 through Scenes.Build and runs one frame; each test then takes a component from the Level
 * object or the ball. Bowl feeds rolls to a record callback frame by frame, keeping a strike array
 * the way Level does, and Marks runs a frame first so GUI.Controls shows the current sheet.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on, through the scripts in a lane the example builds.</summary>
public class RuleTests
{
	/// <summary>Lane 1 after its first frame, for one player or against the computer.</summary>
	static GameObject Lane(bool single = true, int aiLevel = 2)
	{
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory("bowling").FullName);
		Engine.Reset();
		Illuminates.Init();
		(Game.isSingle, Game.isAIUsed, Game.useBonus, Game.singleLevel) = (single, !single, false, 0);
		(Game.AILevel, Game.player1Ball, Game.player2Ball, Game.player2Photo) = (aiLevel, 10, 11, aiLevel);
		// LoadLevel builds through this hook, and one Frame lets the scene come up before
		// GameObject.Find looks for "Level".
		Engine.BuildScene = Scenes.Build;
		Engine.LoadLevel(1);
		Engine.Frame();
		return GameObject.Find("Level");
	}

	static string[] Marks()
	{
		Engine.Frame();
		return GUI.Controls.Where(c => c.kind == "Box" && c.rect.y == 16 && c.rect.height == 10).Select(c => c.text ?? "").ToArray();
	}

	/// <summary>Hands on rolls as Level does: a cleared rack in frames 1-9 is marked 2 after a strike, 1 after a spare.</summary>
	static void Bowl(System.Action<int> record, System.Action<int> frame, int[] marks, params int[][] frames)
	{
		for (int f = 0; f < frames.Length; f++)
		{
			frame(f);
			int down = 0;
			for (int b = 0; b < frames[f].Length; b++)
			{
				record(frames[f][b]);
				down += frames[f][b];
				// Only frames 1-9 are marked here; the tenth frame's extra balls are left to the
				// scoring script.
				if (f < 9 && down == 10) marks[f] = b == 0 ? 2 : 1;
			}
		}
	}

	static int[][] Open(int frames) { return Enumerable.Repeat(new[] { 0, 0 }, frames).ToArray(); }

	[Fact]
	public void StrikesTakeTheNextTwoBallsSparesTheNextOneAndTheSheetMarksThem()
	{
		LevelScore score = Lane().GetComponent<LevelScore>();
		// Traced: X,X,7 = 27; X,7,3 = 20; 7/ then 4 = 14; 4+2 = 6; 0/ then 5 = 15; 5; total 87.
		Bowl(score.RecordScore, score.GameIndex, Level.strikeArray, new[] { 10 }, new[] { 10 }, new[] { 7, 3 }, new[] { 4, 2 }, new[] { 0, 10 }, new[] { 5, 0 });
		Assert.Equal(new[] { 27, 20, 14, 6, 15, 5 }, Level.scoreArray.Take(6));
		Assert.Equal(87, LevelScore.totalScore);
		Assert.Equal(new[] { "X", "", "X", "", "7", "/", "4", "2", "0", "/", "5", "0" }, Marks());
	}

	[Fact]
	public void TheTenthFrameCountsItsExtraBallsAndMarksEachStrikeAndSpare()
	{
		LevelScore score = Lane().GetComponent<LevelScore>();
		// Tenth frame X,7,3 counts 20, with a mark for each ball.
		Bowl(score.RecordScore, score.GameIndex, Level.strikeArray, Open(9).Append(new[] { 10, 7, 3 }).ToArray());
		Assert.Equal(20, Level.scoreArray[9]);
		Assert.Equal(new[] { "X", "7", "/" }, Marks().Skip(18));
		// Besides score.Reset, the tenth frame's cell is zeroed by hand before the second game.
		score.Reset();
		Level.scoreArray[9] = 0;
		Bowl(score.RecordScore, score.GameIndex, Level.strikeArray, Open(9).Append(new[] { 6, 4, 10 }).ToArray());
		Assert.Equal(new[] { "6", "/", "X" }, Marks().Skip(18));
	}

	[Fact]
	public void TheSecondPlayersSheetFollowsTheSameRules()
	{
		Player2Score score = Lane(false).GetComponent<Player2Score>();
		// Frames 8-10: X then 3,7 gives 20; 3/ then X gives 20; three strikes give 30; total 70.
		Bowl(score.RecordScore2, score.GameIndex, Level.strike2Array, Open(7).Concat(new[] { new[] { 10 }, new[] { 3, 7 }, new[] { 10, 10, 10 } }).ToArray());
		Assert.Equal(new[] { 20, 20, 30 }, Level.score2Array.Skip(7));
		Assert.Equal(70, Player2Score.totalScore);
		Assert.Equal(new[] { "X", "", "3", "/", "X", "X", "X" }, Marks().Skip(14).Take(7));
	}

	[Fact]
	public void TheComputerTargetsThePinWithTheMostStandingBehindIt()
	{
		AIScript ai = Lane(false).GetComponent<AIScript>();
		// With no pin marked the target is pin 0; marking 0 and 1 moves it to 2, whose node is 6;
		// with the first nine marked the computer stands at the tenth pin's x.
		Assert.Equal(0, ai.SearchTarget());
		Level.boolArray[0] = Level.boolArray[1] = true;
		Assert.Equal(2, ai.SearchTarget());
		Assert.Equal(6, ai.SearchNode(2));
		for (int i = 0; i < 9; i++) Level.boolArray[i] = true;
		Assert.Equal(Level.vec3Array[9].x, ai.AIPosition());
	}

	[Fact]
	public void TheComputerStandsOffCentreAimsBackAtTheTargetAndKeepsToTheLimits()
	{
		AIScript ai = Lane(false, 0).GetComponent<AIScript>();
		// At AI level 0, twenty draws all stand between 0.2 and 2 from the centre, and an obstacle
		// narrows this to within 0.2.
		for (int i = 0; i < 20; i++)
			Assert.InRange(System.Math.Abs(ai.AIPosition()), 0.2f, 2f);
		ai.ObstacleUsed();
		Assert.InRange(ai.AIPosition(), -0.2f, 0.2f);
		ai.ObstacleUnused();
		ai.AssistantlineUsed();
		ai.BonusesGenerated(1, 1, 0, 0);
		Vector3 pin = Level.vec3Array[0];
		// With the assistant line on, the computer stands 2 right of the pin and aims back from z
		// -56, giving a negative angle.
		float position = ai.SetDirection(pin);
		Assert.Equal(pin.x + 2, position, 3);
		float expected = Vector3.Angle(Vector3.forward, pin - new Vector3(position, pin.y, -56));
		Assert.Equal(-expected, ai.AIAngle(0.5f), 3);
		// A large negative bonus value moves the position to -2.45; a far target caps the angle at
		// 7.5, and power 1 gives 5.
		ai.BonusesGenerated(1, -20, 0, 0);
		Assert.Equal(-2.45f, ai.SetDirection(pin));
		ai.SetDirection(new Vector3(20, pin.y, pin.z));
		Assert.Equal(7.5f, ai.AIAngle(0.5f));
		Assert.Equal(5f, ai.AIPower(1));
	}

	[Fact]
	public void TheComputerAnswersTheOpponentsBadBonusWithItsCounter()
	{
		Player2Bonuses bonuses = Lane(false).GetComponent<Player2Bonuses>();
		// Holding good bonuses 6 and 2, the computer answers bad bonus 3 with 1, but picks 6 once
		// four pins are marked.
		Assert.True(bonuses.AddBonus(6));
		Assert.True(bonuses.AddBonus(2));
		bonuses.UseBadBonus(3);
		Assert.Equal(1, bonuses.AIChooseGoodBonus());
		for (int i = 0; i < 4; i++) Level.boolArray[i] = true;
		Assert.Equal(6, bonuses.AIChooseGoodBonus());
	}

	[Fact]
	public void BonusListsHoldFiveGoodAndFiveBadAndTheSecondPlayersGoToTheirOwn()
	{
		LevelBonuses bonuses = Lane().GetComponent<LevelBonuses>();
		// Five even ids fill the good list and a sixth is refused, while 1 goes to the bad list.
		for (int i = 0; i < 5; i++) Assert.True(bonuses.AddBonus(2 * i));
		Assert.False(bonuses.AddBonus(10));
		Assert.True(bonuses.AddBonus(1));
		Assert.Equal((5, 1), (LevelBonuses.goodbonusArray.length, LevelBonuses.badbonusArray.length));
		bonuses = Lane(false).GetComponent<LevelBonuses>();
		// On player 2's turn in versus play, bad bonus 3 goes to Player2Bonuses' list; four more
		// fill it to five and a sixth is refused.
		Level.whosPlaying = 1;
		Assert.True(bonuses.AddBonus(3));
		Assert.Equal((0, 1), (LevelBonuses.badbonusArray.length, Player2Bonuses.badbonusArray.length));
		for (int i = 0; i < 4; i++) Assert.True(bonuses.AddBonus(5));
		Assert.False(bonuses.AddBonus(7));
	}

	[Fact]
	public void ABadBonusHindersTheOpponentTellsTheComputerAndIsUndoneAfterTheFrame()
	{
		GameObject level = Lane(false);
		BallControler controler = GameObject.Find("BowlingBall").GetComponent<BallControler>();
		Player2Bonuses computer = level.GetComponent<Player2Bonuses>();
		computer.AddBonus(2);
		computer.AddBonus(6);
		// Bad bonus 7 doubles the ball's aim factor; UndoBonus brings it back to 1.
		level.GetComponent<LevelBonuses>().UseBonus(7);
		Assert.Equal(2, controler.dirFactor);
		Assert.Equal(1, computer.AIChooseGoodBonus());
		level.SendMessage("UndoBonus", null, SendMessageOptions.DontRequireReceiver);
		Assert.Equal(1, controler.dirFactor);
	}

	[Fact]
	public void PinsGrowAndShrinkOneStepAtATimeAndChangeWeightThroughFour()
	{
		Lane();
		Bottle pin = Level.bottleArray[0].GetComponent<Bottle>();
		Rigidbody body = pin.GetComponent<Rigidbody>();
		// Growing takes one step to 2 (scale 67, y 1.287) and stops there; shrinking steps to 1,
		// then 0 (scale 27, y 0.52), and stops.
		Assert.Equal(2, pin.SetBigBottle());
		Assert.Equal((67f, 1.287f), (pin.transform.localScale.x, pin.transform.position.y));
		Assert.Equal(2, pin.SetBigBottle());
		Assert.Equal(1, pin.SetSmallBottle());
		Assert.Equal(0, pin.SetSmallBottle());
		Assert.Equal((27f, 0.52f), (pin.transform.localScale.x, pin.transform.position.y));
		Assert.Equal(0, pin.SetSmallBottle());
		pin.transform.position = new Vector3(0, -1, 0);
		pin.SetBigBottle();
		Assert.Equal(-10, pin.transform.position.y);
		// Mass moves in steps: two heavies give 10, three lights give 1, and one heavy from there
		// gives 4.
		pin.SetHeavyBottle();
		pin.SetHeavyBottle();
		Assert.Equal(10, body.mass);
		pin.SetLightBottle();
		pin.SetLightBottle();
		pin.SetLightBottle();
		Assert.Equal(1, body.mass);
		pin.SetHeavyBottle();
		Assert.Equal(4, body.mass);
	}

	[Fact]
	public void TheBallGrowsAndShrinksStepByStepWithinThreeSizesAndEmeryIsUndone()
	{
		Lane();
		Ball ball = GameObject.Find("BowlingBall").GetComponent<Ball>();
		// Growing adds one scale unit per frame, 60 to 61 after one frame, and stops at 80 within
		// 25 more, where the radius is 80 × 0.0093.
		ball.SetBigBall();
		Engine.Frame();
		Assert.Equal(61, ball.transform.localScale.x);
		for (int i = 0; i < 25; i++) Engine.Frame();
		Assert.Equal(80, ball.transform.localScale.x);
		Assert.Equal(80 * 0.0093f, ball.Radius(), 4);
		ball.SetBigBall();
		ball.SetSmallBall();
		ball.SetSmallBall();
		for (int i = 0; i < 45; i++) Engine.Frame();
		Assert.Equal(40, ball.transform.localScale.x);
		ball.SetSmallBallImmediately();
		Assert.Equal(40, ball.transform.localScale.x);
		// Rubbing takes 10 off, to 50, and BallReset returns to 60; after rubbing and then
		// shrinking, reset leaves 40.
		ball.SetBigBallImmediately();
		ball.RubSmall();
		Assert.Equal(50, ball.transform.localScale.x);
		ball.BallReset();
		Assert.Equal(60, ball.transform.localScale.x);
		ball.RubSmall();
		ball.SetSmallBall();
		for (int i = 0; i < 15; i++) Engine.Frame();
		ball.BallReset();
		Assert.Equal(40, ball.transform.localScale.x);
	}

	[Fact]
	public void TheAimSweepsToSevenAndAHalfDegreesAndBackAndFactorsStayWithinHalfAndDouble()
	{
		Lane();
		GameObject ball = GameObject.Find("BowlingBall");
		BallControler controler = ball.GetComponent<BallControler>();
		Transform arrow = GameObject.Find("Arrow").transform;
		// At 0.1 degree per frame the sweep reaches 7.5° right in 75 frames and the opposite 7.5°
		// after 152 more.
		controler.AdjustDirection();
		for (int i = 0; i < 75; i++) Engine.Frame();
		Assert.InRange(Vector3.Angle(Vector3.forward, arrow.forward), 7.4f, 7.61f);
		Assert.True(arrow.forward.x > 0);
		for (int i = 0; i < 152; i++) Engine.Frame();
		Assert.InRange(Vector3.Angle(Vector3.forward, arrow.forward), 7.4f, 7.61f);
		Assert.True(arrow.forward.x < 0);
		// Both factors stop at 2 going up and at 0.5 going down from 1.
		controler.AccDirFactor();
		controler.AccDirFactor();
		Assert.Equal(2, controler.dirFactor);
		controler.DecDirFactor();
		controler.DecDirFactor();
		controler.DecDirFactor();
		Assert.Equal(0.5f, controler.dirFactor);
		controler.AccPowFactor();
		controler.AccPowFactor();
		Assert.Equal(2, controler.powFactor);
		controler.DecPowFactor();
		controler.DecPowFactor();
		controler.DecPowFactor();
		Assert.Equal(0.5f, controler.powFactor);
	}

	[Fact]
	public void PowerAboveFiveThrowsAsFiveAndClicksOnTheCornerButtonDoNotThrow()
	{
		Lane();
		GameObject ball = GameObject.Find("BowlingBall");
		BallControler controler = ball.GetComponent<BallControler>();
		controler.AdjustDirection();
		controler.AdjustPower();
		// After 36 power frames, a click at the lower-left corner neither throws nor pauses; a
		// click in the lane throws at about 28.5.
		for (int i = 0; i < 36; i++) Engine.Frame();
		Engine.Click(10, 570, 0);
		Engine.Frame();
		Assert.Equal(Vector3.zero, ball.GetComponent<Rigidbody>().velocity);
		Assert.Equal(1, Time.timeScale);
		Engine.Click(400, 300, 0);
		Engine.Frame();
		Assert.Equal(28.5f, ball.GetComponent<Rigidbody>().velocity.magnitude, 1);
	}

	[Fact]
	public void TheTimerReadsTheTimeLeftAndStartsAnHourWithoutItsFile()
	{
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory("bowling").FullName);
		Engine.Reset();
		new GameObject("Timer").AddComponent<Timer>();
		// With no timer file, one 0.02 s frame leaves 3600 - 0.02 and writes "3600"; a file
		// holding 12.5 is read instead.
		Engine.Frame();
		Assert.Equal(3600 - 0.02, Timer.gameTime, 3);
		Assert.Equal("3600", File.ReadAllText(Play.TimerFile).Trim());
		File.WriteAllText(Play.TimerFile, "12.5\n");
		Engine.Reset();
		new GameObject("Timer").AddComponent<Timer>();
		Engine.Frame();
		Assert.Equal(12.5 - 0.02, Timer.gameTime, 3);
	}
}
