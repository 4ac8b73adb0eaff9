using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Main-menu controller drawn with immediate-mode GUI. A set of bool flags chooses which dialogs
/// are open. Each dialog is a GUI.Window with a fixed id: 0 player select, 1 customize, 2 single, 3
/// versus computer, 4 two players, 5 and 6 help pages, 7 options, 8 top ten, 10 confirm, 11 name
/// taken. PSWindowFunc and CustomizeWindowFunc raise windows by these ids, so renumbering a window
/// means updating those calls too.
/// </summary>
[System.Serializable]
public class WelcomeGUI : MonoBehaviour
{
	public Texture backdrop;

	/// <summary>
	/// Indexed by the Photo value. The customize screen cycles player photos through 3..5, the
	/// computer opponents use 0..2, and the guest uses 6, so seven entries are needed.
	/// </summary>
	public Texture[] photographs = new Texture[7];

	public Font lockFont;

	public Font textFont;

	/// <summary>
	/// Ball indices run 0..13. Indices 0..9 are lockable and are unlocked in order by ballUnlock;
	/// 10..13 are never shown as locked.
	/// </summary>
	public Texture[] ballimages = new Texture[14];

	/// <summary>
	/// Indexed by scenarioIndex - 1, so scenes 1..3 map to entries 0..2.
	/// </summary>
	public Texture[] sceneimages = new Texture[3];

	/// <summary>
	/// Fifteen icons for help page two, indexed 0..14. Index 15 is the "nothing picked yet" text,
	/// so bonusIlluminates needs sixteen entries.
	/// </summary>
	public Texture[] bonusimages = new Texture[15];

	/// <summary>
	/// One icon per goal slot on the single-player strip. Slots below the player's ballUnlock use
	/// goalScorePast instead.
	/// </summary>
	public Texture[] goalScore = new Texture[10];

	public Texture[] goalScorePast = new Texture[10];

	public Texture arrow_up;

	public Texture arrow_uphover;

	public Texture arrow_down;

	public Texture arrow_downhover;

	public Texture arrow_left;

	public Texture arrow_lefthover;

	public Texture arrow_right;

	public Texture arrow_righthover;

	public Texture small_arrow;

	public Texture playerlist_background;

	public Texture playerlist_select;

	public Texture button_normal;

	public Texture button_hover;

	public Texture playerselect_dialog;

	public Texture customize_dialog;

	public Texture newplayer_dialog;

	public Texture option_dialog;

	public Texture singleplayer_dialog;

	public Texture vscomputer_dialog;

	public Texture multipleplayer_dialog;

	public Texture areyousure_dialog;

	public Texture namealreadyexist_dialog;

	public Texture top10_dialog;

	public Texture help1_dialog;

	public Texture help2_dialog;

	public Texture textarea;

	public Texture toggleoff;

	public Texture toggleon;

	public Texture singlePlayerNormal;

	public Texture singlePlayerHover;

	public Texture vscNormal;

	public Texture vscHover;

	public Texture multiplePlayersNormal;

	public Texture multiplePlayersHover;

	public Texture playerSelectNormal;

	public Texture playerSelectHover;

	public Texture helpNormal;

	public Texture helpHover;

	public Texture top10Normal;

	public Texture top10Hover;

	public Texture optionNormal;

	public Texture optionHover;

	public Texture exitNormal;

	public Texture exitHover;

	public AudioClip dlgAudio;

	private GUIStyle frameStyle = new GUIStyle();

	private GUIStyle lockStyle = new GUIStyle();

	private GUIStyle arrowStyle_up = new GUIStyle();

	private GUIStyle arrowStyle_down = new GUIStyle();

	private GUIStyle arrowStyle_left = new GUIStyle();

	private GUIStyle arrowStyle_right = new GUIStyle();

	private GUIStyle buttonStyle = new GUIStyle();

	private GUIStyle playerlistStyle = new GUIStyle();

	private GUIStyle playerselectStyle = new GUIStyle();

	private bool isSelectingPlayer = false;

	private bool isCustomizing = false;

	private bool isCreatingNewPlayer = false;

	private bool isSinglePlayer = false;

	private bool isSingleCreatePlayerFirst = false;

	private bool isVSComputer = false;

	private bool isVSComputerCreatePlayerFirst = false;

	private bool isMultiplePlayers = false;

	private bool isMultipleCreatePlayerFirst = false;

	private bool isHelp1 = false;

	private bool isHelp2 = false;

	private bool isHighscore = false;

	private bool isOption = false;

	private bool isExit = false;

	private bool isDeletingPlayer = false;

	private bool isNameAlreadyExist = false;

	private bool isCreatePlayerFirst = false;

	/// <summary>
	/// Always 1..3. It is both the scene picker position and the scene number passed to
	/// Application.LoadLevel.
	/// </summary>
	private int scenarioIndex = 1;

	/// <summary>
	/// Values snapshotted when the options dialog opens, so Cancel can put them back.
	/// </summary>
	private float preSoundVolume = 10f;

	private bool isFullScreen;

	private bool preIsFullScreen;

	private QualityLevel preQualityLevel;

	/// <summary>
	/// true selects bonus mode index 0 and false selects index 1 in Illuminates.bonusModeName and
	/// bonusModeIlluminate.
	/// </summary>
	private bool isbonusStandardMode = true;

	private bool isNewPlayer = false;

	/// <summary>
	/// Text typed for a new profile. It is cleared on both OK success and Cancel, so the next "New"
	/// starts empty.
	/// </summary>
	private string newName = System.String.Empty;

	/// <summary>
	/// Index of the first profile shown in the six-row list. It is mirrored into
	/// Game.startPlayerIndex so the scroll position survives a scene reload.
	/// </summary>
	private int startPlayerIndex = 0;

	/// <summary>
	/// Set after a confirmed delete. It stops Cancel in the player-select dialog from restoring
	/// prePlayerIndex, which may no longer exist.
	/// </summary>
	private bool isDeleted = false;

	/// <summary>
	/// Selection saved when the player-select dialog opens. Cancel restores it.
	/// </summary>
	private int prePlayerIndex = 0;

	private int playerIndex = 0;

	/// <summary>
	/// Working photo and ball for the customize dialog. They are reset to 3 and 10 whenever a new
	/// profile is started, because 10 is the lowest ball a new profile may take.
	/// </summary>
	private int playerPhotoIndex = 3;

	private int playerBallIndex = 10;

	/// <summary>
	/// Second profile for two-player mode. -1 means the built-in guest (photo 6, ball 10); any
	/// other value indexes players.
	/// </summary>
	private int player2Index = -1;

	private string player2Name = "Guest";

	private int player2Photo = 6;

	/// <summary>
	/// Highest computer-opponent photo index that is still locked, plus one. An opponent whose
	/// photo is below this value is drawn as locked. It is derived from the current profile's
	/// sceneUnlock.
	/// </summary>
	private int AILock = -1;

	private ArrayList players;

	private object top10;

	/// <summary>
	/// 15 means no bonus icon has been clicked yet; see the bonusimages note.
	/// </summary>
	private int bonusIndex = 15;

	/// <summary>
	/// Reads the shared profile list and selection from Game and builds the reusable styles.
	/// Casting each arrow and button Texture to Texture2D requires the assigned assets to be 2D
	/// textures.
	/// </summary>
	public virtual void  Start()
	{
		players = Game.players;
		top10 = Game.top10;
		playerIndex = Game.currentPlayer;
		startPlayerIndex = Game.startPlayerIndex;
		// With no profiles there is no sceneUnlock to read, so AILock keeps its initial -1 and no
		// opponent is marked locked.
		if (players.Count > 0)
		{
			// sceneUnlock 0 gives AILock 2 (opponents 0 and 1 locked, only 2 open). sceneUnlock 1
			// gives AILock 1 (only 0 locked). Any other value gives AILock 0, so all opponents are
			// open. The same mapping is repeated on player-select OK and must be kept in step.
			object obj = RuntimeServices.GetProperty(((object)players[playerIndex]), "sceneUnlock");
			if (RuntimeServices.EqualityOperator(((object)obj), ((object)0)))
			{
				AILock = 2;
			}
			else
			{
				object obj1 = RuntimeServices.GetProperty(((object)players[playerIndex]), "sceneUnlock");
				if (RuntimeServices.EqualityOperator(((object)obj1), ((object)1)))
				{
					AILock = 1;
				}
				else
				{
					AILock = 0;
				}
			}
		}
		frameStyle.alignment = TextAnchor.MiddleCenter;
		frameStyle.font = textFont;
		frameStyle.normal.textColor = Color.black;
		lockStyle.alignment = TextAnchor.MiddleCenter;
		lockStyle.normal.textColor = new Color(((float)0.961), ((float)0.553), ((float)0.024));
		lockStyle.font = lockFont;
		arrowStyle_up.normal.background = ((Texture2D)arrow_up);
		arrowStyle_up.hover.background = ((Texture2D)arrow_uphover);
		arrowStyle_down.normal.background = ((Texture2D)arrow_down);
		arrowStyle_down.hover.background = ((Texture2D)arrow_downhover);
		arrowStyle_left.normal.background = ((Texture2D)arrow_left);
		arrowStyle_left.hover.background = ((Texture2D)arrow_lefthover);
		arrowStyle_right.normal.background = ((Texture2D)arrow_right);
		arrowStyle_right.hover.background = ((Texture2D)arrow_righthover);
		buttonStyle.normal.background = ((Texture2D)button_normal);
		buttonStyle.hover.background = ((Texture2D)button_hover);
		buttonStyle.alignment = TextAnchor.MiddleCenter;
		buttonStyle.font = textFont;
		buttonStyle.normal.textColor = Color.white;
		buttonStyle.hover.textColor = Color.white;
		playerlistStyle.normal.background = ((Texture2D)playerlist_background);
		((AudioSource)audio).volume = ((float)Game.musicVolume);
	}
	
	/// <summary>
	/// Draws every open dialog first and then the main menu. After each modal dialog, GUI.enabled
	/// is set to false, so any controls drawn later in the same pass are inert until the dialog
	/// closes. Help pages are drawn instead of the menu, so they skip both the backdrop and the
	/// menu buttons.
	/// </summary>
	public virtual void  OnGUI()
	{
		if (isExit || isDeletingPlayer)
		{
			AreYouSure();
			GUI.enabled = false;
		}
		if (isNameAlreadyExist)
		{
			NameAlreadyExist();
			GUI.enabled = false;
		}
		if (isCustomizing)
		{
			Customize();
			GUI.enabled = false;
		}
		if (isSelectingPlayer)
		{
			SelectPlayer();
			GUI.enabled = false;
		}
		if (isSinglePlayer)
		{
			SinglePlayer();
			GUI.enabled = false;
		}
		if (isVSComputer)
		{
			VSComputer();
			GUI.enabled = false;
		}
		if (isMultiplePlayers)
		{
			MultiplePlayers();
			GUI.enabled = false;
		}
		// While a help page is open, the options, top-ten and menu branches are not drawn at all,
		// so those windows cannot also be open.
		if (isHelp1)
		{
			Help1();
		}
		else
		{
			if (isHelp2)
			{
				Help2();
			}
			else
			{
				if (isOption)
				{
					Option();
					GUI.enabled = false;
				}
				if (isHighscore)
				{
					HighScore();
					GUI.enabled = false;
				}
				GUIStyle backdropStyle = new GUIStyle();
				backdropStyle.normal.background = ((Texture2D)backdrop);
				// Stretched to the current screen size. The buttons below use fixed pixel
				// positions laid out for an 800x600 screen.
				GUI.Box(new Rect(((float)0), ((float)0), ((float)Screen.width), ((float)Screen.height)), System.String.Empty, backdropStyle);
				GUIStyle style = new GUIStyle();
				style.normal.background = ((Texture2D)vscNormal);
				style.hover.background = ((Texture2D)vscHover);
				Rect r = new Rect(((float)187), ((float)250), ((float)427), ((float)66));
				if (GUI.Button(r, System.String.Empty, style))
				{
					UnityRuntimeServices.Invoke(((object)GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect))), "PlayPopup", new object[0], typeof(MonoBehaviour));
					// With no profile yet, each mode button opens the new-profile dialog first. A
					// per-mode flag records which mode to resume once the profile is created; see
					// CustomizeWindowFunc.
					if (players.Count == 0)
					{
						isCustomizing = true;
						isCreatingNewPlayer = true;
						isVSComputerCreatePlayerFirst = true;
						playerPhotoIndex = 3;
						playerBallIndex = 10;
					}
					else
					{
						isVSComputer = true;
						scenarioIndex = 1;
						// The versus-computer dialog starts on scene 1 paired with opponent 2. The
						// scene arrows in VSCWindowFunc keep this pairing (scene s with opponent 3
						// - s).
						player2Photo = 2;
						player2Name = ((string)Illuminates.AINames[player2Photo]);
					}
				}
				style.normal.background = ((Texture2D)singlePlayerNormal);
				style.hover.background = ((Texture2D)singlePlayerHover);
				r = new Rect(((float)230), ((float)180), ((float)299), ((float)65));
				if (GUI.Button(r, System.String.Empty, style))
				{
					UnityRuntimeServices.Invoke(((object)GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect))), "PlayPopup", new object[0], typeof(MonoBehaviour));
					if (players.Count == 0)
					{
						isCustomizing = true;
						isCreatingNewPlayer = true;
						isSingleCreatePlayerFirst = true;
						playerPhotoIndex = 3;
						playerBallIndex = 10;
					}
					else
					{
						isSinglePlayer = true;
						scenarioIndex = 1;
					}
				}
				style.normal.background = ((Texture2D)multiplePlayersNormal);
				style.hover.background = ((Texture2D)multiplePlayersHover);
				r = new Rect(((float)210), ((float)320), ((float)381), ((float)67));
				if (GUI.Button(r, System.String.Empty, style))
				{
					UnityRuntimeServices.Invoke(((object)GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect))), "PlayPopup", new object[0], typeof(MonoBehaviour));
					if (players.Count == 0)
					{
						isCustomizing = true;
						isCreatingNewPlayer = true;
						isMultipleCreatePlayerFirst = true;
						playerPhotoIndex = 3;
						playerBallIndex = 10;
					}
					else
					{
						isMultiplePlayers = true;
						// Guest defaults must match what MPWindowFunc treats as player2Index -1.
						player2Name = "Guest";
						player2Photo = 6;
						player2Index = -1;
						scenarioIndex = 1;
					}
				}
				GUIStyle helloStyle = new GUIStyle();
				helloStyle.font = textFont;
				helloStyle.normal.textColor = Color.white;
				helloStyle.alignment = TextAnchor.MiddleCenter;
				// players[playerIndex] is read only when at least one profile exists. With none,
				// the plain greeting is shown.
				string player1 = (string)(players.Count <= 0 ? "Welcome" : RuntimeServices.Coerce(RuntimeServices.InvokeBinaryOperator("op_Addition", 
				      ((object)"Welcome back ,  "), 
				      ((object)RuntimeServices.GetProperty(((object)players[playerIndex]), "Name"))), 
				      typeof(string)));
				r = new Rect(((float)200), ((float)400), ((float)400), ((float)30));
				GUI.Box(r, player1, helloStyle);
				style.normal.background = ((Texture2D)playerSelectNormal);
				style.hover.background = ((Texture2D)playerSelectHover);
				r = new Rect(((float)275), ((float)430), ((float)249), ((float)40));
				if (GUI.Button(r, System.String.Empty, style))
				{
					UnityRuntimeServices.Invoke(((object)GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect))), "PlayPopup", new object[0], typeof(MonoBehaviour));
					// Saved so that Cancel in the player-select dialog can undo a change of
					// highlighted row.
					prePlayerIndex = playerIndex;
					isSelectingPlayer = true;
				}
				style.normal.background = ((Texture2D)helpNormal);
				style.hover.background = ((Texture2D)helpHover);
				r = new Rect(((float)150), ((float)500), ((float)166), ((float)44));
				if (GUI.Button(r, System.String.Empty, style))
				{
					UnityRuntimeServices.Invoke(((object)GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect))), "PlayPopup", new object[0], typeof(MonoBehaviour));
					isHelp1 = true;
				}
				style.normal.background = ((Texture2D)top10Normal);
				style.hover.background = ((Texture2D)top10Hover);
				r = new Rect(((float)317), ((float)500), ((float)166), ((float)44));
				if (GUI.Button(r, System.String.Empty, style))
				{
					UnityRuntimeServices.Invoke(((object)GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect))), "PlayPopup", new object[0], typeof(MonoBehaviour));
					isHighscore = true;
				}
				style.normal.background = ((Texture2D)optionNormal);
				style.hover.background = ((Texture2D)optionHover);
				r = new Rect(((float)484), ((float)500), ((float)166), ((float)44));
				if (GUI.Button(r, System.String.Empty, style))
				{
					// Take the snapshots before the dialog draws, so that Cancel restores the
					// values from before this visit. The music volume is not snapshotted here;
					// Cancel reloads it from Game.musicVolume.
					isOption = true;
					preQualityLevel = QualitySettings.currentLevel;
					isFullScreen = Screen.fullScreen;
					preSoundVolume = ((float)Game.soundVolume);
					UnityRuntimeServices.Invoke(((object)GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect))), "PlayPopup", new object[0], typeof(MonoBehaviour));
				}
				style.normal.background = ((Texture2D)exitNormal);
				style.hover.background = ((Texture2D)exitHover);
				r = new Rect(((float)750), ((float)550), ((float)42), ((float)42));
				if (GUI.Button(r, System.String.Empty, style))
				{
					isExit = true;
					UnityRuntimeServices.Invoke(((object)GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect))), "PlayPopup", new object[0], typeof(MonoBehaviour));
				}
			}
		}
	}
	
	/// <summary>
	/// Fixed 400x300 window at 200,150, which is centred on an 800x600 screen.
	/// </summary>
	public virtual void  SelectPlayer()
	{
		GUIStyle boxStyle = new GUIStyle();
		boxStyle.normal.background = ((Texture2D)playerselect_dialog);
		Rect boxRect = new Rect(((float)200), ((float)150), ((float)400), ((float)300));
		Rect r = GUI.Window(0, boxRect, id => PSWindowFunc(), System.String.Empty, boxStyle);
	}
	
	/// <summary>
	/// Player-select window body. Up to six profiles are listed, starting at startPlayerIndex.
	/// </summary>
	public virtual void  PSWindowFunc()
	{
		// The select window calls FocusWindow(0) every frame. Child dialogs opened from it
		// (confirm 10, customize 1, name taken 11) are brought to front, and focus is taken only
		// when none of them is open. Otherwise the child would sink behind this window.
		if (isDeletingPlayer)
		{
			GUI.BringWindowToFront(10);
		}
		if (isCustomizing)
		{
			GUI.BringWindowToFront(1);
		}
		if (isNameAlreadyExist)
		{
			GUI.BringWindowToFront(11);
		}
		if (!isDeletingPlayer && !isCustomizing && !isNameAlreadyExist)
		{
			GUI.FocusWindow(0);
		}
		GUIStyle selectStyle = new GUIStyle();
		selectStyle.fixedWidth = ((float)170);
		selectStyle.fixedHeight = ((float)25);
		selectStyle.font = textFont;
		selectStyle.normal.textColor = Color.white;
		selectStyle.onNormal.background = ((Texture2D)playerlist_select);
		string[] playerList = new string[System.Math.Min(6, players.Count)];
		int i;
		// Row i shows players[startPlayerIndex + i]. Example: with 9 profiles and startPlayerIndex
		// 3, rows 0..5 show profiles 3..8.
		for (i = 0; ((int)i) < 6 && ((int)i) < ((int)players.Count); i = checked(((int)i) + 1))
		{
			playerList[i] = ((string)RuntimeServices.Coerce(((object)RuntimeServices.GetProperty(((object)players[((int)i) + checked(((int)startPlayerIndex))]), "Name")), typeof(string)));
		}
		Rect frameRect = new Rect(((float)21), ((float)55), ((float)180), ((float)184));
		GUI.BeginGroup(frameRect, System.String.Empty, playerlistStyle);
		// Each row is 25 px high, so the grid height is 25 per profile, capped at 6 rows (150 px).
		if (!(((int)players.Count) < ((int)6)))
		{
			frameRect = new Rect(((float)5), ((float)5), ((float)180), ((float)150));
		}
		else
		{
			frameRect = new Rect(((float)5), ((float)5), ((float)180), ((float)checked(((int)players.Count) * 25)));
		}
		// The grid works in row numbers, so the absolute playerIndex is converted to a row and
		// back by the startPlayerIndex offset.
		playerIndex = GUI.SelectionGrid(frameRect, ((int)playerIndex) - ((int)startPlayerIndex), playerList, 1, selectStyle) + ((int)startPlayerIndex);
		frameRect = new Rect(((float)50), ((float)160), ((float)33), ((float)20));
		if (GUI.Button(frameRect, System.String.Empty, arrowStyle_up))
		{
			if (((int)startPlayerIndex) > ((int)0))
			{
				startPlayerIndex = checked(((int)startPlayerIndex) - 1);
				Game.startPlayerIndex = startPlayerIndex;
				UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			    "PlayPopup", 
			    new object[0], 
			    typeof(MonoBehaviour));
			}
		}
		frameRect = new Rect(((float)100), ((float)160), ((float)33), ((float)20));
		if (GUI.Button(frameRect, System.String.Empty, arrowStyle_down))
		{
			// Scroll down only while more than six profiles lie at or below the first visible row.
			// Example: 9 profiles, start 3: 9 - 3 = 6, so the list stops scrolling there.
			if (((int)checked(((int)players.Count) - ((int)startPlayerIndex))) > ((int)6))
			{
				startPlayerIndex = checked(((int)startPlayerIndex) + 1);
				Game.startPlayerIndex = startPlayerIndex;
				UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			}
		}
		GUI.EndGroup();
		frameRect = new Rect(((float)260), ((float)63), ((float)80), ((float)30));
		if (GUI.Button(frameRect, System.String.Empty + "New", buttonStyle))
		{
			isCustomizing = true;
			isCreatingNewPlayer = true;
			playerPhotoIndex = 3;
			playerBallIndex = 10;
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
		}
		frameRect = new Rect(((float)260), ((float)105), ((float)80), ((float)30));
		if (GUI.Button(frameRect, System.String.Empty + "Customize", buttonStyle))
		{
			// Customize needs an existing profile to read Photo and Ball from.
			if (players.Count == 0)
			{
				return;
			}
			isCustomizing = true;
			isCreatingNewPlayer = false;
			playerPhotoIndex = ((int)RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Photo")));
			playerBallIndex = ((int)RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Ball")));
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
		}
		frameRect = new Rect(((float)260), ((float)147), ((float)80), ((float)30));
		// Only raises the confirm dialog, and only while a profile exists. The removal happens in
		// AREWindowFunc on OK.
		if (GUI.Button(frameRect, System.String.Empty + "Delete", buttonStyle))
		{
			isDeletingPlayer = players.Count > 0;
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
		}
		if (GUI.Button(new Rect(((float)100), ((float)250), ((float)80), ((float)30)), System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isSelectingPlayer = false;
			isDeleted = false;
			// Re-derive AILock for the newly chosen profile with the same mapping as in Start,
			// then persist the choice.
			if (players.Count > 0)
			{
				object obj = RuntimeServices.GetProperty(((object)players[playerIndex]), "sceneUnlock");
				if (RuntimeServices.EqualityOperator(((object)obj), ((object)0)))
				{
					AILock = 2;
				}
				else
				{
					object obj1 = RuntimeServices.GetProperty(((object)players[playerIndex]), "sceneUnlock");
					if (RuntimeServices.EqualityOperator(((object)obj1), ((object)1)))
					{
						AILock = 1;
					}
					else
					{
						AILock = 0;
					}
				}
			}
			Game.currentPlayer = playerIndex;
			Game.WriteData();
		}
		if (GUI.Button(new Rect(((float)220), ((float)250), ((float)80), ((float)30)), System.String.Empty + "Cancel", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// After a delete, the saved prePlayerIndex may be out of range. In that case the reset
			// done by the delete is kept instead.
			if (!isDeleted)
			{
				if (((int)players.Count) > ((int)0))
				{
					playerIndex = prePlayerIndex;
					playerBallIndex = ((int)RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Ball")));
					playerPhotoIndex = ((int)RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Photo")));
				}
				else
				{
					playerBallIndex = 10;
					playerPhotoIndex = 3;
				}
			}
			isSelectingPlayer = false;
			isDeleted = false;
		}
	}
	
	/// <summary>
	/// Shares window id 1 between "new" and "customize", and the background differs by mode. The
	/// quarter-screen rect is 200,150,400,300 on an 800x600 screen.
	/// </summary>
	public virtual void  Customize()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = ((Texture2D)(isCreatingNewPlayer ? newplayer_dialog : customize_dialog));
		Rect r = new Rect(((float)(((int)Screen.width) / 4)), ((float)(((int)Screen.height) / 4)), ((float)(((int)Screen.width) / 2)), ((float)(((int)Screen.height) / 2)));
		r = GUI.Window(1, r, id => CustomizeWindowFunc(), System.String.Empty, style);
	}
	
	/// <summary>
	/// Customize/new-profile body. The name is editable only for a new profile and is capped at 11
	/// characters. An existing profile's name is shown but the edited value is discarded.
	/// </summary>
	public virtual void  CustomizeWindowFunc()
	{
		if (isNameAlreadyExist)
		{
			GUI.BringWindowToFront(11);
		}
		else
		{
			GUI.FocusWindow(1);
		}
		Rect r = new Rect();
		r = new Rect(((float)145), ((float)61), ((float)206), ((float)26));
		GUIStyle textfieldStyle = new GUIStyle();
		textfieldStyle.alignment = TextAnchor.UpperLeft;
		textfieldStyle.font = textFont;
		textfieldStyle.normal.background = ((Texture2D)textarea);
		if (isCreatingNewPlayer)
		{
			newName = GUI.TextField(r, newName, 11, textfieldStyle);
		}
		else
		{
			GUI.TextField(r, ((string)RuntimeServices.Coerce(((object)RuntimeServices.GetProperty(((object)players[playerIndex]), "Name")), 
				      typeof(string))), 
				      11, 
				      textfieldStyle);
		}
		// With no profiles, ballUnlock is taken as 0, so every lockable ball compares as locked.
		object curBall = ((int)players.Count) <= ((int)0) ? (object)0 : RuntimeServices.GetProperty(((object)players[playerIndex]), "ballUnlock");
		GUIStyle ballStyle = new GUIStyle();
		r = new Rect((float)30, (float)112, (float)114, (float)98);
		GUI.BeginGroup(r);
		{
			r = new Rect(((float)27), ((float)25), ((float)60), ((float)60));
			ballStyle.normal.background = ((Texture2D)ballimages[
				RuntimeServices.NormalizeArrayIndex(((System.Array)ballimages), 
				      playerBallIndex)]);
			GUI.Box(r, System.String.Empty, ballStyle);
			// A new profile may use only balls 10..13, so 0..9 always show Lock here. For an
			// existing profile, a ball in 0..9 is locked when its index is at least ballUnlock.
			// Example: ballUnlock 4 leaves 0..3 usable and 4..9 locked.
			if (isCreatingNewPlayer && !(playerBallIndex > 9) && !(playerBallIndex < 0))
			{
				GUI.Box(r, "Lock", lockStyle);
			}
			if (!isCreatingNewPlayer && !(playerBallIndex > 9) && 
				RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", 
				                                      ((object)playerBallIndex), 
				                                      curBall)))
			{
				GUI.Box(r, "Lock", lockStyle);
			}
		}
		GUI.EndGroup();
		r = new Rect(((float)145), ((float)140), ((float)33), ((float)20));
		if (GUI.Button(r, System.String.Empty, arrowStyle_up))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Ball index wraps through 0..13 in both directions.
			if (((int)playerBallIndex) == 13)
			{
				playerBallIndex = 0;
			}
			else
			{
				playerBallIndex = checked(((int)playerBallIndex) + 1);
			}
		}
		r = new Rect(((float)145), ((float)175), ((float)33), ((float)20));
		if (GUI.Button(r, System.String.Empty, arrowStyle_down))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (((int)playerBallIndex) == 0)
			{
				playerBallIndex = 13;
			}
			else
			{
				playerBallIndex = checked(((int)playerBallIndex) - 1);
			}
		}
		GUIStyle photoStyle = new GUIStyle();
		r = new Rect(((float)232), ((float)122), ((float)114), ((float)98));
		GUI.BeginGroup(r);
		{
			r = new Rect(((float)9), ((float)14), ((float)96), ((float)70));
			photoStyle.normal.background = ((Texture2D)photographs[
				RuntimeServices.NormalizeArrayIndex(((System.Array)photographs), 
				      playerPhotoIndex)]);
			GUI.Box(r, System.String.Empty, photoStyle);
		}
		GUI.EndGroup();
		r = new Rect(((float)347), ((float)140), ((float)33), ((float)20));
		if (GUI.Button(r, System.String.Empty, arrowStyle_up))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Player photos are limited to 3..5 and wrap. Up steps down and down steps up.
			if (((int)playerPhotoIndex) == 3)
			{
				playerPhotoIndex = 5;
			}
			else
			{
				playerPhotoIndex = checked(((int)playerPhotoIndex) - 1);
			}
		}
		r = new Rect(((float)347), ((float)175), ((float)33), ((float)20));
		if (GUI.Button(r, System.String.Empty, arrowStyle_down))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (((int)playerPhotoIndex) == 5)
			{
				playerPhotoIndex = 3;
			}
			else
			{
				playerPhotoIndex = checked(((int)playerPhotoIndex) + 1);
			}
		}
		if (GUI.Button(new Rect(((float)100), ((float)250), ((float)80), ((float)30)), System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (isCreatingNewPlayer)
			{
				// An empty name or a lockable ball (below 10) silently keeps the dialog open.
				if (((string)newName) == System.String.Empty)
				{
					return;
				}
				if (playerBallIndex < 10)
				{
					return;
				}
				if (CheckName(((string)newName)))
				{
					Game.AddPlayer(((string)newName), ((int)playerPhotoIndex), ((int)playerBallIndex));
					// The new profile is appended, so it becomes the last index. The list scrolls
					// so that it is the bottom visible row. Example: 8 profiles gives
					// startPlayerIndex 2, showing 2..7. With 6 or fewer profiles the value is
					// clamped to 0.
					playerIndex = checked(((int)players.Count) - 1);
					Game.currentPlayer = playerIndex;
					startPlayerIndex = checked(((int)players.Count) - 6);
					if (((int)startPlayerIndex) < 0)
					{
						startPlayerIndex = 0;
					}
					Game.startPlayerIndex = startPlayerIndex;
					isCustomizing = false;
					isCreatingNewPlayer = false;
					newName = System.String.Empty;
					// A new profile is given the most restrictive opponent lock, matching
					// sceneUnlock 0.
					AILock = 2;
					// Resume the mode whose button opened this dialog while no profile existed,
					// with that mode's usual defaults. At most one of these flags is set at a
					// time.
					if (isSingleCreatePlayerFirst)
					{
						isSingleCreatePlayerFirst = false;
						isSinglePlayer = true;
						scenarioIndex = 1;
						UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			    "PlayPopup", 
			    new object[0], 
			    typeof(MonoBehaviour));
					}
					if (isVSComputerCreatePlayerFirst)
					{
						isVSComputerCreatePlayerFirst = false;
						isVSComputer = true;
						scenarioIndex = 1;
						player2Photo = 2;
						player2Name = ((string)Illuminates.AINames[player2Photo]);
						UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
					}
					if (isMultipleCreatePlayerFirst)
					{
						isMultipleCreatePlayerFirst = false;
						isMultiplePlayers = true;
						player2Name = "Guest";
						player2Photo = 6;
						player2Index = -1;
						scenarioIndex = 1;
						UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
					}
				}
				else
				{
					UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
					isNameAlreadyExist = true;
				}
			}
			else
			{
				// The same lock rule as the display above. A locked ball keeps the dialog open and
				// nothing is saved.
				if (!(playerBallIndex > 9) && 
					RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", 
					                                      ((object)playerBallIndex), 
					                                      ((object)RuntimeServices.GetProperty(((object)players[playerIndex]), "ballUnlock")))))
				{
					return;
				}
				isCustomizing = false;
				RuntimeServices.SetProperty(((object)players[playerIndex]), "Photo", ((object)playerPhotoIndex));
				RuntimeServices.SetProperty(((object)players[playerIndex]), "Ball", ((object)playerBallIndex));
			}
			// Reached for every OK that passes the checks, including a duplicate name, so the
			// profile data is written even when no change was made.
			Game.WriteData();
		}
		if (GUI.Button(new Rect(((float)220), ((float)250), ((float)80), ((float)30)), System.String.Empty + "Cancel", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Restore the working photo and ball from the selected profile, or reset them to the
			// new-profile defaults when there is no profile.
			if (isCreatingNewPlayer)
			{
				if (((int)players.Count) > ((int)0))
				{
					playerPhotoIndex = ((int)RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Photo")));
					playerBallIndex = ((int)RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Ball")));
				}
				else
				{
					playerPhotoIndex = 3;
					playerBallIndex = 10;
				}
			}
			// Cancelling drops any pending mode resume, so closing the new-profile dialog returns
			// to the plain menu.
			isSingleCreatePlayerFirst = false;
			isVSComputerCreatePlayerFirst = false;
			isMultipleCreatePlayerFirst = false;
			newName = System.String.Empty;
			isCustomizing = false;
			isCreatingNewPlayer = false;
		}
	}
	
	/// <summary>
	/// Returns false if any existing profile has exactly this name; with no profiles it returns
	/// true.
	/// </summary>
	public virtual bool  CheckName(string newName)
	{
		int i = 0;
		bool legal = true;
		for (; ((int)i) < ((int)((int)players.Count)); i = checked(((int)i) + 1))
		{
			if (RuntimeServices.EqualityOperator(((object)RuntimeServices.GetProperty(((object)players[i]), "Name")), ((object)newName)))
			{
				legal = false;
				break;
			}
		}
		return legal;
	}
	
	/// <summary>
	/// Window covers the middle 7/8 by 5/6 of the screen. On 800x600 that is 50,50,700,500.
	/// </summary>
	public virtual void  SinglePlayer()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = ((Texture2D)singleplayer_dialog);
		Rect r;
		r = checked(new Rect(((float)(((int)Screen.width) / 16)), ((float)(((int)Screen.height) / 12)), ((float)((7 * Screen.width) / 8)), ((float)((5 * Screen.height) / 6))));
		r = GUI.Window(2, r, id => SPWindowFunc(), System.String.Empty, style);
	}
	
	/// <summary>
	/// Single-player body. It shows the scene picker, the profile, the goal progress strip and the
	/// bonus mode.
	/// </summary>
	public virtual void  SPWindowFunc()
	{
		GUI.FocusWindow(2);
		Rect r;
		r = checked(new Rect(((float)((5 * Screen.width) / 16)), ((float)((Screen.height / 20) + 35)), ((float)(((int)Screen.width) / 4)), ((float)(((int)Screen.height) / 5))));
		GUIStyle imageStyle = new GUIStyle();
		GUI.BeginGroup(r, System.String.Empty);
		r = new Rect(((float)0), ((float)0), ((float)(((int)Screen.width) / 4)), ((float)(((int)Screen.height) / 5)));
		imageStyle.normal.background = ((Texture2D)sceneimages[
			RuntimeServices.NormalizeArrayIndex(((System.Array)sceneimages), 
			      checked(((int)scenarioIndex) - 1))]);
		GUI.Box(r, System.String.Empty, imageStyle);
		// Scene s is locked when s - 1 > sceneUnlock. Example: sceneUnlock 1 allows scenes 1 and 2
		// and locks scene 3.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", 
		              ((object)checked(((int)scenarioIndex) - 1)), 
		              ((object)RuntimeServices.GetProperty(((object)players[playerIndex]), "sceneUnlock")))))
		{
			GUI.Box(r, "Lock", lockStyle);
		}
		GUI.EndGroup();
		r = new Rect(((float)220), ((float)105), ((float)20), ((float)33));
		if (GUI.Button(r, System.String.Empty, arrowStyle_left))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Scene wraps through 1..3.
			if (((int)scenarioIndex) == 1)
			{
				scenarioIndex = 3;
			}
			else
			{
				scenarioIndex = checked(((int)scenarioIndex) - 1);
			}
		}
		r = new Rect(((float)460), ((float)105), ((float)20), ((float)33));
		if (GUI.Button(r, System.String.Empty, arrowStyle_right))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (((int)scenarioIndex) == 3)
			{
				scenarioIndex = 1;
			}
			else
			{
				scenarioIndex = checked(((int)scenarioIndex) + 1);
			}
		}
		r = new Rect(((float)250), ((float)185), ((float)200), ((float)30));
		GUI.Label(r, ((string)Illuminates.sceneIlluminates[
			RuntimeServices.NormalizeArrayIndex(((System.Array)Illuminates.sceneIlluminates), 
			      checked(((int)scenarioIndex) - 1))]), 
			                                                               frameStyle);
		r = new Rect(((float)62), ((float)65), ((float)114), ((float)123));
		GUIStyle photoStyle = new GUIStyle();
		GUI.BeginGroup(r);
		{
			r = new Rect(((float)0), ((float)0), ((float)114), ((float)25));
			UnityRuntimeServices.Invoke(((object)typeof(GUI)), 
			                            "Label", 
			                            new object[]{r, RuntimeServices.GetProperty(((object)players[playerIndex]), "Name"), frameStyle}, 
			                            typeof(MonoBehaviour));
			r = new Rect(((float)9), ((float)40), ((float)96), ((float)70));
			photoStyle.normal.background = ((Texture2D)photographs[
				RuntimeServices.NormalizeArrayIndex(((System.Array)photographs), 
				      RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Photo")))]);
			GUI.Box(r, System.String.Empty, photoStyle);
		}
		GUI.EndGroup();
		int i = 0;
		GUIStyle ballStyle = new GUIStyle();
		r = new Rect(((float)30), ((float)225), ((float)625), ((float)89));
		GUI.BeginGroup(r);
		{
			r = new Rect(((float)0), ((float)0), ((float)49), ((float)89));
			// Ten goal slots 64 px apart inside the group. Slots below ballUnlock use the "past"
			// icons. Example: ballUnlock 3 marks slots 0..2 as past.
			for (; ((int)i) < 10; i = checked(((int)i) + 1))
			{
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", 
				             ((object)i), 
				             ((object)RuntimeServices.GetProperty(((object)players[playerIndex]), "ballUnlock")))))
				{
					ballStyle.normal.background = ((Texture2D)goalScorePast[
						RuntimeServices.NormalizeArrayIndex(((System.Array)goalScorePast), 
						      ((int)i))]);
				}
				else
				{
					ballStyle.normal.background = ((Texture2D)goalScore[
						RuntimeServices.NormalizeArrayIndex(((System.Array)goalScore), 
						      ((int)i))]);
				}
				GUI.Box(r, System.String.Empty, ballStyle);
				r = new Rect(((float)(((float)r.x) + 64)), ((float)0), ((float)49), ((float)89));
			}
		}
		// Nine small arrows sit in the 15 px gaps between the ten slots. They start at x 49, the
		// right edge of slot 0, and step by the same 64 px.
		GUIStyle ins_arrowStyle = new GUIStyle();
		ins_arrowStyle.normal.background = ((Texture2D)small_arrow);
		r = new Rect(((float)49), ((float)37), ((float)15), ((float)15));
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = ((float)(((float)r.x) + 64));
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = ((float)(((float)r.x) + 64));
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = ((float)(((float)r.x) + 64));
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = ((float)(((float)r.x) + 64));
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = ((float)(((float)r.x) + 64));
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = ((float)(((float)r.x) + 64));
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = ((float)(((float)r.x) + 64));
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = ((float)(((float)r.x) + 64));
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		GUI.EndGroup();
		r = new Rect(((float)270), ((float)360), ((float)20), ((float)33));
		// There are only two bonus modes, so both arrows flip the same flag.
		if (GUI.Button(r, System.String.Empty, arrowStyle_left))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isbonusStandardMode = !isbonusStandardMode;
		}
		r = new Rect(((float)410), ((float)360), ((float)20), ((float)33));
		if (GUI.Button(r, System.String.Empty, arrowStyle_right))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isbonusStandardMode = !isbonusStandardMode;
		}
		int bonusModeIndex = isbonusStandardMode ? 0 : 1;
		r = new Rect(((float)300), ((float)360), ((float)100), ((float)30));
		GUI.Box(r, ((string)Illuminates.bonusModeName[
			RuntimeServices.NormalizeArrayIndex(((System.Array)Illuminates.bonusModeName), 
			      ((int)bonusModeIndex))]), 
			      frameStyle);
		r = new Rect(((float)50), ((float)395), ((float)600), ((float)30));
		GUI.Label(r, ((string)Illuminates.bonusModeIlluminate[
			RuntimeServices.NormalizeArrayIndex(((System.Array)Illuminates.bonusModeIlluminate), 
			      ((int)bonusModeIndex))]), 
			      frameStyle);
		r = new Rect(((float)250), ((float)448), ((float)80), ((float)30));
		if (GUI.Button(r, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// OK on a locked scene is ignored. The check must match the Lock overlay above.
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", 
			              ((object)checked(((int)scenarioIndex) - 1)), 
			              ((object)RuntimeServices.GetProperty(((object)players[playerIndex]), "sceneUnlock")))))
			{
				return;
			}
			Game.isSingle = true;
			// The level to play comes from ballUnlock, and the last passed level is one below it.
			// Example: ballUnlock 4 gives singleLevel 4 and singleLevelPast 3.
			Game.singleLevel = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "ballUnlock"));
			Game.useBonus = isbonusStandardMode;
			Game.player1Name = ((string)RuntimeServices.Coerce(((object)RuntimeServices.GetProperty(((object)players[playerIndex]), "Name")), 
				      typeof(string)));
			Game.player1Photo = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Photo"));
			Game.player1Ball = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Ball"));
			Game.singleLevelPast = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", 
			                                                          ((object)RuntimeServices.GetProperty(((object)players[playerIndex]), "ballUnlock")), 
			                                                          ((object)1)));
			Game.player1Sum = 0;
			// scenarioIndex 1..3 doubles as the build index of the scene to load. This relies on
			// the scene order in the build list.
			Application.LoadLevel(((int)scenarioIndex));
		}
		r = new Rect(((float)370), ((float)448), ((float)80), ((float)30));
		if (GUI.Button(r, System.String.Empty + "Back", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isSinglePlayer = false;
			// Leaving resets the bonus mode, so the next visit starts in standard mode.
			isbonusStandardMode = true;
		}
	}
	
	public virtual void  VSComputer()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = ((Texture2D)vscomputer_dialog);
		Rect r;
		r = checked(new Rect(((float)(((int)Screen.width) / 16)), ((float)(((int)Screen.height) / 12)), ((float)((7 * Screen.width) / 8)), ((float)((5 * Screen.height) / 6))));
		r = GUI.Window(3, r, id => VSCWindowFunc(), System.String.Empty, style);
	}
	
	/// <summary>
	/// Versus-computer body. The opponent is not chosen separately; it follows the scene.
	/// </summary>
	public virtual void  VSCWindowFunc()
	{
		GUI.FocusWindow(3);
		Rect r = new Rect(((float)250), ((float)65), ((float)200), ((float)120));
		GUIStyle styleImage = new GUIStyle();
		GUI.BeginGroup(r, System.String.Empty);
		r = new Rect(((float)0), ((float)0), ((float)(((int)Screen.width) / 4)), ((float)(((int)Screen.height) / 5)));
		styleImage.normal.background = ((Texture2D)sceneimages[
			RuntimeServices.NormalizeArrayIndex(((System.Array)sceneimages), 
			      checked(((int)scenarioIndex) - 1))]);
		GUI.Box(r, System.String.Empty, styleImage);
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", 
		              ((object)checked(((int)scenarioIndex) - 1)), 
		              ((object)RuntimeServices.GetProperty(((object)players[playerIndex]), "sceneUnlock")))))
		{
			GUI.Box(r, "Lock", lockStyle);
		}
		GUI.EndGroup();
		r = new Rect(((float)220), ((float)105), ((float)20), ((float)33));
		if (GUI.Button(r, System.String.Empty, arrowStyle_left))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (((int)scenarioIndex) == 1)
			{
				scenarioIndex = 3;
			}
			else
			{
				scenarioIndex = checked(((int)scenarioIndex) - 1);
			}
			// Scene and opponent step in opposite directions so that scene s always pairs with
			// opponent 3 - s (1 with 2, 2 with 1, 3 with 0). Both wrap together.
			if (((int)player2Photo) == 2)
			{
				player2Photo = 0;
			}
			else
			{
				player2Photo = checked(((int)player2Photo) + 1);
			}
		}
		r = new Rect(((float)460), ((float)105), ((float)20), ((float)33));
		if (GUI.Button(r, System.String.Empty, arrowStyle_right))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (((int)scenarioIndex) == 3)
			{
				scenarioIndex = 1;
			}
			else
			{
				scenarioIndex = checked(((int)scenarioIndex) + 1);
			}
			if (((int)player2Photo) == 0)
			{
				player2Photo = 2;
			}
			else
			{
				player2Photo = checked(((int)player2Photo) - 1);
			}
		}
		r = new Rect(((float)250), ((float)185), ((float)200), ((float)30));
		GUI.Label(r, ((string)Illuminates.sceneIlluminates[
			RuntimeServices.NormalizeArrayIndex(((System.Array)Illuminates.sceneIlluminates), 
			      checked(((int)scenarioIndex) - 1))]), 
			      frameStyle);
		r = new Rect(((float)250), ((float)448), ((float)80), ((float)30));
		if (GUI.Button(r, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Only the scene lock is checked before starting.
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", 
			              ((object)checked(((int)scenarioIndex) - 1)), 
			              ((object)RuntimeServices.GetProperty(((object)players[playerIndex]), "sceneUnlock")))))
			{
				return;
			}
			Game.isSingle = false;
			Game.isAIUsed = true;
			// The opponent's photo index also serves as its AI level and indexes AINames and
			// AIBalls, so those tables must share the 0..2 order.
			Game.AILevel = ((int)player2Photo);
			Game.player1Name = ((string)RuntimeServices.Coerce(((object)RuntimeServices.GetProperty(((object)players[playerIndex]), "Name")), 
				      typeof(string)));
			Game.player1Photo = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Photo"));
			Game.player1Ball = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Ball"));
			Game.player2Name = ((string)Illuminates.AINames[
				RuntimeServices.NormalizeArrayIndex(((System.Array)Illuminates.AINames), 
				      ((int)player2Photo))]);
			Game.player2Photo = ((int)player2Photo);
			Game.player2Ball = ((int)Illuminates.AIBalls[
				RuntimeServices.NormalizeArrayIndex(((System.Array)Illuminates.AIBalls), 
				      ((int)player2Photo))]);
			Game.player1Sum = 0;
			// Versus-computer always plays with bonus on and ignores the bonus mode choice.
			Game.useBonus = true;
			Game.passLevel = false;
			Application.LoadLevel(((int)scenarioIndex));
		}
		r = new Rect(((float)370), ((float)448), ((float)80), ((float)30));
		if (GUI.Button(r, System.String.Empty + "Back", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isVSComputer = false;
		}
		r = new Rect(((float)90), ((float)226), ((float)114), ((float)123));
		GUIStyle photoStyle = new GUIStyle();
		GUI.BeginGroup(r);
		{
			r = new Rect(((float)0), ((float)0), ((float)114), ((float)25));
			UnityRuntimeServices.Invoke(((object)typeof(GUI)), 
			                            "Label", 
			                            new object[]{r, RuntimeServices.GetProperty(((object)players[playerIndex]), "Name"), frameStyle}, 
			                            typeof(MonoBehaviour));
			r = new Rect(((float)9), ((float)40), ((float)96), ((float)70));
			photoStyle.normal.background = ((Texture2D)photographs[
				RuntimeServices.NormalizeArrayIndex(((System.Array)photographs), 
				      RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Photo")))]);
			GUI.Box(r, System.String.Empty, photoStyle);
		}
		GUI.EndGroup();
		r = new Rect(((float)454), ((float)226), ((float)114), ((float)123));
		GUI.BeginGroup(r);
		{
			r = new Rect(((float)0), ((float)0), ((float)114), ((float)25));
			GUI.Label(r, ((string)Illuminates.AINames[
				RuntimeServices.NormalizeArrayIndex(((System.Array)Illuminates.AINames), 
				      ((int)player2Photo))]), 
				      frameStyle);
			r = new Rect(((float)9), ((float)40), ((float)96), ((float)70));
			photoStyle.normal.background = ((Texture2D)photographs[
				RuntimeServices.NormalizeArrayIndex(((System.Array)photographs), 
				      ((int)player2Photo))]);
			GUI.Box(r, System.String.Empty, photoStyle);
			// Example: AILock 2 marks opponents 0 and 1 as locked.
			if (((int)AILock) > ((int)player2Photo))
			{
				GUI.Box(r, "Lock", lockStyle);
			}
		}
		GUI.EndGroup();
		r = new Rect(((float)50), ((float)380), ((float)600), ((float)30));
		GUI.Label(r, ((string)Illuminates.AIIlluminates[
			RuntimeServices.NormalizeArrayIndex(((System.Array)Illuminates.AIIlluminates), 
			      ((int)player2Photo))]), 
			                                             frameStyle);
	}
	
	public virtual void  MultiplePlayers()
	{
		GUIStyle boxStyle = new GUIStyle();
		boxStyle.normal.background = ((Texture2D)multipleplayer_dialog);
		Rect r;
		r = checked(new Rect(((float)(((int)Screen.width) / 16)), ((float)(((int)Screen.height) / 12)), ((float)((7 * Screen.width) / 8)), ((float)((5 * Screen.height) / 6))));
		r = GUI.Window(4, r, id => MPWindowFunc(), System.String.Empty, boxStyle);
	}
	
	/// <summary>
	/// Two-player body. Player two is the guest or any other profile.
	/// </summary>
	public virtual void  MPWindowFunc()
	{
		GUI.FocusWindow(4);
		Rect r;
		r = new Rect(((float)250), ((float)65), ((float)200), ((float)120));
		GUIStyle imageStyle = new GUIStyle();
		GUI.BeginGroup(r, System.String.Empty);
		r = new Rect(((float)0), ((float)0), ((float)(((int)Screen.width) / 4)), ((float)(((int)Screen.height) / 5)));
		imageStyle.normal.background = ((Texture2D)sceneimages[
			RuntimeServices.NormalizeArrayIndex(((System.Array)sceneimages), 
			      checked(((int)scenarioIndex) - 1))]);
		GUI.Box(r, System.String.Empty, imageStyle);
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", 
		              ((object)checked(((int)scenarioIndex) - 1)), 
		              ((object)RuntimeServices.GetProperty(((object)players[playerIndex]), "sceneUnlock")))))
		{
			GUI.Box(r, "Lock", lockStyle);
		}
		GUI.EndGroup();
		r = new Rect(((float)220), ((float)105), ((float)20), ((float)33));
		if (GUI.Button(r, System.String.Empty, arrowStyle_left))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (((int)scenarioIndex) == 1)
			{
				scenarioIndex = 3;
			}
			else
			{
				scenarioIndex = checked(((int)scenarioIndex) - 1);
			}
		}
		r = new Rect(((float)460), ((float)105), ((float)20), ((float)33));
		if (GUI.Button(r, System.String.Empty, arrowStyle_right))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (((int)scenarioIndex) == 3)
			{
				scenarioIndex = 1;
			}
			else
			{
				scenarioIndex = checked(((int)scenarioIndex) + 1);
			}
		}
		r = new Rect(((float)250), ((float)185), ((float)200), ((float)30));
		GUI.Label(r, ((string)Illuminates.sceneIlluminates[
			RuntimeServices.NormalizeArrayIndex(((System.Array)Illuminates.sceneIlluminates), 
			      checked(((int)scenarioIndex) - 1))]), 
			      frameStyle);
		r = new Rect(((float)250), ((float)448), ((float)80), ((float)30));
		if (GUI.Button(r, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", 
			              ((object)checked(((int)scenarioIndex) - 1)), 
			              ((object)RuntimeServices.GetProperty(((object)players[playerIndex]), "sceneUnlock")))))
			{
				return;
			}
			Game.isSingle = false;
			Game.isAIUsed = false;
			Game.useBonus = isbonusStandardMode;
			Game.player1Name = ((string)RuntimeServices.Coerce(((object)RuntimeServices.GetProperty(((object)players[playerIndex]), "Name")), 
				      typeof(string)));
			Game.player1Photo = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Photo"));
			Game.player1Ball = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Ball"));
			Game.player1Sum = 0;
			// Guest values must match the defaults set when the dialog opens. The second player's
			// running sum is reset only for a real profile.
			if (((int)player2Index) == -1)
			{
				Game.player2Name = "Guest";
				Game.player2Photo = 6;
				Game.player2Ball = 10;
			}
			else
			{
				Game.player2Name = ((string)RuntimeServices.Coerce(((object)RuntimeServices.GetProperty(((object)players[player2Index]), "Name")), 
				          typeof(string)));
				Game.player2Photo = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[player2Index]), "Photo"));
				Game.player2Ball = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[player2Index]), "Ball"));
				Game.player2Sum = 0;
			}
			Application.LoadLevel(((int)scenarioIndex));
		}
		r = new Rect(((float)370), ((float)448), ((float)80), ((float)30));
		if (GUI.Button(r, System.String.Empty + "Back", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isMultiplePlayers = false;
		}
		r = new Rect(((float)90), ((float)225), ((float)114), ((float)123));
		GUIStyle photoStyle = new GUIStyle();
		GUI.BeginGroup(r);
		{
			r = new Rect(((float)0), ((float)0), ((float)114), ((float)25));
			UnityRuntimeServices.Invoke(((object)typeof(GUI)), 
			                            "Label", 
			                            new object[]{r, RuntimeServices.GetProperty(((object)players[playerIndex]), "Name"), frameStyle}, 
			                            typeof(MonoBehaviour));
			r = new Rect(((float)9), ((float)40), ((float)96), ((float)70));
			photoStyle.normal.background = ((Texture2D)photographs[
				RuntimeServices.NormalizeArrayIndex(((System.Array)photographs), 
				      RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Photo")))]);
			GUI.Box(r, System.String.Empty, photoStyle);
		}
		GUI.EndGroup();
		r = new Rect(((float)479), ((float)225), ((float)114), ((float)123));
		GUI.BeginGroup(r);
		{
			r = new Rect(((float)0), ((float)0), ((float)114), ((float)25));
			GUI.Label(r, player2Name, frameStyle);
			r = new Rect(((float)9), ((float)40), ((float)96), ((float)70));
			photoStyle.normal.background = ((Texture2D)photographs[
				RuntimeServices.NormalizeArrayIndex(((System.Array)photographs), 
				      player2Photo)]);
			GUI.Box(r, System.String.Empty, photoStyle);
		}
		GUI.EndGroup();
		r = new Rect(((float)445), ((float)255), ((float)33), ((float)20));
		if (GUI.Button(r, System.String.Empty, arrowStyle_up))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Cycling needs at least one profile besides the current one. Up steps toward -1
			// (guest), then wraps to the last profile. The current player's index is skipped once.
			if (((int)players.Count) > ((int)1))
			{
				player2Index = checked(((int)player2Index) - 1);
				if (((int)player2Index) < (-1))
				{
					player2Index = checked(((int)players.Count) - 1);
				}
				if (((int)player2Index) == ((int)playerIndex))
				{
					player2Index = checked(((int)player2Index) - 1);
				}
				// Example: 3 profiles, current 0. Down goes -1, then 1 (0 is skipped), then 2,
				// then back to -1. Up from -1 goes to 2.
				if (((int)player2Index) == (-1))
				{
					player2Photo = 6;
					player2Name = "Guest";
				}
				else
				{
					player2Photo = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[player2Index]), "Photo"));
					player2Name = ((string)RuntimeServices.Coerce(((object)RuntimeServices.GetProperty(((object)players[player2Index]), 
					              "Name")), 
					              typeof(string)));
				}
			}
		}
		r = new Rect(((float)445), ((float)290), ((float)33), ((float)20));
		if (GUI.Button(r, System.String.Empty, arrowStyle_down))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (((int)players.Count) > ((int)1))
			{
				// Down steps forward, skips the current player, and wraps past the end back to the
				// guest.
				player2Index = checked(((int)player2Index) + 1);
				if (((int)player2Index) == ((int)playerIndex))
				{
					player2Index = checked(((int)player2Index) + 1);
				}
				if (!(((int)player2Index) < ((int)players.Count)))
				{
					player2Index = -1;
				}
				if (((int)player2Index) == (-1))
				{
					player2Photo = 6;
					player2Name = "Guest";
				}
				else
				{
					player2Photo = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[player2Index]), "Photo"));
					player2Name = ((string)RuntimeServices.Coerce(((object)RuntimeServices.GetProperty(((object)players[player2Index]), 
					              "Name")), 
					              typeof(string)));
				}
			}
		}
		r = new Rect(((float)270), ((float)360), ((float)20), ((float)33));
		if (GUI.Button(r, System.String.Empty, arrowStyle_left))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isbonusStandardMode = !isbonusStandardMode;
		}
		r = new Rect(((float)410), ((float)360), ((float)20), ((float)33));
		if (GUI.Button(r, System.String.Empty, arrowStyle_right))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isbonusStandardMode = !isbonusStandardMode;
		}
		int bonusModeIndex = isbonusStandardMode ? 0 : 1;
		r = new Rect(((float)300), ((float)360), ((float)100), ((float)30));
		GUI.Box(r, ((string)Illuminates.bonusModeName[
			RuntimeServices.NormalizeArrayIndex(((System.Array)Illuminates.bonusModeName), 
			      ((int)bonusModeIndex))]), 
			      frameStyle);
		r = new Rect(((float)50), ((float)395), ((float)600), ((float)30));
		GUI.Label(r, ((string)Illuminates.bonusModeIlluminate[
			RuntimeServices.NormalizeArrayIndex(((System.Array)Illuminates.bonusModeIlluminate), 
			      ((int)bonusModeIndex))]), 
			      frameStyle);
	}
	
	/// <summary>
	/// Full-screen help page one. While open, OnGUI draws nothing else.
	/// </summary>
	public virtual void  Help1()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = ((Texture2D)help1_dialog);
		Rect r;
		r = checked(new Rect(((float)0), ((float)0), ((float)Screen.width), ((float)Screen.height)));
		r = GUI.Window(5, r, id => H1WindowFunc(), System.String.Empty, style);
	}
	
	public virtual void  H1WindowFunc()
	{
		GUI.FocusWindow(5);
		Rect r = checked(new Rect(((float)((3 * Screen.width) / 4)), ((float)((9 * Screen.height) / 10)), ((float)((int)Screen.width / 10)), ((float)(((int)Screen.height) / 20))));
		if (GUI.Button(r, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isHelp1 = false;
		}
		r = checked(new Rect(((float)((7 * Screen.width) / 8)), ((float)((9 * Screen.height) / 10)), ((float)((int)Screen.width / 10)), ((float)(((int)Screen.height) / 20))));
		if (GUI.Button(r, System.String.Empty + "Next", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Opening page two always starts from the default text at index 15.
			isHelp1 = false;
			isHelp2 = true;
			bonusIndex = 15;
		}
	}
	
	public virtual void  Help2()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = ((Texture2D)help2_dialog);
		Rect r;
		r = checked(new Rect(((float)0), ((float)0), ((float)Screen.width), ((float)Screen.height)));
		r = GUI.Window(6, r, id => H2WindowFunc(), System.String.Empty, style);
	}
	
	public virtual void  H2WindowFunc()
	{
		GUI.FocusWindow(6);
		Rect r = checked(new Rect(((float)((3 * Screen.width) / 4)), ((float)((9 * Screen.height) / 10)), ((float)((int)Screen.width / 10)), ((float)(((int)Screen.height) / 20))));
		if (GUI.Button(r, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isHelp2 = false;
		}
		r = checked(new Rect(((float)((7 * Screen.width) / 8)), ((float)((9 * Screen.height) / 10)), ((float)((int)Screen.width / 10)), ((float)(((int)Screen.height) / 20))));
		if (GUI.Button(r, System.String.Empty + "Previous", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isHelp2 = false;
			isHelp1 = true;
		}
		GUIStyle detailStyle = new GUIStyle();
		detailStyle.fixedHeight = ((float)25);
		detailStyle.font = textFont;
		// The text colour alternates by parity of the selected index, so neighbouring icons read
		// differently. The default index 15 uses the odd colour.
		if (bonusIndex % 2 == 0)
		{
			detailStyle.normal.textColor = new Color(((float)0.7), ((float)0.87), ((float)0.415));
		}
		else
		{
			detailStyle.normal.textColor = new Color(((float)0.945), ((float)0.5), ((float)0.674));
		}
		detailStyle.alignment = TextAnchor.MiddleCenter;
		r = new Rect(((float)32), ((float)450), ((float)700), ((float)50));
		GUI.TextArea(r, ((string)Illuminates.bonusIlluminates[
			RuntimeServices.NormalizeArrayIndex(((System.Array)Illuminates.bonusIlluminates), 
			      ((int)bonusIndex))]), 
			      detailStyle);
		GUIStyle bonusStyle = new GUIStyle();
		// The icons sit in two rows: even indices on the lower row (y 311) and odd on the upper (y
		// 175), stepping right about 80 px per pair.
		r = new Rect(((float)78), ((float)311), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[0]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 0;
		}
		r = new Rect(((float)78), ((float)175), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[1]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 1;
		}
		r = new Rect(((float)158), ((float)311), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[2]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 2;
		}
		r = new Rect(((float)161), ((float)174), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[3]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 3;
		}
		r = new Rect(((float)238), ((float)311), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[4]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 4;
		}
		r = new Rect(((float)242), ((float)175), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[5]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 5;
		}
		r = new Rect(((float)319), ((float)311), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[6]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 6;
		}
		r = new Rect(((float)324), ((float)175), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[7]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 7;
		}
		r = new Rect(((float)397), ((float)311), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[8]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 8;
		}
		r = new Rect(((float)405), ((float)175), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[9]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 9;
		}
		r = new Rect(((float)478), ((float)311), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[10]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 10;
		}
		r = new Rect(((float)487), ((float)175), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[11]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 11;
		}
		r = new Rect(((float)558), ((float)311), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[12]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 12;
		}
		r = new Rect(((float)569), ((float)175), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[13]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 13;
		}
		r = new Rect(((float)635), ((float)311), ((float)50), ((float)50));
		bonusStyle.normal.background = ((Texture2D)bonusimages[14]);
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 14;
		}
	}
	
	public virtual void  Option()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = ((Texture2D)option_dialog);
		Rect r = new Rect(((float)(((int)Screen.width) / 4)), ((float)(((int)Screen.height) / 4)), ((float)(((int)Screen.width) / 2)), ((float)(((int)Screen.height) / 2)));
		r = GUI.Window(7, r, id => OWindowFunc(), System.String.Empty, style);
	}
	
	/// <summary>
	/// Options body. The sliders change music and sound live; quality arrows change the level
	/// immediately; the fullscreen toggle is only stored until OK.
	/// </summary>
	public virtual void  OWindowFunc()
	{
		GUI.FocusWindow(7);
		Rect r;
		r = checked(new Rect(((float)(((int)Screen.width) / 10 + 15)), ((float)(((int)Screen.height) / 10 + 12)), ((float)((3 * Screen.width) / 8 - 30)), ((float)(((int)Screen.height) / 20))));
		((AudioSource)audio).volume = GUI.HorizontalSlider(r, ((AudioSource)audio).volume, ((float)0), ((float)1));
		r = checked(new Rect(((float)(((int)Screen.width) / 10 + 15)), ((float)(11 * Screen.height / 60 - 2)), ((float)((3 * Screen.width) / 8 - 30)), ((float)(((int)Screen.height) / 20))));
		Game.soundVolume = GUI.HorizontalSlider(r, ((float)Game.soundVolume), ((float)0), ((float)1));
		r = checked(new Rect(((float)(((int)Screen.width) / 5 + 17)), ((float)(4 * Screen.height / 16 - 14)), ((float)((3 * Screen.width / 80) - 5)), ((float)(Screen.height / 20 - 5))));
		if (GUI.Button(r, System.String.Empty, arrowStyle_left))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			QualitySettings.DecreaseLevel();
		}
		r = checked(new Rect(((float)((7 * Screen.width) / 16 - 10)), ((float)(4 * ((int)Screen.height) / 16 - 14)), ((float)((3 * Screen.width / 80) - 5)), ((float)(Screen.height / 20 - 5))));
		if (GUI.Button(r, System.String.Empty, arrowStyle_right))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			QualitySettings.IncreaseLevel();
		}
		r = checked(new Rect(((float)((19 * Screen.width) / 80 + 2)), ((float)(4 * ((int)Screen.height) / 16 - 16)), ((float)((int)Screen.width / 5 - 8)), ((float)(Screen.height / 20 - 3))));
		// Shows the quality level by its enum name.
		GUI.Box(r, System.String.Empty + ((System.Enum)QualitySettings.currentLevel), frameStyle);
		r = checked(new Rect(((float)((13 * Screen.width) / 80 + 5)), ((float)(7 * Screen.height / 20 - 32)), ((float)((3 * Screen.width / 80) - 9)), ((float)(Screen.height / 20 - 9))));
		GUIStyle toggleStyle = new GUIStyle();
		toggleStyle.normal.background = ((Texture2D)toggleoff);
		toggleStyle.onNormal.background = ((Texture2D)toggleon);
		isFullScreen = GUI.Toggle(r, isFullScreen, System.String.Empty, toggleStyle);
		Rect exitRect = new Rect(((float)185), ((float)234), ((float)80), ((float)30));
		if (GUI.Button(exitRect, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isOption = false;
			// OK applies fullscreen and persists both volumes. Sound volume was already written
			// live by the slider above.
			Screen.fullScreen = isFullScreen;
			Game.musicVolume = ((float)((AudioSource)audio).volume);
			Game.WriteData();
		}
		exitRect = new Rect(((float)285), ((float)234), ((float)80), ((float)30));
		if (GUI.Button(exitRect, System.String.Empty + "Cancel", buttonStyle))
		{
			// Cancel restores sound volume, music volume and quality level. The fullscreen choice
			// is simply dropped because it was never applied.
			isOption = false;
			Game.soundVolume = preSoundVolume;
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			((AudioSource)audio).volume = ((float)Game.musicVolume);
			QualitySettings.currentLevel = preQualityLevel;
		}
	}
	
	public virtual void  HighScore()
	{
		GUIStyle boxStyle = new GUIStyle();
		boxStyle.normal.background = ((Texture2D)top10_dialog);
		Rect boxRect = new Rect(((float)(((int)Screen.width) / 4)), ((float)(((int)Screen.height) / 6)), ((float)(((int)Screen.width) / 2)), ((float)((2 * Screen.height) / 3)));
		Rect r = GUI.Window(8, boxRect, id => HSWindowFunc(), System.String.Empty, boxStyle);
	}
	
	/// <summary>
	/// Top-ten body. Both columns read ten entries from top10 by index, so the table needs at least
	/// ten rows. Each SelectionGrid is display-only: the returned selection is ignored.
	/// </summary>
	public virtual void  HSWindowFunc()
	{
		GUI.FocusWindow(8);
		Rect r;
		r = default(Rect);
		GUIStyle rankStyle = new GUIStyle();
		rankStyle.fixedWidth = ((float)checked((int)((9 * Screen.width) / 40)));
		rankStyle.fixedHeight = ((float)checked((int)(((int)Screen.height) / 20 - 4)));
		rankStyle.font = textFont;
		rankStyle.normal.textColor = Color.white;
		rankStyle.alignment = TextAnchor.MiddleCenter;
		string[] names = new string[10];
		int j = 0;
		for (; ((int)j) < 10; j = checked(((int)j) + 1))
		{
			names[j] = ((string)RuntimeServices.Coerce(((object)RuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "top10", new object[]{j}), "Name")), 
			            typeof(string)));
		}
		r = checked(new Rect(((float)(((int)Screen.width) / 16 - 62)), ((float)(((int)Screen.height) / 12 + 28)), ((float)((9 * Screen.width) / 40)), ((float)(((int)Screen.height) / 2))));
		GUI.BeginGroup(r);
		r = new Rect(((float)0), ((float)0), ((float)checked((int)((9 * Screen.width) / 40))), ((float)(((int)Screen.height) / 2)));
		GUI.SelectionGrid(r, 0, names, 1, rankStyle);
		GUI.EndGroup();
		string[] scores = new string[10];
		j = 0;
		for (; ((int)j) < 10; j = checked(((int)j) + 1))
		{
			scores[j] = ((object)RuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "top10", new object[]{j}), "totalScore")).ToString();
		}
		rankStyle.fixedWidth = ((float)(((int)Screen.width) / 10));
		r = checked(new Rect(((float)(27 * Screen.width / 80 - 25)), ((float)(((int)Screen.height) / 12 + 28)), ((float)(((int)Screen.width) / 10)), ((float)(((int)Screen.height) / 2))));
		GUI.BeginGroup(r);
		r = new Rect(((float)0), ((float)0), ((float)(((int)Screen.width) / 10)), ((float)(((int)Screen.height) / 2)));
		GUI.SelectionGrid(r, 0, scores, 1, rankStyle);
		GUI.EndGroup();
		Rect confirmRect = new Rect(((float)(((int)Screen.width) / 5)), ((float)(3 * ((int)Screen.height) / 5 - 11)), ((float)(((int)Screen.width) / 10)), ((float)(((int)Screen.height) / 20)));
		if (GUI.Button(confirmRect, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isHighscore = false;
		}
	}
	
	/// <summary>
	/// Shared confirm dialog for exit and profile delete. isExit or isDeletingPlayer decides what
	/// OK does.
	/// </summary>
	public virtual void  AreYouSure()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = ((Texture2D)areyousure_dialog);
		Rect r = checked(new Rect(((float)((5 * Screen.width) / 16)), ((float)(((int)Screen.height) / 3)), ((float)((3 * Screen.width) / 8)), ((float)(((int)Screen.height) / 3))));
		r = GUI.Window(10, r, id => AREWindowFunc(), System.String.Empty, style);
	}
	
	public virtual void  AREWindowFunc()
	{
		GUI.FocusWindow(10);
		Rect r = new Rect(((float)(((int)Screen.width) / 16)), ((float)(((int)Screen.height) / 4)), ((float)(((int)Screen.width) / 10)), ((float)(((int)Screen.height) / 20)));
		if (GUI.Button(r, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (isExit)
			{
				Application.Quit();
			}
			if (isDeletingPlayer)
			{
				// After removing the selected profile, the selection and scroll go back to the
				// first profile. The working photo and ball follow that profile, or reset to the
				// new-profile defaults if none are left.
				players.RemoveAt(playerIndex);
				playerIndex = 0;
				startPlayerIndex = 0;
				Game.currentPlayer = playerIndex;
				Game.startPlayerIndex = startPlayerIndex;
				if (((int)players.Count) > ((int)0))
				{
					playerPhotoIndex = ((int)RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Photo")));
					playerBallIndex = ((int)RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((object)players[playerIndex]), "Ball")));
				}
				else
				{
					playerPhotoIndex = 3;
					playerBallIndex = 10;
				}
				isDeletingPlayer = false;
				// Tells the player-select Cancel not to restore the pre-delete index.
				isDeleted = true;
				Game.WriteData();
			}
		}
		r = new Rect(((float)checked((int)((17 * Screen.width) / 80))), ((float)(((int)Screen.height) / 4)), ((float)(((int)Screen.width) / 10)), ((float)(((int)Screen.height) / 20)));
		if (GUI.Button(r, System.String.Empty + "Cancel", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Clears both purposes, since only one of them opened this dialog.
			isExit = false;
			isDeletingPlayer = false;
		}
	}
	
	public virtual void  NameAlreadyExist()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = ((Texture2D)namealreadyexist_dialog);
		Rect r = checked(new Rect(((float)((5 * Screen.width) / 16)), ((float)(((int)Screen.height) / 3)), ((float)((3 * Screen.width) / 8)), ((float)(((int)Screen.height) / 3))));
		r = GUI.Window(11, r, id => NAEWindowFunc(), System.String.Empty, style);
	}
	
	/// <summary>
	/// Raised over the new-profile dialog when CheckName rejects the name. OK only closes it,
	/// leaving the typed name in place for editing.
	/// </summary>
	public virtual void  NAEWindowFunc()
	{
		GUI.FocusWindow(11);
		Rect r = new Rect(((float)checked((int)((11 * Screen.width) / 80))), ((float)(((int)Screen.height) / 4)), ((float)(((int)Screen.width) / 10)), ((float)(((int)Screen.height) / 20)));
		if (GUI.Button(r, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isNameAlreadyExist = false;
		}
	}

	public virtual void  Main()
	{
	}
	
}
