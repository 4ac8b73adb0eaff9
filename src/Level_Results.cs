/*
 * End-of-level dialogs and the bonus-icon switches for the HUD. OnGUI opens one dialog per mode
 * after the result banner: single player (window 3), a series against the computer (4) and two
 * human players (5). Each dialog offers a scenario selector that cycles through 1 to 3 and marks
 * scenarios past the player's sceneUnlock as locked. It either replays in the loaded scene through
 * Reset or writes the choices into Game and loads the chosen scene, refusing locked ones.
 */
using UnityEngine;

public partial class Level : MonoBehaviour {
	/// <summary>
	/// Almost the whole screen: 1/16 margin at the sides and 1/12 at the top.
	/// </summary>
	public void SingleEnd(){
		GUIStyle dlgStyle = new GUIStyle();
		dlgStyle.normal.background = singleplayer_dialog;
		
		Rect wRect = new Rect(1 * Screen.width / 16, 1 * Screen.height / 12, 7 * Screen.width / 8, 5 * Screen.height /6);
		wRect = GUI.Window(3, wRect, windowID => SEWindowFunc(), string.Empty, dlgStyle);
	}
	
	/// <summary>
	/// Draws the scenario preview and the ten-level progress strip, and offers the bonus-mode
	/// switch plus Continue or Try Again and Exit.
	/// </summary>
	public void SEWindowFunc(){
		GUI.FocusWindow(3);
		
		Rect groupRect = new Rect(5 * Screen.width / 16, Screen.height / 20 + 35, Screen.width / 4, Screen.height / 5);
		Rect tmpRect = new Rect(0, 0, Screen.width / 4, Screen.height / 5);
		
		GUIStyle tmpStyle = new GUIStyle();
		
		GUI.BeginGroup(groupRect);
			tmpStyle.normal.background = sceneimages[scenarioIndex-1];
			GUI.Box(tmpRect, string.Empty, tmpStyle);
			
			// Scenario n is locked while n − 1 exceeds sceneUnlock; with sceneUnlock 1, scenario 3
			// shows "Lock".
			if (scenarioIndex - 1 > (int) Game.players[playerIndex].sceneUnlock){
				GUI.Box(tmpRect, "Lock", lockStyle);
			}
		GUI.EndGroup();
		
		tmpRect = new Rect(220, 105, 20, 33);
		if (GUI.Button(tmpRect, string.Empty, arrowStyle_left)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			// Wraps around, so left from 1 goes to 3 and right from 3 goes to 1.
			if (scenarioIndex == 1){
				scenarioIndex = 3;
			}else{
				scenarioIndex = scenarioIndex - 1;
			}
		}
		
		tmpRect = new Rect(460, 105, 20, 33);
		if (GUI.Button(tmpRect, string.Empty, arrowStyle_right)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			if (scenarioIndex == 3){
				scenarioIndex = 1;
			}else{
				scenarioIndex = scenarioIndex + 1;
			}
		}
		
		tmpRect = new Rect(250, 185, 200, 30);
		GUI.Label(tmpRect, Illuminates.sceneIlluminates[scenarioIndex-1], frameStyle);
		
		tmpRect = new Rect(62, 65, 114, 123);
		GUIStyle tmpStyle2 = new GUIStyle();
		GUI.BeginGroup(tmpRect);
			tmpRect = new Rect(0, 0, 114, 25);
			GUI.Label(tmpRect, player1Name, frameStyle);
			tmpRect = new Rect(9, 40, 96, 70);
			tmpStyle2.normal.background = photographs[player1Photo];

			GUI.Box(tmpRect, string.Empty, tmpStyle2);
		GUI.EndGroup();
		int i = 0;
		GUIStyle tmpStyle3 = new GUIStyle();
		tmpRect = new Rect(30, 225, 625, 89);
		GUI.BeginGroup(tmpRect);
		tmpRect = new Rect(0, 0, 49, 89);
		// Ten level tiles 64 apart; the first ballUnlock tiles use the passed image.
		for (; i < 10; i++) {
			if (i < Game.players[playerIndex].ballUnlock){
				tmpStyle3.normal.background = goalScorePast[i];
			}else{
				tmpStyle3.normal.background = goalScoreImages[i];
			}
			
			GUI.Box(tmpRect, string.Empty, tmpStyle3);
			tmpRect = new Rect(tmpRect.x + 64, 0, 49, 89);
		}
		
		GUIStyle arrowStyle = new GUIStyle();
		arrowStyle.normal.background = small_arrow;
		// Nine small arrows, one in each gap between neighbouring tiles.
		tmpRect = new Rect(49, 37, 15, 15);
		GUI.Box(tmpRect, string.Empty, arrowStyle);
		tmpRect.x = tmpRect.x + 64;
		GUI.Box(tmpRect, string.Empty, arrowStyle);
		tmpRect.x = tmpRect.x + 64;
		GUI.Box(tmpRect, string.Empty, arrowStyle);
		tmpRect.x = tmpRect.x + 64;
		GUI.Box(tmpRect, string.Empty, arrowStyle);
		tmpRect.x = tmpRect.x + 64;
		GUI.Box(tmpRect, string.Empty, arrowStyle);
		tmpRect.x = tmpRect.x + 64;
		GUI.Box(tmpRect, string.Empty, arrowStyle);
		tmpRect.x = tmpRect.x + 64;
		GUI.Box(tmpRect, string.Empty, arrowStyle);
		tmpRect.x = tmpRect.x + 64;
		GUI.Box(tmpRect, string.Empty, arrowStyle);
		tmpRect.x = tmpRect.x + 64;
		GUI.Box(tmpRect, string.Empty, arrowStyle);
		GUI.EndGroup();
		
		tmpRect = new Rect(270, 360, 20, 33);
		
		if (GUI.Button(tmpRect, string.Empty, arrowStyle_left)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			// Both arrows flip the same bool, since there are only two bonus modes.
			bonusStandardMode = !bonusStandardMode;
		}
		
		tmpRect = new Rect(410, 360, 20, 33);
		if (GUI.Button(tmpRect, string.Empty, arrowStyle_right)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			bonusStandardMode = !bonusStandardMode;
		}
		
		int index = (bonusStandardMode == true) ? 0 : 1;
		tmpRect = new Rect(300, 360, 100, 30);
		GUI.Box(tmpRect, Illuminates.bonusModeName[index], frameStyle);
		
		tmpRect = new Rect(50, 395, 600, 30);
		GUI.Label(tmpRect, Illuminates.bonusModeIlluminate[index], frameStyle);
		
		string buttonName = null;
		if (resultType == 0){
			buttonName = "Continue";
		}else{
			buttonName = "Try Again";
		}
		
		tmpRect = new Rect(250, 448, 80, 30);
		if (GUI.Button(tmpRect, buttonName, buttonStyle)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			// A different scenario is loaded fresh from Game, starting at the first level not yet
			// passed, with player1Sum zeroed. A locked one does nothing.
			if (scenarioIndex != Application.loadedLevel){
				if (scenarioIndex - 1 > (int)Game.players[playerIndex].sceneUnlock){
					return;
				}
				
				Game.isSingle = true;
				Game.singleLevel = (int)Game.players[playerIndex].ballUnlock;
				Game.useBonus = bonusStandardMode;
				Game.singleLevelPast = (int)Game.players[playerIndex].ballUnlock - 1;
				Game.player1Sum = 0;
				
				Application.LoadLevel(scenarioIndex);
			}else{
				// Replaying here recomputes the goal from ballUnlock, with the same cap of 9 as
				// Awake, and reapplies the bonus mode only if it changed.
				singleLevel = (int)Game.players[playerIndex].ballUnlock;
				if (singleLevel>9){
					singleLevel = 9;
				}
				goalScore = Illuminates.aimScore[singleLevel];
				Reset ();
				if (bonusStandardMode != Game.useBonus){
					Game.useBonus = bonusStandardMode;
					(GetComponent(typeof(LevelBonuses)) as LevelBonuses).BonusMode(bonusStandardMode);
				}
				
				singleEndFlag = false;
			}
		}
		
		tmpRect = new Rect(370, 448, 80, 30);
		if (GUI.Button(tmpRect, "Exit", buttonStyle)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			
			Application.LoadLevel(0);
		}
	}
	
	public void VSComputerEnd(){
		GUIStyle dlgStyle = new GUIStyle();
		dlgStyle.normal.background = vscomputer_dialog;
		
		Rect wRect = new Rect(1 * Screen.width / 16, 1 * Screen.height / 12, 7 * Screen.width / 8, 5 * Screen.height /6);
		wRect = GUI.Window(4, wRect, windowID => VSCWindowFunc(), string.Empty, dlgStyle);
	}
	
	/// <summary>
	/// Shown after every game against the computer. Mid-series it offers only Continue. Once the
	/// series is decided, it also lets the player pick another scenario and opponent.
	/// </summary>
	public void VSCWindowFunc(){
		
		GUI.FocusWindow(4);
		
		int lockIndex;
		
		// Opponent photos below lockIndex are locked: with sceneUnlock 0, photos 0 and 1; with 1,
		// photo 0; from 2 upward, none.
		if (Game.players[playerIndex].sceneUnlock == 0){
			lockIndex = 2;
		}else if (Game.players[playerIndex].sceneUnlock == 1){
			lockIndex = 1;
		}else{
			lockIndex = 0;
		}

		Rect groupRect = new Rect(250, 65, 200, 120);
		Rect tmpRect = new Rect(0, 0, Screen.width / 4, Screen.height / 5);
		
		GUIStyle tmpStyle = new GUIStyle();
		GUI.BeginGroup(groupRect);
			tmpStyle.normal.background = sceneimages[scenarioIndex-1];
			GUI.Box(tmpRect, string.Empty, tmpStyle);
			
			if (scenarioIndex - 1 > (int) Game.players[playerIndex].sceneUnlock){
				GUI.Box(tmpRect, "Lock", lockStyle);
			}
		GUI.EndGroup();
		
		if (VSCFinalEndFlag){
			tmpRect = new Rect(220, 105, 20, 33);
			if (GUI.Button(tmpRect, string.Empty, arrowStyle_left)){
				(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
				if (scenarioIndex == 1){
					scenarioIndex = 3;
				}else{
					scenarioIndex = scenarioIndex - 1;
				}
				
				// Scenario and opponent move in opposite directions with wraparound. For example,
				// scenario 2 with photo 1 becomes scenario 3 with photo 0 on a right click.
				if (player2Photo == 2){
					player2Photo = 0;
				}else{
					player2Photo = player2Photo + 1;
				}
			}
			
			tmpRect = new Rect(460, 105, 20, 33);
			if (GUI.Button(tmpRect, string.Empty, arrowStyle_right)){
				(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
				if (scenarioIndex == 3){
					scenarioIndex = 1;
				}else{
					scenarioIndex = scenarioIndex + 1;
				}
				
				if (player2Photo == 0){
					player2Photo = 2;
				}else{
					player2Photo = player2Photo - 1;
				}
			}
		}

		tmpRect = new Rect(250, 185, 200, 30);
		GUI.Label(tmpRect, Illuminates.sceneIlluminates[scenarioIndex-1], frameStyle);
		
		if (VSCFinalEndFlag){
			tmpRect = new Rect(250, 448, 80, 30);
			string buttonName = null;
			if (playerWin == 2){
				buttonName = "Continue";
			}else{
				buttonName = "Try Again";
			}
			if (GUI.Button(tmpRect, buttonName, buttonStyle)){
				(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
				// In the loaded scenario the series restarts in place against the chosen opponent,
				// with both win counts zeroed.
				if (scenarioIndex == Application.loadedLevel){
					AILevel = player2Photo;
					this.player2Name = Illuminates.AINames[player2Photo];
					this.player2Ball = Illuminates.AIBalls[player2Photo];
					
					Game.passLevel = false;
					
					Reset ();
					
					VSCFinalEndFlag = false;
					VSCEndFlag = false;

					playerWin = 0;
					AIWin = 0;
				}else{
					// Another scenario loads only if both the opponent and the scenario are
					// unlocked.
					if (lockIndex > player2Photo
					    || scenarioIndex - 1 > (int) Game.players[playerIndex].sceneUnlock){
						return;
					}
					
					Game.isSingle = false;
					Game.isAIUsed = true;
					Game.AILevel = player2Photo;
					Game.player2Name = Illuminates.AINames[player2Photo];
					Game.player2Photo = player2Photo;
					Game.player2Ball = Illuminates.AIBalls[player2Photo];
					Game.player1Sum = 0;
					Game.passLevel = false;
					Application.LoadLevel(scenarioIndex);
				}
			}
			
			tmpRect = new Rect(370, 448, 80, 30);
			if (GUI.Button(tmpRect, "Exit", buttonStyle)){
				(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
				Application.LoadLevel(0);
			}
		}else{
			// Mid-series: Reset starts the next game and keeps the win counts.
			tmpRect = new Rect(310, 448, 80, 30);
			
			if (GUI.Button(tmpRect, "Continue", buttonStyle)){
				(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
				Reset();
				VSCEndFlag = false;
			}
		}
		
		GUIStyle trophyStyle = new GUIStyle();
		trophyStyle.normal.background = trophyimage;
		
		tmpRect = new Rect(90, 226, 114, 123);
		tmpStyle = new GUIStyle();
		GUI.BeginGroup(tmpRect);
			tmpRect = new Rect(0, 0, 114, 25);
			GUI.Label(tmpRect, player1Name, frameStyle);
			tmpRect = new Rect(9, 40, 96, 70);
			tmpStyle.normal.background = photographs[player1Photo];
			GUI.Box(tmpRect, string.Empty, tmpStyle);
		GUI.EndGroup();
		
		// One trophy per game won, shown only while the selector still points at the loaded
		// scenario.
		if (playerWin == 1 && scenarioIndex == Application.loadedLevel){
			tmpRect = new Rect(122, 170, 50, 50);
			GUI.Box(tmpRect, string.Empty, trophyStyle);
		}else if (playerWin == 2 && scenarioIndex == Application.loadedLevel){
			tmpRect = new Rect(92, 170, 50, 50);
			GUI.Box(tmpRect, string.Empty, trophyStyle);
			
			tmpRect = new Rect(152, 170, 50, 50);
			GUI.Box(tmpRect, string.Empty, trophyStyle);
		}
		
		tmpRect = new Rect(454, 226, 114, 123);
		GUI.BeginGroup(tmpRect);
			tmpRect = new Rect(0, 0, 114, 25);
			// The opponent's name comes from Illuminates by photo, so it follows the arrow
			// selection.
			GUI.Label(tmpRect, Illuminates.AINames[player2Photo], frameStyle);
			tmpRect = new Rect(9, 40, 96, 70);
			tmpStyle.normal.background = photographs[player2Photo];
			GUI.Box(tmpRect, string.Empty, tmpStyle);
			
			if (lockIndex > player2Photo){
				GUI.Box(tmpRect, "Lock", lockStyle);
			}
		GUI.EndGroup();
		
		if (AIWin == 1 && scenarioIndex == Application.loadedLevel){
			tmpRect = new Rect(486, 170, 50, 50);
			GUI.Box(tmpRect, string.Empty, trophyStyle);
		}else if (AIWin == 2 && scenarioIndex == Application.loadedLevel){
			tmpRect = new Rect(456, 170, 50, 50);
			GUI.Box(tmpRect, string.Empty, trophyStyle);
			
			tmpRect = new Rect(516, 170, 50, 50);
			GUI.Box(tmpRect, string.Empty, trophyStyle);
		}
		
		tmpRect = new Rect(50, 380, 600, 30);
		GUI.Label(tmpRect, Illuminates.AIIlluminates[player2Photo], frameStyle);
	}
	
	public void MultiplePlayersEnd(){
		GUIStyle dlgStyle = new GUIStyle();
		dlgStyle.normal.background = multipleplayer_dialog;
		
		Rect wRect = new Rect(1 * Screen.width / 16, 1 * Screen.height / 12, 7 * Screen.width / 8, 5 * Screen.height /6);
		wRect = GUI.Window(5, wRect, windowID => MPWindowFunc(), string.Empty, dlgStyle);
	}
	
	/// <summary>
	/// Two-player end dialog: scenario selector, both players, a trophy for the higher total (none
	/// on a tie), and the bonus-mode switch.
	/// </summary>
	public void MPWindowFunc(){
		
		GUI.FocusWindow(5);
		
		Rect groupRect = new Rect(250, 65, 200, 120);
		Rect tmpRect = new Rect(0, 0, Screen.width / 4, Screen.height / 5);
		
		GUIStyle tmpStyle = new GUIStyle();
		GUI.BeginGroup(groupRect);
			tmpStyle.normal.background = sceneimages[scenarioIndex-1];
			GUI.Box(tmpRect, string.Empty, tmpStyle);
			
			if (scenarioIndex - 1 > (int) Game.players[playerIndex].sceneUnlock){
				GUI.Box(tmpRect, "Lock", lockStyle);
			}
		GUI.EndGroup();
		
		tmpRect = new Rect(220, 105, 20, 33);
		if (GUI.Button(tmpRect, string.Empty, arrowStyle_left)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			if (scenarioIndex == 1){
				scenarioIndex = 3;
			}else{
				scenarioIndex = scenarioIndex - 1;
			}
		}
		
		tmpRect = new Rect(460, 105, 20, 33);
		if (GUI.Button(tmpRect, string.Empty, arrowStyle_right)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			if (scenarioIndex == 3){
				scenarioIndex = 1;
			}else{
				scenarioIndex = scenarioIndex + 1;
			}
		}

		tmpRect = new Rect(250, 185, 200, 30);
		GUI.Label(tmpRect, Illuminates.sceneIlluminates[scenarioIndex-1], frameStyle);
		
		tmpRect = new Rect(250, 448, 80, 30);
		if (GUI.Button(tmpRect, "Continue", buttonStyle)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			
			// Replaying here applies a changed bonus mode before Reset; the scenario lock is
			// checked only when loading another scene.
			if (scenarioIndex == Application.loadedLevel){
				if (bonusStandardMode != Game.useBonus){
					Game.useBonus = bonusStandardMode;
					(GetComponent(typeof(LevelBonuses)) as LevelBonuses).BonusMode(bonusStandardMode);
				}
				
				Reset ();
				MPEndFlag = false;
			}else{
				if (scenarioIndex - 1 > (int) Game.players[playerIndex].sceneUnlock){ 
					return;
				}
	
				Game.useBonus = bonusStandardMode;
				Game.player1Sum = 0;
				Game.player2Sum = 0;
				Application.LoadLevel(scenarioIndex);
			}
		}
		
		tmpRect = new Rect(370, 448, 80, 30);
		if (GUI.Button(tmpRect, "Exit", buttonStyle)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			
			Application.LoadLevel(0);
		}
		
		tmpRect = new Rect(90, 225, 114, 123);
		tmpStyle = new GUIStyle();
		GUI.BeginGroup(tmpRect);
			tmpRect = new Rect(0, 0, 114, 25);
			GUI.Label(tmpRect, player1Name, frameStyle);
			tmpRect = new Rect(9, 40, 96, 70);
			tmpStyle.normal.background = photographs[player1Photo];
			GUI.Box(tmpRect, string.Empty, tmpStyle);
		GUI.EndGroup();
		
		tmpRect = new Rect(479, 225, 114, 123);
		GUI.BeginGroup(tmpRect);
			tmpRect = new Rect(0, 0, 114, 25);
			GUI.Label(tmpRect, player2Name, frameStyle);
			tmpRect = new Rect(9, 40, 96, 70);
			tmpStyle.normal.background = photographs[player2Photo];
			GUI.Box(tmpRect, string.Empty, tmpStyle);
		GUI.EndGroup();
		
		GUIStyle trophyStyle = new GUIStyle();
		trophyStyle.normal.background = trophyimage;
		
		if (totalScore > totalScore2){
			tmpRect = new Rect(122, 170, 50, 50);
			GUI.Box(tmpRect, string.Empty, trophyStyle);
		}else if (totalScore < totalScore2){
			tmpRect = new Rect(511, 170, 50, 50);
			GUI.Box(tmpRect, string.Empty, trophyStyle);
		}
		
		tmpRect = new Rect(270, 360, 20, 33);
		if (GUI.Button(tmpRect, string.Empty, arrowStyle_left)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			bonusStandardMode = !bonusStandardMode;
		}
		
		tmpRect = new Rect(410, 360, 20, 33);
		if (GUI.Button(tmpRect, string.Empty, arrowStyle_right)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			bonusStandardMode = !bonusStandardMode;
		}
		
		int index = (bonusStandardMode == true) ? 0 : 1;
		tmpRect = new Rect(300, 360, 100, 30);
		GUI.Box(tmpRect, Illuminates.bonusModeName[index], frameStyle);
		
		tmpRect = new Rect(50, 395, 600, 30);
		GUI.Label(tmpRect, Illuminates.bonusModeIlluminate[index], frameStyle);
	}
	
	/// <summary>
	/// who 0 fills the player-one slot and any other value the player-two slot. OnGUI draws the
	/// chosen icon from bonuses until CancelShowPlayerBonus clears it.
	/// </summary>
	public void ShowPlayerBonus(int who, int bonus){
		if (who == 0){
			isShowPlayer1Bonus = true;
			player1Bonus = bonus;
		}else{
			isShowPlayer2Bonus = true;
			player2Bonus = bonus;
		}
	}
	
	/// <summary>
	/// Update calls this on every re-rack, so bonus icons never carry over to the next rack.
	/// </summary>
	public void CancelShowPlayerBonus(){
		isShowPlayer1Bonus = false;
		isShowPlayer2Bonus = false;
	}
}
