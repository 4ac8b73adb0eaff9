/*
 * Each test that touches Game first moves the process into a new temporary folder, so ReadData
 * finds no save file from an earlier test. Game's members are static, so every test rebuilds the
 * state it checks with ReadData and AddPlayer before asserting. The tests cover a save and load
 * round trip, the empty defaults, how one DoExchange raises a profile's unlock levels and fills
 * the ten-row table, and the lengths and ranges of the Illuminates tables.
 */
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The saved data and the tables the scripts index.</summary>
public class GameTests
{
	static void InFreshFolder()
	{
		// The current directory is process-wide, and the new subdirectory is not removed
		// afterwards.
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory("bowling").FullName);
	}

	[Fact]
	public void SaveAndLoadKeepProfilesSelectionVolumesAndTopTen()
	{
		InFreshFolder();
		Game.ReadData();
		Game.AddPlayer("Alice", 4, 12);
		Game.players[0].ballUnlock = 3;
		Game.players[0].sceneUnlock = 2;
		Game.currentPlayer = 0;
		Game.startPlayerIndex = 1;
		Game.soundVolume = 0.25f;
		Game.musicVolume = 0.75f;
		Game.top10[0] = new Game.Record { Name = "Alice", totalScore = 123 };
		// The values are checked only after WriteData and a second ReadData, so each one must
		// survive the save file, not just stay in memory.
		Game.WriteData();
		Game.ReadData();
		Game.Profile alice = Game.players[0];
		Assert.Equal(("Alice", 4, 12, 3, 2), (alice.Name, alice.Photo, alice.Ball, alice.ballUnlock, alice.sceneUnlock));
		Assert.Equal((0, 1, 0.25f, 0.75f), (Game.currentPlayer, Game.startPlayerIndex, Game.soundVolume, Game.musicVolume));
		Assert.Equal(("Alice", 123), (Game.top10[0].Name, Game.top10[0].totalScore));
	}

	[Fact]
	public void WithoutASaveFileThereAreNoProfilesFullVolumesAndTenEmptyRows()
	{
		InFreshFolder();
		// A profile added before ReadData must be gone afterwards: with no save file, ReadData
		// replaces the list rather than adding to it.
		Game.AddPlayer("Left over", 3, 10);
		Game.ReadData();
		Assert.Empty(Game.players);
		Assert.Equal((1f, 1f), (Game.soundVolume, Game.musicVolume));
		Assert.Equal(10, Game.top10.Length);
		Assert.All(Game.top10, r => Assert.Equal(("", 0), (r.Name, r.totalScore)));
	}

	[Fact]
	public void AddPlayerAppendsToTheListTheMenuHolds()
	{
		InFreshFolder();
		Game.ReadData();
		// The reference is taken before AddPlayer. Reading Bob back through it proves AddPlayer
		// appends to the same ArrayList instead of assigning a new one.
		ArrayList held = Game.players;
		Game.AddPlayer("Bob", 5, 13);
		Game.Profile bob = (Game.Profile)held[0];
		Assert.Equal(("Bob", 5, 13, 0, 0), (bob.Name, bob.Photo, bob.Ball, bob.ballUnlock, bob.sceneUnlock));
	}

	/// <summary>
	/// Starts Alice at ballUnlock 2 and sceneUnlock 1, runs one DoExchange, and returns her
	/// profile. The scene argument becomes Application.loadedLevel.
	/// </summary>
	static Game.Profile Finished(bool single, bool ai, bool passed, int levelPast, int scene)
	{
		InFreshFolder();
		Game.ReadData();
		Game.AddPlayer("Alice", 3, 10);
		Game.players[0].ballUnlock = 2;
		Game.players[0].sceneUnlock = 1;
		Game.currentPlayer = 0;
		(Game.isSingle, Game.isAIUsed, Game.passLevel, Game.singleLevelPast) = (single, ai, passed, levelPast);
		(Game.player1Name, Game.player1Sum, Game.player2Name, Game.player2Sum) = ("Alice", 100, "Bob", 90);
		Application.loadedLevel = scene;
		Game.DoExchange();
		return Game.players[0];
	}

	[Fact]
	public void ASinglePlayerWinOpensTheNextLevelOnlyWhereThatIsHigher()
	{
		// With singleLevelPast 2 the expected ballUnlock is 3, one above it. With 0 it stays at 2,
		// because 1 is lower. The two match cases keep 2 whatever passLevel is.
		Assert.Equal(3, Finished(true, false, false, 2, 1).ballUnlock);
		Assert.Equal(2, Finished(true, false, false, 0, 1).ballUnlock);
		Assert.Equal(2, Finished(false, false, false, 5, 1).ballUnlock);
		Assert.Equal(2, Finished(false, true, true, 5, 1).ballUnlock);
	}

	[Fact]
	public void AMatchWonAgainstTheComputerOpensTheSceneJustPlayed()
	{
		// From sceneUnlock 1, a passed match against the computer in scene 2 or in scene 3 both
		// end at 2. Scene 1, a lost match, or single mode all leave it at 1.
		Assert.Equal(2, Finished(false, true, true, 0, 2).sceneUnlock);
		Assert.Equal(2, Finished(false, true, true, 0, 3).sceneUnlock);
		Assert.Equal(1, Finished(false, true, false, 0, 3).sceneUnlock);
		Assert.Equal(1, Finished(false, true, true, 0, 1).sceneUnlock);
		Assert.Equal(1, Finished(true, false, true, 0, 3).sceneUnlock);
		Assert.Equal(1, Finished(true, true, true, 0, 3).sceneUnlock);
	}

	[Fact]
	public void TheTopTenKeepsTenSortedRowsAndOneRowAName()
	{
		// A two-player match writes both rows, Alice 100 over Bob 90, and the rest stay empty.
		Finished(false, false, false, 0, 1);
		Assert.Equal(new[] { ("Alice", 100), ("Bob", 90), ("", 0) }, Game.top10.Take(3).Select(r => (r.Name, r.totalScore)));
		// Single mode writes only player1, so Bob never appears. After Alice 100 and P0 to P11 (10
		// to 21), only the ten best are kept. Alice 50 adds no second row, Alice 150 takes over
		// her row and moves it to the top, and P2, P1 and P0 fall off.
		Finished(true, false, false, 0, 1);
		for (int i = 0; i < 12; i++) { Game.player1Name = "P" + i; Game.player1Sum = 10 + i; Game.DoExchange(); }
		Game.player1Name = "Alice";
		Game.player1Sum = 50;
		Game.DoExchange();
		Game.player1Sum = 150;
		Game.DoExchange();
		Assert.Equal(10, Game.top10.Length);
		Assert.Equal(new[] { "Alice", "P11", "P10", "P9", "P8", "P7", "P6", "P5", "P4", "P3" }, Game.top10.Select(r => r.Name));
		Assert.Equal(150, Game.top10[0].totalScore);
	}

	[Fact]
	public void EveryTableHoldsWhatTheScriptsIndex()
	{
		// Init fills the static tables. InRange is inclusive, so each AIBalls entry must lie from
		// 0 to 13.
		Illuminates.Init();
		Assert.Equal(16, Illuminates.bonusNames.Length);
		Assert.Equal(16, Illuminates.bonusIlluminates.Length);
		Assert.Equal(10, Illuminates.aimScore.Length);
		Assert.Equal(Illuminates.aimScore.OrderBy(s => s), Illuminates.aimScore);
		Assert.Equal(3, Illuminates.sceneIlluminates.Length);
		Assert.Equal(2, Illuminates.bonusModeName.Length);
		Assert.Equal(2, Illuminates.bonusModeIlluminate.Length);
		Assert.Equal(3, Illuminates.AINames.Length);
		Assert.Equal(3, Illuminates.AIIlluminates.Length);
		Assert.All(Illuminates.AIBalls, b => Assert.InRange(b, 0, 13));
		Assert.DoesNotContain(null, Illuminates.bonusNames.Concat(Illuminates.bonusIlluminates).Concat(Illuminates.sceneIlluminates));
	}
}
