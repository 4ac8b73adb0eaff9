using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// State shared by all scenes: the saved profiles, top ten and volumes, and the choices the menu
/// hands to a lane.
/// </summary>
public static class Game {
	/// <summary>
	/// A saved player profile. Photo is 3..5, Ball 0..13; ballUnlock is the next single-player
	/// level to play and sceneUnlock the highest scene index − 1 open against the computer.
	/// </summary>
	public class Profile {
		public string Name;
		public int Photo;
		public int Ball;
		public int ballUnlock;
		public int sceneUnlock;
	}
	
	public class Record {
		public string Name = "";
		public int totalScore;
	}
	
	/// <summary>
	/// The menu holds it as an ArrayList; the lanes read its profiles typed.
	/// </summary>
	public class ProfileList : ArrayList {
		public new Profile this[int index] {
			get { return (Profile)base[index]; }
			set { base[index] = value; }
		}
	}
	
	const string fileName = "bowling.sav";
	
	public static bool isStarting = true;
	public static ProfileList players = new ProfileList();
	public static Record[] top10 = EmptyTop10();
	public static int currentPlayer = 0;
	public static int startPlayerIndex = 0;
	public static float soundVolume = 1.0f;
	public static float musicVolume = 1.0f;
	
	public static bool isSingle = true;
	public static bool isAIUsed = false;
	public static bool useBonus = true;
	public static bool passLevel = false;
	public static int AILevel = 0;
	public static int singleLevel = 0;
	public static int singleLevelPast = -1;
	
	public static string player1Name;
	public static int player1Photo;
	public static int player1Ball;
	public static int player1Sum;
	public static string player2Name;
	public static int player2Photo;
	public static int player2Ball;
	public static int player2Sum;
	
	static Record[] EmptyTop10(){
		Record[] rows = new Record[10];
		for (int i = 0; i < 10; i++){
			rows[i] = new Record();
		}
		return rows;
	}
	
	/// <summary>
	/// Loads the save file from the working directory; without one there are no profiles,
	/// full volumes and ten empty rows.
	/// </summary>
	public static void ReadData(){
		players = new ProfileList();
		top10 = EmptyTop10();
		currentPlayer = 0;
		startPlayerIndex = 0;
		soundVolume = 1.0f;
		musicVolume = 1.0f;
		if (!File.Exists(fileName)){
			return;
		}
		StreamReader reader = new StreamReader(fileName);
		currentPlayer = int.Parse(reader.ReadLine());
		startPlayerIndex = int.Parse(reader.ReadLine());
		soundVolume = float.Parse(reader.ReadLine(), CultureInfo.InvariantCulture);
		musicVolume = float.Parse(reader.ReadLine(), CultureInfo.InvariantCulture);
		int count = int.Parse(reader.ReadLine());
		for (int i = 0; i < count; i++){
			string[] f = reader.ReadLine().Split('\t');
			players.Add(new Profile { Name = f[0], Photo = int.Parse(f[1]), Ball = int.Parse(f[2]), ballUnlock = int.Parse(f[3]), sceneUnlock = int.Parse(f[4]) });
		}
		for (int i = 0; i < 10; i++){
			string[] f = reader.ReadLine().Split('\t');
			top10[i] = new Record { Name = f[0], totalScore = int.Parse(f[1]) };
		}
		reader.Close();
	}
	
	public static void WriteData(){
		StreamWriter writer = new StreamWriter(fileName, false);
		writer.WriteLine(currentPlayer);
		writer.WriteLine(startPlayerIndex);
		writer.WriteLine(soundVolume.ToString(CultureInfo.InvariantCulture));
		writer.WriteLine(musicVolume.ToString(CultureInfo.InvariantCulture));
		writer.WriteLine(players.Count);
		foreach (Profile p in players){
			writer.WriteLine(p.Name + "\t" + p.Photo + "\t" + p.Ball + "\t" + p.ballUnlock + "\t" + p.sceneUnlock);
		}
		foreach (Record r in top10){
			writer.WriteLine(r.Name + "\t" + r.totalScore);
		}
		writer.Close();
	}
	
	/// <summary>
	/// A new profile starts with level 0 and scene 1 open.
	/// </summary>
	public static void AddPlayer(string name, int photo, int ball){
		players.Add(new Profile { Name = name, Photo = photo, Ball = ball, ballUnlock = 0, sceneUnlock = 0 });
	}
	
	/// <summary>
	/// Carries a finished game into the current profile and the top ten: a single-player win
	/// opens the next level, a match won against the computer opens the next scene and opponent,
	/// and the players' sums enter the top ten.
	/// </summary>
	public static void DoExchange(){
		Profile player = players[currentPlayer];
		if (isSingle && singleLevelPast + 1 > player.ballUnlock){
			player.ballUnlock = singleLevelPast + 1;
		}
		if (!isSingle && isAIUsed && passLevel){
			int scene = Math.Min(Application.loadedLevel, 2);
			if (scene > player.sceneUnlock){
				player.sceneUnlock = scene;
			}
		}
		Enter(player1Name, player1Sum);
		if (!isSingle && !isAIUsed){
			Enter(player2Name, player2Sum);
		}
	}
	
	/// <summary>
	/// Rows stay sorted by score, ten of them, and a name keeps only its best row.
	/// </summary>
	static void Enter(string name, int score){
		int best = score;
		foreach (Record r in top10){
			if (r.Name == name && r.totalScore > best){
				best = r.totalScore;
			}
		}
		top10 = top10.Where(r => r.Name != "" && r.Name != name)
			.Concat(new Record[] { new Record { Name = name, totalScore = best } })
			.OrderByDescending(r => r.totalScore).Concat(EmptyTop10()).Take(10).ToArray();
	}
}
