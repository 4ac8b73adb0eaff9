/*
 * Pause menu and its dialogs for the level. GamePause freezes time and disables the ball
 * controller and both bonus components, remembering their previous enabled state so resuming
 * restores it. MenuWindow opens the Resume, Option and Exit buttons. Option edits music, sound,
 * quality and fullscreen and can cancel its changes, and AreYouSure leaves for scene 0. OnGUI in
 * Level.cs decides which of these windows is drawn, through isMenuFlag, isOption and isAreYouSure.
 */
using UnityEngine;

public partial class Level : MonoBehaviour {
	
	/// <summary>
	/// Returns true only when the request changes state: pausing while time runs at 1, or resuming
	/// while it is 0. Any other call does nothing and returns false.
	/// </summary>
	public bool GamePause(bool pause){
		if (pause == true && Time.timeScale == 1){
			Time.timeScale = 0;
			
			// Enabled states are saved before being switched off, so resuming restores exactly
			// what was on, and a component that was already off stays off.
			preBallControlerStatus = (bool)(GameObject.Find("BowlingBall").GetComponent(typeof(BallControler)) as BallControler).enabled;
			(GameObject.Find("BowlingBall").GetComponent(typeof(BallControler)) as BallControler).Disable();
			
			prePlayerBonusStatus = (bool)(GetComponent(typeof(LevelBonuses)) as LevelBonuses).enabled;
			(GetComponent(typeof(LevelBonuses)) as LevelBonuses).enabled = false;
			
			prePlayer2BonusStatus = (bool)(GetComponent(typeof(Player2Bonuses)) as Player2Bonuses).enabled;
			(GetComponent(typeof(Player2Bonuses)) as Player2Bonuses).enabled = false;
			
			return true;
		}else if (pause == false && Time.timeScale == 0){
			(GameObject.Find("BowlingBall").GetComponent(typeof(BallControler)) as BallControler).enabled = preBallControlerStatus;
			
			Time.timeScale = 1;
			
			(GetComponent(typeof(LevelBonuses)) as LevelBonuses).enabled = prePlayerBonusStatus;
			(GetComponent(typeof(Player2Bonuses)) as Player2Bonuses).enabled = prePlayer2BonusStatus;
			
			return true;
		}else{
			return false;
		}
	}
	
	public void MenuWindow(){
		GUIStyle dlgStyle = new GUIStyle();
		dlgStyle.normal.background = menu_dialog;
		
		Rect wRect = new Rect(300, 200, 200, 200);
		wRect = GUI.Window(0, wRect, windowID => MWindowFunc(), string.Empty, dlgStyle);
	}
	
	/// <summary>
	/// While a confirmation or option window is open it is kept in front of this menu, which
	/// otherwise holds focus.
	/// </summary>
	public void MWindowFunc(){
		if (isAreYouSure == true){
			GUI.BringWindowToFront(6);
		}else if (isOption == true){
			GUI.BringWindowToFront(1);
		}else{
			GUI.FocusWindow(0);
		}
		
		GUIStyle buttonStyle = new GUIStyle();
		
		buttonStyle.normal.background = menuButtonNormal;
		buttonStyle.hover.background = menuButtonHover;
		buttonStyle.font = textFont;
		buttonStyle.alignment = TextAnchor.MiddleCenter;
		buttonStyle.normal.textColor = Color.white;
		buttonStyle.hover.textColor = Color.white;
		
		if (GUI.Button(new Rect(25, 25, 150, 30), "Resume", buttonStyle)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			if (GamePause(false) == true){
				isMenuFlag = false;
			}
		}
		
		if (GUI.Button(new Rect(25, 80, 150, 30), "Option", buttonStyle)){
			// Snapshots taken when Option opens, which Cancel restores.
			isOption = true;
			
			this.preSoundVolume = (float)Game.soundVolume;
			preQualityLevel = QualitySettings.currentLevel;
			this.isFullScreen = Screen.fullScreen;
			
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
		}
		
		if (GUI.Button (new Rect (25, 135, 150, 30), "Exit", buttonStyle)) {
			isAreYouSure = true;
			
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
		}
	}
	
	/// <summary>
	/// Sized to half the screen and centred.
	/// </summary>
	public void Option(){
		GUIStyle dlgStyle = new GUIStyle();
		dlgStyle.normal.background = option_dialog;
		Rect wRect = new Rect(Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 2);
		wRect = GUI.Window(1, wRect, windowID => OWindowFunc(), string.Empty, dlgStyle);
	}
	
	public void OWindowFunc(){
		GUI.FocusWindow(1);
		
		Rect tmpRect = new Rect(Screen.width / 10 + 15, Screen.height / 10 + 2*5 + 2, 3 * Screen.width / 8 - 2*15, Screen.height / 20);
		// The music slider changes the level's AudioSource at once; Game.musicVolume is updated
		// only on OK, which lets Cancel undo the change.
		audio.volume = (float)GUI.HorizontalSlider(tmpRect, audio.volume, 0f, 1.0f);
		
		tmpRect = new Rect(Screen.width / 10 + 15, 11 * Screen.height / 60 - 2, 3 * Screen.width / 8 - 2 * 15, Screen.height / 20);
		// Sound volume is written to Game immediately; Cancel puts preSoundVolume back.
		Game.soundVolume = GUI.HorizontalSlider(tmpRect, (float)Game.soundVolume, 0f, 1.0f);
		
		tmpRect = new Rect(1 * Screen.width / 5 + 17, 4 * Screen.height / 16 - 14, 3 * Screen.width / 80 - 5, Screen.height / 20 - 5);
		// Quality steps apply immediately and are shown by name in the box below; Cancel returns
		// to preQualityLevel.
		if (GUI.Button(tmpRect, string.Empty, arrowStyle_left)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			QualitySettings.DecreaseLevel();
		}
		
		tmpRect = new Rect(7 * Screen.width / 16 - 10, 4 * Screen.height / 16 - 14, 3 * Screen.width / 80 - 5, Screen.height / 20 - 5);
		if (GUI.Button(tmpRect, string.Empty, arrowStyle_right)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			QualitySettings.IncreaseLevel();
		}
		
		tmpRect = new Rect(19*Screen.width/80 + 2, 4*Screen.height / 16 - 16,
			Screen.width/5 - 8, Screen.height/20 - 3);
		GUI.Box(tmpRect, QualitySettings.currentLevel.ToString(), frameStyle);
		
		GUIStyle toggleStyle = new GUIStyle();
		tmpRect = new Rect(13 * Screen.width / 80 + 2 * 2 + 1, 7 * Screen.height / 20 - 32, 3 * Screen.width / 80 - 9, Screen.height / 20 - 9);
		toggleStyle.normal.background = toggleoff;
		toggleStyle.onNormal.background = toggleon;
		// The fullscreen choice takes effect only when OK is pressed.
		isFullScreen = GUI.Toggle(tmpRect, isFullScreen, string.Empty, toggleStyle);
		
		tmpRect = new Rect(185, 234, 80, 30);

		// OK saves the settings with WriteData but leaves the game paused; the menu stays open for
		// Resume.
		if (GUI.Button(tmpRect, "OK", buttonStyle)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			isOption = false;
			Screen.fullScreen = isFullScreen;
			
			Game.musicVolume = (float)GetComponent(typeof(AudioSource)).audio.volume;
			Game.WriteData();
		}
		
		tmpRect = new Rect(285, 234, 80, 30);
		if (GUI.Button(tmpRect, "Cancel", buttonStyle)){
			isOption = false;

			Game.soundVolume = preSoundVolume;
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();

			GetComponent(typeof(AudioSource)).audio.volume = (float)Game.musicVolume;
			QualitySettings.currentLevel = preQualityLevel;
		}
	}
	
	public void AreYouSure(){
		
		GUIStyle dlgStyle = new GUIStyle();
		dlgStyle.normal.background = areyousure_dialog;
		
		Rect wRect = new Rect(5 * Screen.width / 16, Screen.height / 3, 3 * Screen.width/8, Screen.height/3);
		wRect = GUI.Window(6, wRect, windowID => AREWindowFunc(), string.Empty, dlgStyle);
	}
	
	public void AREWindowFunc(){
		GUI.FocusWindow(6);
		
		Rect tmpRect = new Rect(Screen.width / 16, Screen.height / 4, Screen.width / 10, Screen.height / 20);
		if (GUI.Button(tmpRect, "OK", buttonStyle)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			// Time.timeScale is global, so it is restored before going back to scene 0.
			Time.timeScale = 1;
			Application.LoadLevel(0);
		}
		
		tmpRect = new Rect(17 * Screen.width / 80, Screen.height / 4, Screen.width / 10, Screen.height / 20);
		if (GUI.Button(tmpRect, "Cancel", buttonStyle)){
			(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			isAreYouSure = false;
		}
	}
}
