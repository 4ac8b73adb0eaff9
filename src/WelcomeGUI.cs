/*
 * Draws the title-screen menu with Unity's immediate-mode GUI and sends the player from it into a
 * game mode. Start copies the profile list, the top-ten table and the selected indexes out of
 * Game, then builds the shared styles. Each frame, OnGUI reads a set of private bool flags and
 * opens the matching modal GUI.Window dialogs. Their window functions change those flags, the
 * shared working indexes and the Game statics. Profile members are read and written late-bound
 * through RuntimeServices by string name. Confirming a mode copies the chosen profile into Game
 * and calls Application.LoadLevel(scenarioIndex); profile and option changes are handed to
 * Game.WriteData.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// The public Texture, Font and AudioClip fields are assigned in the Unity inspector. The array
/// lengths below are only defaults the inspector can override, yet the code indexes up to
/// photographs[6], ballimages[13], sceneimages[2] and bonusimages[14]. Shorter arrays therefore
/// fail at run time. Every texture used as a style background is cast to Texture2D, so a different
/// Texture subclass throws InvalidCastException.
/// </summary>
[System.Serializable]
public class WelcomeGUI : MonoBehaviour
{
	public Texture backdrop;

	/// <summary>
	/// Indexed by photo number. Profiles use 3–5, since the Customize arrows only cycle that range.
	/// Computer opponents use player2Photo 0–2, and the multiplayer Guest uses 6.
	/// </summary>
	public Texture[] photographs = new Texture[7];

	public Font lockFont;

	public Font textFont;

	/// <summary>
	/// Indexed by playerBallIndex, which the Customize arrows wrap through 0..13. Balls 0–9 are
	/// gated by a profile's ballUnlock, while 10–13 are always free.
	/// </summary>
	public Texture[] ballimages = new Texture[14];

	/// <summary>
	/// Indexed by scenarioIndex - 1. scenarioIndex only takes the values 1, 2 and 3, so three
	/// entries are read.
	/// </summary>
	public Texture[] sceneimages = new Texture[3];

	/// <summary>
	/// Help2 draws one button per entry, 0 through 14, and indexes this array directly without
	/// normalising.
	/// </summary>
	public Texture[] bonusimages = new Texture[15];

	/// <summary>
	/// SPWindowFunc draws ten tiles, 0..9, from goalScore. A tile whose index is below the
	/// profile's ballUnlock is drawn from goalScorePast instead.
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

	/// <summary>
	/// These styles are configured once in Start and then reused by every window function each
	/// frame. OnGUI is not expected to draw anything before Start has run.
	/// </summary>
	private GUIStyle frameStyle = new GUIStyle();

	private GUIStyle lockStyle = new GUIStyle();

	private GUIStyle arrowStyle_up = new GUIStyle();

	private GUIStyle arrowStyle_down = new GUIStyle();

	private GUIStyle arrowStyle_left = new GUIStyle();

	private GUIStyle arrowStyle_right = new GUIStyle();

	private GUIStyle buttonStyle = new GUIStyle();

	private GUIStyle playerlistStyle = new GUIStyle();

	private GUIStyle playerselectStyle = new GUIStyle();

	/// <summary>
	/// Each flag from here to isCreatePlayerFirst asks OnGUI to open one dialog. Several can be
	/// true at once. For example, isCustomizing or isDeletingPlayer stacks over isSelectingPlayer,
	/// and isNameAlreadyExist stacks over isCustomizing.
	/// </summary>
	private bool isSelectingPlayer = false;

	private bool isCustomizing = false;

	private bool isCreatingNewPlayer = false;

	private bool isSinglePlayer = false;

	/// <summary>
	/// The three *CreatePlayerFirst flags record which mode button forced profile creation while
	/// the list was empty. A successful OK in CustomizeWindowFunc opens that mode's dialog, and
	/// Cancel there clears all three.
	/// </summary>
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
	/// One-based scene number, cycled 1..3 by the arrow buttons. It is passed straight to
	/// Application.LoadLevel, so scenes 1 to 3 in the build list are the playable levels.
	/// scenarioIndex - 1 selects the preview image and the caption.
	/// </summary>
	private int scenarioIndex = 1;

	/// <summary>
	/// Snapshot of Game.soundVolume, taken when the options dialog opens. Cancel writes it back.
	/// </summary>
	private float preSoundVolume = 10f;

	/// <summary>
	/// Working value of the fullscreen toggle. It reaches Screen.fullScreen only when options OK is
	/// clicked.
	/// </summary>
	private bool isFullScreen;

	private bool preIsFullScreen;

	/// <summary>
	/// Snapshot of QualitySettings.currentLevel, taken when options open, so that Cancel can undo
	/// the live changes made by the arrow buttons.
	/// </summary>
	private QualityLevel preQualityLevel;

	/// <summary>
	/// True selects entry 0 of the bonus mode names and false selects entry 1. The single-player
	/// and multiplayer dialogs share this field and copy it into Game.useBonus. Single-player Back
	/// resets it to true.
	/// </summary>
	private bool isbonusStandardMode = true;

	private bool isNewPlayer = false;

	/// <summary>
	/// Text typed into the new-profile field, limited to 11 characters by GUI.TextField. It is
	/// cleared after a successful create and on Cancel.
	/// </summary>
	private string newName = System.String.Empty;

	/// <summary>
	/// Absolute index of the first profile shown in the six-row selection list. It is mirrored into
	/// Game.startPlayerIndex whenever it changes.
	/// </summary>
	private int startPlayerIndex = 0;

	/// <summary>
	/// Set by a confirmed delete in AREWindowFunc. It stops the selection dialog's Cancel from
	/// restoring prePlayerIndex, because that index may no longer exist after RemoveAt.
	/// </summary>
	private bool isDeleted = false;

	/// <summary>
	/// Copy of playerIndex taken when the selection dialog opens. Cancel restores it.
	/// </summary>
	private int prePlayerIndex = 0;

	/// <summary>
	/// Absolute index into players of the current profile. Nearly every dialog reads
	/// players[playerIndex], so it must stay in range whenever the list is non-empty.
	/// </summary>
	private int playerIndex = 0;

	/// <summary>
	/// Working photo and ball for the Customize dialog. The arrows edit these, not the profile
	/// itself. The pair 3 and 10 is the default loaded for a new profile or an empty list.
	/// </summary>
	private int playerPhotoIndex = 3;

	private int playerBallIndex = 10;

	/// <summary>
	/// Second human in multiplayer: -1 means Guest, and any other value is an index into players.
	/// </summary>
	private int player2Index = -1;

	private string player2Name = "Guest";

	/// <summary>
	/// For the computer opponent this is 0..2 and doubles as Game.AILevel and as the index into the
	/// AI name, ball and text arrays. In multiplayer it is the second player's photo, with 6 for
	/// Guest.
	/// </summary>
	private int player2Photo = 6;

	/// <summary>
	/// Derived from the current profile's sceneUnlock: 0 gives 2, 1 gives 1, and anything else
	/// gives 0. It stays -1 until a profile is loaded. VSCWindowFunc overlays Lock on an opponent
	/// whose player2Photo is below AILock. For example, sceneUnlock 0 gives AILock 2, so opponents
	/// 0 and 1 show Lock and only opponent 2 is open.
	/// </summary>
	private int AILock = -1;

	/// <summary>
	/// Profile list taken from Game.players in Start. Every member access goes through
	/// RuntimeServices with a string name (Name, Photo, Ball, ballUnlock, sceneUnlock). A misspelt
	/// name therefore fails at run time, not at compile time.
	/// </summary>
	private ArrayList players;

	/// <summary>
	/// Read only by HSWindowFunc, which expects ten entries, each exposing Name and totalScore.
	/// </summary>
	private object top10;

	/// <summary>
	/// Bonus entry whose description Help2 shows. Clicking an icon sets it to 0..14. Each switch
	/// from Help1 to Help2 resets it to the default 15, so bonusIlluminates needs at least 16
	/// entries.
	/// </summary>
	private int bonusIndex = 15;

	/// <summary>
	/// Runs once before the first OnGUI. The profile-dependent part is guarded by players.Count, so
	/// with no profiles AILock stays -1 and playerIndex is not dereferenced.
	/// </summary>
	public virtual void  Start()
	{
		players = Game.players;
		top10 = Game.top10;
		playerIndex = Game.currentPlayer;
		startPlayerIndex = Game.startPlayerIndex;
		// The same three-way sceneUnlock mapping is repeated in PSWindowFunc on OK. Both places
		// must change together, or VSCWindowFunc's opponent locks drift from the scene locks. For
		// example, sceneUnlock 1 gives AILock 1, so only opponent 0 shows Lock.
		if (players.Count > 0)
		{
			object obj = RuntimeServices.GetProperty(players[playerIndex], "sceneUnlock");
			if (RuntimeServices.EqualityOperator(obj, 0))
			{
				AILock = 2;
			}
			else
			{
				object obj1 = RuntimeServices.GetProperty(players[playerIndex], "sceneUnlock");
				if (RuntimeServices.EqualityOperator(obj1, 1))
				{
					AILock = 1;
				}
				else
				{
					AILock = 0;
				}
			}
		}
		// frameStyle is the black, centred text style used for captions, names and labels inside
		// the dialogs.
		frameStyle.alignment = TextAnchor.MiddleCenter;
		frameStyle.font = textFont;
		frameStyle.normal.textColor = Color.black;
		lockStyle.alignment = TextAnchor.MiddleCenter;
		// Orange Lock text, drawn over images that the current profile cannot select.
		lockStyle.normal.textColor = new Color(0.961f, 0.553f, 0.024f);
		lockStyle.font = lockFont;
		// Each arrow style swaps its background on hover. The arrow buttons are drawn with an
		// empty label, so the texture is the whole button.
		arrowStyle_up.normal.background = (Texture2D)arrow_up;
		arrowStyle_up.hover.background = (Texture2D)arrow_uphover;
		arrowStyle_down.normal.background = (Texture2D)arrow_down;
		arrowStyle_down.hover.background = (Texture2D)arrow_downhover;
		arrowStyle_left.normal.background = (Texture2D)arrow_left;
		arrowStyle_left.hover.background = (Texture2D)arrow_lefthover;
		arrowStyle_right.normal.background = (Texture2D)arrow_right;
		arrowStyle_right.hover.background = (Texture2D)arrow_righthover;
		// Shared look of the text buttons (OK, Cancel, New, and so on): white text, centred, with
		// a hover texture.
		buttonStyle.normal.background = (Texture2D)button_normal;
		buttonStyle.hover.background = (Texture2D)button_hover;
		buttonStyle.alignment = TextAnchor.MiddleCenter;
		buttonStyle.font = textFont;
		buttonStyle.normal.textColor = Color.white;
		buttonStyle.hover.textColor = Color.white;
		playerlistStyle.normal.background = (Texture2D)playerlist_background;
		// Applies the stored music volume to this object's AudioSource. The options slider later
		// edits audio.volume live and writes it back to Game.musicVolume only on OK.
		audio.volume = Game.musicVolume;
	}
	
	/// <summary>
	/// Runs every GUI pass. Each open dialog is requested first, and GUI.enabled is then switched
	/// off so the menu buttons drawn further down in the same pass do not react. The dialog windows
	/// themselves call FocusWindow so that they keep the input.
	/// </summary>
	public virtual void  OnGUI()
	{
		// Quitting and deleting a profile share one confirmation window. AREWindowFunc reads the
		// two flags to decide what OK does.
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
		// Either help page replaces the whole menu. While one is open, the backdrop, the mode
		// buttons, the options and the top-ten window are not drawn at all, and GUI.enabled is
		// left as it was.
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
				// Options and the top ten are requested before the backdrop. As GUI.Window dialogs
				// they still appear above the backdrop and buttons drawn afterwards.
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
				backdropStyle.normal.background = (Texture2D)backdrop;
				GUI.Box(new Rect(0, 0, Screen.width, Screen.height), System.String.Empty, backdropStyle);
				GUIStyle style = new GUIStyle();
				style.normal.background = (Texture2D)vscNormal;
				style.hover.background = (Texture2D)vscHover;
				Rect r = new Rect(187, 250, 427, 66);
				// VS-computer button. With no profiles it opens the create-profile dialog and
				// remembers this mode, so a successful create opens VS setup directly. Otherwise
				// it opens VS setup on scene 1 with opponent 2. That pairing keeps player2Photo
				// equal to 3 - scenarioIndex as the arrows move.
				if (GUI.Button(r, System.String.Empty, style))
				{
					// Click sound: finds the object named SoundEffect and invokes its PlayPopup
					// late-bound. Every button in this class repeats this. If the scene has no
					// object of that name, GameObject.Find returns null and the chained
					// GetComponent throws.
					UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), "PlayPopup", new object[0], typeof(MonoBehaviour));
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
						player2Photo = 2;
						player2Name = Illuminates.AINames[player2Photo];
					}
				}
				style.normal.background = (Texture2D)singlePlayerNormal;
				style.hover.background = (Texture2D)singlePlayerHover;
				r = new Rect(230, 180, 299, 65);
				// Single-player button, with the same split as the VS button: no profiles means
				// create one first, otherwise open the single-player dialog on scene 1.
				if (GUI.Button(r, System.String.Empty, style))
				{
					UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), "PlayPopup", new object[0], typeof(MonoBehaviour));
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
				style.normal.background = (Texture2D)multiplePlayersNormal;
				style.hover.background = (Texture2D)multiplePlayersHover;
				r = new Rect(210, 320, 381, 67);
				// Multiplayer button. It also resets the second seat to Guest (index -1, photo 6),
				// so a second profile picked in an earlier visit is not kept.
				if (GUI.Button(r, System.String.Empty, style))
				{
					UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), "PlayPopup", new object[0], typeof(MonoBehaviour));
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
				// With no profiles the greeting is just Welcome. Otherwise the profile Name is
				// appended through late-bound string addition and coerced back to string.
				string player1 = (string)(players.Count <= 0 ? "Welcome" : RuntimeServices.Coerce(RuntimeServices.InvokeBinaryOperator("op_Addition", 
				      "Welcome back ,  ", 
				      RuntimeServices.GetProperty(players[playerIndex], "Name")), 
				      typeof(string)));
				r = new Rect(200, 400, 400, 30);
				GUI.Box(r, player1, helloStyle);
				style.normal.background = (Texture2D)playerSelectNormal;
				style.hover.background = (Texture2D)playerSelectHover;
				r = new Rect(275, 430, 249, 40);
				// Remembers the current selection before the list opens, so that Cancel in
				// PSWindowFunc can return to it.
				if (GUI.Button(r, System.String.Empty, style))
				{
					UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), "PlayPopup", new object[0], typeof(MonoBehaviour));
					prePlayerIndex = playerIndex;
					isSelectingPlayer = true;
				}
				style.normal.background = (Texture2D)helpNormal;
				style.hover.background = (Texture2D)helpHover;
				r = new Rect(150, 500, 166, 44);
				if (GUI.Button(r, System.String.Empty, style))
				{
					UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), "PlayPopup", new object[0], typeof(MonoBehaviour));
					isHelp1 = true;
				}
				style.normal.background = (Texture2D)top10Normal;
				style.hover.background = (Texture2D)top10Hover;
				r = new Rect(317, 500, 166, 44);
				if (GUI.Button(r, System.String.Empty, style))
				{
					UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), "PlayPopup", new object[0], typeof(MonoBehaviour));
					isHighscore = true;
				}
				style.normal.background = (Texture2D)optionNormal;
				style.hover.background = (Texture2D)optionHover;
				r = new Rect(484, 500, 166, 44);
				// Snapshots quality level, fullscreen state and sound volume before opening, so
				// that Cancel in OWindowFunc can roll back the changes it applies immediately.
				if (GUI.Button(r, System.String.Empty, style))
				{
					isOption = true;
					preQualityLevel = QualitySettings.currentLevel;
					isFullScreen = Screen.fullScreen;
					preSoundVolume = Game.soundVolume;
					UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), "PlayPopup", new object[0], typeof(MonoBehaviour));
				}
				style.normal.background = (Texture2D)exitNormal;
				style.hover.background = (Texture2D)exitHover;
				r = new Rect(750, 550, 42, 42);
				// Only raises the confirmation. Application.Quit is called from AREWindowFunc on
				// OK.
				if (GUI.Button(r, System.String.Empty, style))
				{
					isExit = true;
					UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), "PlayPopup", new object[0], typeof(MonoBehaviour));
				}
			}
		}
	}
	
	/// <summary>
	/// Window ids used in this class: 0 selection, 1 customize, 2 single player, 3 versus computer,
	/// 4 multiplayer, 5 and 6 help, 7 options, 8 top ten, 10 confirmation, 11 duplicate name. The
	/// window functions raise and focus each other by these numbers, so changing one id means
	/// changing every reference to it.
	/// </summary>
	public virtual void  SelectPlayer()
	{
		GUIStyle boxStyle = new GUIStyle();
		boxStyle.normal.background = (Texture2D)playerselect_dialog;
		Rect boxRect = new Rect(200, 150, 400, 300);
		Rect r = GUI.Window(0, boxRect, id => PSWindowFunc(), System.String.Empty, boxStyle);
	}
	
	public virtual void  PSWindowFunc()
	{
		// The confirmation, customize and duplicate-name windows open on top of this list. The
		// list raises whichever of them is open and takes focus itself only when none is, so the
		// child dialog stays on top and keeps input.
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
		selectStyle.fixedWidth = 170;
		selectStyle.fixedHeight = 25;
		selectStyle.font = textFont;
		selectStyle.normal.textColor = Color.white;
		selectStyle.onNormal.background = (Texture2D)playerlist_select;
		// Shows at most six names, starting at startPlayerIndex. For example, with 9 profiles and
		// startPlayerIndex 3, rows 0..5 hold profiles 3..8.
		string[] playerList = new string[System.Math.Min(6, players.Count)];
		int i;
		for (i = 0; i < 6 && i < players.Count; i = i + 1)
		{
			playerList[i] = ((string)RuntimeServices.Coerce(RuntimeServices.GetProperty(players[i + startPlayerIndex], "Name"), typeof(string)));
		}
		Rect frameRect = new Rect(21, 55, 180, 184);
		GUI.BeginGroup(frameRect, System.String.Empty, playerlistStyle);
		// The list area is 25 pixels per row. Six or more profiles fill 150 pixels; four profiles
		// give a 100-pixel grid, so empty rows are not drawn.
		if (!(players.Count < 6))
		{
			frameRect = new Rect(5, 5, 180, 150);
		}
		else
		{
			frameRect = new Rect(5, 5, 180, players.Count * 25);
		}
		// The grid works in visible row numbers, so the absolute index is shifted in and out by
		// startPlayerIndex. For example, with startPlayerIndex 3, clicking row 2 gives playerIndex
		// 5. When no row is clicked the grid returns the row it was given, so playerIndex is
		// unchanged even while scrolled out of view.
		playerIndex = GUI.SelectionGrid(frameRect, playerIndex - startPlayerIndex, playerList, 1, selectStyle) + startPlayerIndex;
		frameRect = new Rect(50, 160, 33, 20);
		if (GUI.Button(frameRect, System.String.Empty, arrowStyle_up))
		{
			// Scroll up by one row, stopping at the first profile. The new start is also written
			// to Game.startPlayerIndex.
			if (startPlayerIndex > 0)
			{
				startPlayerIndex = startPlayerIndex - 1;
				Game.startPlayerIndex = startPlayerIndex;
				UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			    "PlayPopup", 
			    new object[0], 
			    typeof(MonoBehaviour));
			}
		}
		frameRect = new Rect(100, 160, 33, 20);
		if (GUI.Button(frameRect, System.String.Empty, arrowStyle_down))
		{
			// Scroll down only while more than six profiles lie at or past the start. For example,
			// with 9 profiles the start can rise to 3, where profiles 3..8 fill the six rows.
			if (players.Count - startPlayerIndex > 6)
			{
				startPlayerIndex = startPlayerIndex + 1;
				Game.startPlayerIndex = startPlayerIndex;
				UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			}
		}
		GUI.EndGroup();
		frameRect = new Rect(260, 63, 80, 30);
		// Opens the customize window in create mode with the default photo 3 and ball 10. The
		// selection window stays open underneath.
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
		frameRect = new Rect(260, 105, 80, 30);
		if (GUI.Button(frameRect, System.String.Empty + "Customize", buttonStyle))
		{
			// Editing needs an existing profile. The working photo and ball are loaded from it so
			// that the arrows start from its saved values.
			if (players.Count == 0)
			{
				return;
			}
			isCustomizing = true;
			isCreatingNewPlayer = false;
			playerPhotoIndex = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Photo"));
			playerBallIndex = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Ball"));
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
		}
		frameRect = new Rect(260, 147, 80, 30);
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
		// Commits the selection. It clears isDeleted, recomputes AILock from the chosen profile's
		// sceneUnlock, publishes playerIndex as Game.currentPlayer and calls Game.WriteData.
		if (GUI.Button(new Rect(100, 250, 80, 30), System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isSelectingPlayer = false;
			isDeleted = false;
			if (players.Count > 0)
			{
				object obj = RuntimeServices.GetProperty(players[playerIndex], "sceneUnlock");
				if (RuntimeServices.EqualityOperator(obj, 0))
				{
					AILock = 2;
				}
				else
				{
					object obj1 = RuntimeServices.GetProperty(players[playerIndex], "sceneUnlock");
					if (RuntimeServices.EqualityOperator(obj1, 1))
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
		if (GUI.Button(new Rect(220, 250, 80, 30), System.String.Empty + "Cancel", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Unless a delete just happened, this returns to the profile selected when the list
			// opened and reloads its photo and ball into the working fields. After a delete,
			// AREWindowFunc has already reset the index to 0 and loaded those fields.
			if (!isDeleted)
			{
				if (players.Count > 0)
				{
					playerIndex = prePlayerIndex;
					playerBallIndex = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Ball"));
					playerPhotoIndex = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Photo"));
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
	/// Window 1, centred at half the screen size. The background texture tells creating apart from
	/// editing.
	/// </summary>
	public virtual void  Customize()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = ((Texture2D)(isCreatingNewPlayer ? newplayer_dialog : customize_dialog));
		Rect r = new Rect(Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 2);
		r = GUI.Window(1, r, id => CustomizeWindowFunc(), System.String.Empty, style);
	}
	
	public virtual void  CustomizeWindowFunc()
	{
		// The duplicate-name window sits above this one, so it is raised while open. Otherwise
		// this window takes focus.
		if (isNameAlreadyExist)
		{
			GUI.BringWindowToFront(11);
		}
		else
		{
			GUI.FocusWindow(1);
		}
		Rect r = new Rect();
		r = new Rect(145, 61, 206, 26);
		GUIStyle textfieldStyle = new GUIStyle();
		textfieldStyle.alignment = TextAnchor.UpperLeft;
		textfieldStyle.font = textFont;
		textfieldStyle.normal.background = (Texture2D)textarea;
		// In create mode the typed text is kept in newName. When editing, the return value is
		// discarded, so the name field is shown but cannot be changed.
		if (isCreatingNewPlayer)
		{
			newName = GUI.TextField(r, newName, 11, textfieldStyle);
		}
		else
		{
			GUI.TextField(r, ((string)RuntimeServices.Coerce(RuntimeServices.GetProperty(players[playerIndex], "Name"), 
				      typeof(string))), 
				      11, 
				      textfieldStyle);
		}
		// Ball unlock count of the current profile, or 0 when there are no profiles. It is only
		// used in edit mode; the create-mode lock below ignores it.
		object curBall = players.Count <= 0 ? (object)0 : RuntimeServices.GetProperty(players[playerIndex], "ballUnlock");
		GUIStyle ballStyle = new GUIStyle();
		r = new Rect(30, 112, 114, 98);
		GUI.BeginGroup(r);
		{
			r = new Rect(27, 25, 60, 60);
			ballStyle.normal.background = ((Texture2D)ballimages[
				RuntimeServices.NormalizeArrayIndex(ballimages, 
				      playerBallIndex)]);
			GUI.Box(r, System.String.Empty, ballStyle);
			// Lock rules: in create mode balls 0–9 are always locked, so a new profile can only
			// pick 10–13. When editing, a ball 0–9 is locked once its index reaches ballUnlock.
			// For example, ballUnlock 4 leaves 0–3 open, locks 4–9 and leaves 10–13 open.
			if (isCreatingNewPlayer && !(playerBallIndex > 9) && !(playerBallIndex < 0))
			{
				GUI.Box(r, "Lock", lockStyle);
			}
			if (!isCreatingNewPlayer && !(playerBallIndex > 9) && 
				RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", 
				                                      playerBallIndex, 
				                                      curBall)))
			{
				GUI.Box(r, "Lock", lockStyle);
			}
		}
		GUI.EndGroup();
		r = new Rect(145, 140, 33, 20);
		if (GUI.Button(r, System.String.Empty, arrowStyle_up))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Ball arrows wrap through all 14 entries: up goes 13 to 0, and down goes 0 to 13.
			// Locked balls can be shown, but OK refuses them.
			if (playerBallIndex == 13)
			{
				playerBallIndex = 0;
			}
			else
			{
				playerBallIndex = playerBallIndex + 1;
			}
		}
		r = new Rect(145, 175, 33, 20);
		if (GUI.Button(r, System.String.Empty, arrowStyle_down))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (playerBallIndex == 0)
			{
				playerBallIndex = 13;
			}
			else
			{
				playerBallIndex = playerBallIndex - 1;
			}
		}
		GUIStyle photoStyle = new GUIStyle();
		r = new Rect(232, 122, 114, 98);
		GUI.BeginGroup(r);
		{
			r = new Rect(9, 14, 96, 70);
			photoStyle.normal.background = ((Texture2D)photographs[
				RuntimeServices.NormalizeArrayIndex(photographs, 
				      playerPhotoIndex)]);
			GUI.Box(r, System.String.Empty, photoStyle);
		}
		GUI.EndGroup();
		r = new Rect(347, 140, 33, 20);
		if (GUI.Button(r, System.String.Empty, arrowStyle_up))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Photo arrows cycle only 3..5. Up goes 3 to 5 and otherwise subtracts 1; down goes 5
			// to 3 and otherwise adds 1. Photos 0–2 and 6, used for computer opponents and the
			// Guest, cannot be chosen.
			if (playerPhotoIndex == 3)
			{
				playerPhotoIndex = 5;
			}
			else
			{
				playerPhotoIndex = playerPhotoIndex - 1;
			}
		}
		r = new Rect(347, 175, 33, 20);
		if (GUI.Button(r, System.String.Empty, arrowStyle_down))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (playerPhotoIndex == 5)
			{
				playerPhotoIndex = 3;
			}
			else
			{
				playerPhotoIndex = playerPhotoIndex + 1;
			}
		}
		if (GUI.Button(new Rect(100, 250, 80, 30), System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Create mode. OK silently stays open on an empty name or on a ball below 10, since
			// those are locked for new profiles. A duplicate name raises the duplicate-name dialog
			// instead.
			if (isCreatingNewPlayer)
			{
				if (newName == System.String.Empty)
				{
					return;
				}
				if (playerBallIndex < 10)
				{
					return;
				}
				if (CheckName(newName))
				{
					Game.AddPlayer(newName, playerPhotoIndex, playerBallIndex);
					// The new profile's index is taken as players.Count - 1 right after
					// Game.AddPlayer. The list then scrolls so the new profile is the last visible
					// row. For example, 8 profiles give startPlayerIndex 2, showing 2..7.
					playerIndex = players.Count - 1;
					Game.currentPlayer = playerIndex;
					startPlayerIndex = players.Count - 6;
					if (startPlayerIndex < 0)
					{
						startPlayerIndex = 0;
					}
					Game.startPlayerIndex = startPlayerIndex;
					isCustomizing = false;
					isCreatingNewPlayer = false;
					newName = System.String.Empty;
					// Set straight to 2, the value the sceneUnlock mapping gives for 0, without
					// reading the new profile.
					AILock = 2;
					// When creation was forced by a mode button on an empty list, the matching
					// mode dialog opens now with the same defaults that button would have used.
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
						player2Name = Illuminates.AINames[player2Photo];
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
					// Duplicate name: the customize window stays open with the typed name kept,
					// and the duplicate-name dialog appears above it.
					isNameAlreadyExist = true;
				}
			}
			else
			{
				// Edit mode uses the same lock rule as the overlay. A locked ball keeps the dialog
				// open. Otherwise the working photo and ball are written back onto the profile.
				if (!(playerBallIndex > 9) && 
					RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", 
					                                      playerBallIndex, 
					                                      RuntimeServices.GetProperty(players[playerIndex], "ballUnlock"))))
				{
					return;
				}
				isCustomizing = false;
				RuntimeServices.SetProperty(players[playerIndex], "Photo", playerPhotoIndex);
				RuntimeServices.SetProperty(players[playerIndex], "Ball", playerBallIndex);
			}
			// Reached by every OK click that passes the early returns, including the
			// duplicate-name branch where nothing changed.
			Game.WriteData();
		}
		if (GUI.Button(new Rect(220, 250, 80, 30), System.String.Empty + "Cancel", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// The arrows edited the shared working fields, so cancelling a create reloads them
			// from the current profile, or from the defaults 3 and 10 when there are none. All
			// pending mode flags are cleared, so no mode dialog opens afterwards.
			if (isCreatingNewPlayer)
			{
				if (players.Count > 0)
				{
					playerPhotoIndex = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Photo"));
					playerBallIndex = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Ball"));
				}
				else
				{
					playerPhotoIndex = 3;
					playerBallIndex = 10;
				}
			}
			isSingleCreatePlayerFirst = false;
			isVSComputerCreatePlayerFirst = false;
			isMultipleCreatePlayerFirst = false;
			newName = System.String.Empty;
			isCustomizing = false;
			isCreatingNewPlayer = false;
		}
	}
	
	/// <summary>
	/// Linear scan comparing each profile's Name with the candidate through the runtime equality
	/// operator. It returns true when no match is found, including for an empty list.
	/// </summary>
	public virtual bool  CheckName(string newName)
	{
		int i = 0;
		bool legal = true;
		for (; i < players.Count; i = i + 1)
		{
			if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(players[i], "Name"), newName))
			{
				legal = false;
				break;
			}
		}
		return legal;
	}
	
	/// <summary>
	/// Window 2 covers 7/8 of the width and 5/6 of the height. For example, at 800 by 600 it sits
	/// at 50,50 and is 700 by 500 pixels.
	/// </summary>
	public virtual void  SinglePlayer()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = (Texture2D)singleplayer_dialog;
		Rect r;
		r = new Rect(Screen.width / 16, Screen.height / 12, (7 * Screen.width) / 8, (5 * Screen.height) / 6);
		r = GUI.Window(2, r, id => SPWindowFunc(), System.String.Empty, style);
	}
	
	public virtual void  SPWindowFunc()
	{
		GUI.FocusWindow(2);
		Rect r;
		// Scene preview box sized from the screen. At 800 by 600 it works out to x 250, y 65, 200
		// by 120, the same fixed rectangle the versus and multiplayer dialogs use.
		r = new Rect((5 * Screen.width) / 16, (Screen.height / 20) + 35, Screen.width / 4, Screen.height / 5);
		GUIStyle imageStyle = new GUIStyle();
		GUI.BeginGroup(r, System.String.Empty);
		r = new Rect(0, 0, Screen.width / 4, Screen.height / 5);
		imageStyle.normal.background = ((Texture2D)sceneimages[
			RuntimeServices.NormalizeArrayIndex(sceneimages, 
			      scenarioIndex - 1)]);
		GUI.Box(r, System.String.Empty, imageStyle);
		// A scene is locked while scenarioIndex - 1 exceeds the profile's sceneUnlock. For
		// example, sceneUnlock 1 leaves scenes 1 and 2 open and locks 3. OK applies the same test.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", 
		              scenarioIndex - 1, 
		              RuntimeServices.GetProperty(players[playerIndex], "sceneUnlock"))))
		{
			GUI.Box(r, "Lock", lockStyle);
		}
		GUI.EndGroup();
		r = new Rect(220, 105, 20, 33);
		if (GUI.Button(r, System.String.Empty, arrowStyle_left))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Scene arrows wrap 1..3 in both directions.
			if (scenarioIndex == 1)
			{
				scenarioIndex = 3;
			}
			else
			{
				scenarioIndex = scenarioIndex - 1;
			}
		}
		r = new Rect(460, 105, 20, 33);
		if (GUI.Button(r, System.String.Empty, arrowStyle_right))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (scenarioIndex == 3)
			{
				scenarioIndex = 1;
			}
			else
			{
				scenarioIndex = scenarioIndex + 1;
			}
		}
		r = new Rect(250, 185, 200, 30);
		GUI.Label(r, Illuminates.sceneIlluminates[
			RuntimeServices.NormalizeArrayIndex(Illuminates.sceneIlluminates, 
			      scenarioIndex - 1)], 
			                                                               frameStyle);
		r = new Rect(62, 65, 114, 123);
		GUIStyle photoStyle = new GUIStyle();
		GUI.BeginGroup(r);
		{
			r = new Rect(0, 0, 114, 25);
			UnityRuntimeServices.Invoke(typeof(GUI), 
			                            "Label", 
			                            new object[]{r, RuntimeServices.GetProperty(players[playerIndex], "Name"), frameStyle}, 
			                            typeof(MonoBehaviour));
			r = new Rect(9, 40, 96, 70);
			photoStyle.normal.background = ((Texture2D)photographs[
				RuntimeServices.NormalizeArrayIndex(photographs, 
				      RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Photo")))]);
			GUI.Box(r, System.String.Empty, photoStyle);
		}
		GUI.EndGroup();
		// Ten goal tiles, each 49 pixels wide and placed 64 pixels apart. Tiles below ballUnlock
		// use the goalScorePast texture. For example, ballUnlock 3 draws tiles 0–2 as passed.
		int i = 0;
		GUIStyle ballStyle = new GUIStyle();
		r = new Rect(30, 225, 625, 89);
		GUI.BeginGroup(r);
		{
			r = new Rect(0, 0, 49, 89);
			for (; i < 10; i = i + 1)
			{
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", 
				             i, 
				             RuntimeServices.GetProperty(players[playerIndex], "ballUnlock"))))
				{
					ballStyle.normal.background = ((Texture2D)goalScorePast[
						RuntimeServices.NormalizeArrayIndex(goalScorePast, 
						      i)]);
				}
				else
				{
					ballStyle.normal.background = ((Texture2D)goalScore[
						RuntimeServices.NormalizeArrayIndex(goalScore, 
						      i)]);
				}
				GUI.Box(r, System.String.Empty, ballStyle);
				r = new Rect(r.x + 64, 0, 49, 89);
			}
		}
		// Nine small arrows fill the 15-pixel gaps between the ten tiles, at x 49, 113, 177 and so
		// on, inside the same group. The EndGroup below closes the group opened for the tiles.
		GUIStyle ins_arrowStyle = new GUIStyle();
		ins_arrowStyle.normal.background = (Texture2D)small_arrow;
		r = new Rect(49, 37, 15, 15);
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = r.x + 64;
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = r.x + 64;
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = r.x + 64;
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = r.x + 64;
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = r.x + 64;
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = r.x + 64;
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = r.x + 64;
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		r.x = r.x + 64;
		GUI.Box(r, System.String.Empty, ins_arrowStyle);
		GUI.EndGroup();
		r = new Rect(270, 360, 20, 33);
		// There are only two bonus modes, so both arrows just flip the flag.
		if (GUI.Button(r, System.String.Empty, arrowStyle_left))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isbonusStandardMode = !isbonusStandardMode;
		}
		r = new Rect(410, 360, 20, 33);
		if (GUI.Button(r, System.String.Empty, arrowStyle_right))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isbonusStandardMode = !isbonusStandardMode;
		}
		// The flag maps to index 0 for standard and 1 otherwise, choosing both the mode name and
		// its description line.
		int bonusModeIndex = isbonusStandardMode ? 0 : 1;
		r = new Rect(300, 360, 100, 30);
		GUI.Box(r, Illuminates.bonusModeName[
			RuntimeServices.NormalizeArrayIndex(Illuminates.bonusModeName, 
			      bonusModeIndex)], 
			      frameStyle);
		r = new Rect(50, 395, 600, 30);
		GUI.Label(r, Illuminates.bonusModeIlluminate[
			RuntimeServices.NormalizeArrayIndex(Illuminates.bonusModeIlluminate, 
			      bonusModeIndex)], 
			      frameStyle);
		r = new Rect(250, 448, 80, 30);
		if (GUI.Button(r, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// OK does nothing for a locked scene. Otherwise it loads Game with single-player
			// settings: singleLevel is ballUnlock and singleLevelPast is ballUnlock - 1. For
			// example, ballUnlock 4 gives 4 and 3.
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", 
			              scenarioIndex - 1, 
			              RuntimeServices.GetProperty(players[playerIndex], "sceneUnlock"))))
			{
				return;
			}
			Game.isSingle = true;
			Game.singleLevel = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "ballUnlock"));
			Game.useBonus = isbonusStandardMode;
			Game.player1Name = ((string)RuntimeServices.Coerce(RuntimeServices.GetProperty(players[playerIndex], "Name"), 
				      typeof(string)));
			Game.player1Photo = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Photo"));
			Game.player1Ball = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Ball"));
			Game.singleLevelPast = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", 
			                                                          RuntimeServices.GetProperty(players[playerIndex], "ballUnlock"), 
			                                                          1));
			Game.player1Sum = 0;
			// Leaves the menu scene. scenarioIndex 1..3 is used directly as the build index.
			Application.LoadLevel(scenarioIndex);
		}
		r = new Rect(370, 448, 80, 30);
		if (GUI.Button(r, System.String.Empty + "Back", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Back also restores standard bonus mode, so the next visit starts from it.
			isSinglePlayer = false;
			isbonusStandardMode = true;
		}
	}
	
	/// <summary>
	/// Window 3, the same size and placement as the single-player window.
	/// </summary>
	public virtual void  VSComputer()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = (Texture2D)vscomputer_dialog;
		Rect r;
		r = new Rect(Screen.width / 16, Screen.height / 12, (7 * Screen.width) / 8, (5 * Screen.height) / 6);
		r = GUI.Window(3, r, id => VSCWindowFunc(), System.String.Empty, style);
	}
	
	public virtual void  VSCWindowFunc()
	{
		GUI.FocusWindow(3);
		Rect r = new Rect(250, 65, 200, 120);
		GUIStyle styleImage = new GUIStyle();
		GUI.BeginGroup(r, System.String.Empty);
		// The inner box is sized from the screen while the group is a fixed 200 by 120. At 800 by
		// 600 they match; on larger screens the box is clipped by the group.
		r = new Rect(0, 0, Screen.width / 4, Screen.height / 5);
		styleImage.normal.background = ((Texture2D)sceneimages[
			RuntimeServices.NormalizeArrayIndex(sceneimages, 
			      scenarioIndex - 1)]);
		GUI.Box(r, System.String.Empty, styleImage);
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", 
		              scenarioIndex - 1, 
		              RuntimeServices.GetProperty(players[playerIndex], "sceneUnlock"))))
		{
			GUI.Box(r, "Lock", lockStyle);
		}
		GUI.EndGroup();
		r = new Rect(220, 105, 20, 33);
		// The arrows move scene and opponent together in opposite directions, keeping player2Photo
		// equal to 3 - scenarioIndex. For example, left from scene 1 with opponent 2 gives scene 3
		// with opponent 0.
		if (GUI.Button(r, System.String.Empty, arrowStyle_left))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (scenarioIndex == 1)
			{
				scenarioIndex = 3;
			}
			else
			{
				scenarioIndex = scenarioIndex - 1;
			}
			if (player2Photo == 2)
			{
				player2Photo = 0;
			}
			else
			{
				player2Photo = player2Photo + 1;
			}
		}
		r = new Rect(460, 105, 20, 33);
		if (GUI.Button(r, System.String.Empty, arrowStyle_right))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (scenarioIndex == 3)
			{
				scenarioIndex = 1;
			}
			else
			{
				scenarioIndex = scenarioIndex + 1;
			}
			if (player2Photo == 0)
			{
				player2Photo = 2;
			}
			else
			{
				player2Photo = player2Photo - 1;
			}
		}
		r = new Rect(250, 185, 200, 30);
		GUI.Label(r, Illuminates.sceneIlluminates[
			RuntimeServices.NormalizeArrayIndex(Illuminates.sceneIlluminates, 
			      scenarioIndex - 1)], 
			      frameStyle);
		r = new Rect(250, 448, 80, 30);
		if (GUI.Button(r, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Only the scene lock is tested. Given the pairing, the opponent lock follows the same
			// profile. With sceneUnlock 0, scenes 2 and 3 are locked and their opponents 1 and 0
			// fall below AILock 2.
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", 
			              scenarioIndex - 1, 
			              RuntimeServices.GetProperty(players[playerIndex], "sceneUnlock"))))
			{
				return;
			}
			// Versus-computer settings. The opponent's level, name, photo and ball all come from
			// player2Photo, bonus mode is always on whatever the toggle says, and passLevel is
			// cleared.
			Game.isSingle = false;
			Game.isAIUsed = true;
			Game.AILevel = player2Photo;
			Game.player1Name = ((string)RuntimeServices.Coerce(RuntimeServices.GetProperty(players[playerIndex], "Name"), 
				      typeof(string)));
			Game.player1Photo = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Photo"));
			Game.player1Ball = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Ball"));
			Game.player2Name = Illuminates.AINames[
				RuntimeServices.NormalizeArrayIndex(Illuminates.AINames, 
				      player2Photo)];
			Game.player2Photo = player2Photo;
			Game.player2Ball = Illuminates.AIBalls[
				RuntimeServices.NormalizeArrayIndex(Illuminates.AIBalls, 
				      player2Photo)];
			Game.player1Sum = 0;
			Game.useBonus = true;
			Game.passLevel = false;
			Application.LoadLevel(scenarioIndex);
		}
		r = new Rect(370, 448, 80, 30);
		if (GUI.Button(r, System.String.Empty + "Back", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isVSComputer = false;
		}
		// The human's card is read from the current profile. The opponent card on the right takes
		// name, photo and description text from player2Photo.
		r = new Rect(90, 226, 114, 123);
		GUIStyle photoStyle = new GUIStyle();
		GUI.BeginGroup(r);
		{
			r = new Rect(0, 0, 114, 25);
			UnityRuntimeServices.Invoke(typeof(GUI), 
			                            "Label", 
			                            new object[]{r, RuntimeServices.GetProperty(players[playerIndex], "Name"), frameStyle}, 
			                            typeof(MonoBehaviour));
			r = new Rect(9, 40, 96, 70);
			photoStyle.normal.background = ((Texture2D)photographs[
				RuntimeServices.NormalizeArrayIndex(photographs, 
				      RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Photo")))]);
			GUI.Box(r, System.String.Empty, photoStyle);
		}
		GUI.EndGroup();
		r = new Rect(454, 226, 114, 123);
		GUI.BeginGroup(r);
		{
			r = new Rect(0, 0, 114, 25);
			GUI.Label(r, Illuminates.AINames[
				RuntimeServices.NormalizeArrayIndex(Illuminates.AINames, 
				      player2Photo)], 
				      frameStyle);
			r = new Rect(9, 40, 96, 70);
			photoStyle.normal.background = ((Texture2D)photographs[
				RuntimeServices.NormalizeArrayIndex(photographs, 
				      player2Photo)]);
			GUI.Box(r, System.String.Empty, photoStyle);
			// Visual lock only: an opponent is shown locked when its index is below AILock.
			if (AILock > player2Photo)
			{
				GUI.Box(r, "Lock", lockStyle);
			}
		}
		GUI.EndGroup();
		r = new Rect(50, 380, 600, 30);
		GUI.Label(r, Illuminates.AIIlluminates[
			RuntimeServices.NormalizeArrayIndex(Illuminates.AIIlluminates, 
			      player2Photo)], 
			                                             frameStyle);
	}
	
	/// <summary>
	/// Window 4, the same size and placement as the other mode windows.
	/// </summary>
	public virtual void  MultiplePlayers()
	{
		GUIStyle boxStyle = new GUIStyle();
		boxStyle.normal.background = (Texture2D)multipleplayer_dialog;
		Rect r;
		r = new Rect(Screen.width / 16, Screen.height / 12, (7 * Screen.width) / 8, (5 * Screen.height) / 6);
		r = GUI.Window(4, r, id => MPWindowFunc(), System.String.Empty, boxStyle);
	}
	
	public virtual void  MPWindowFunc()
	{
		GUI.FocusWindow(4);
		Rect r;
		r = new Rect(250, 65, 200, 120);
		GUIStyle imageStyle = new GUIStyle();
		GUI.BeginGroup(r, System.String.Empty);
		r = new Rect(0, 0, Screen.width / 4, Screen.height / 5);
		imageStyle.normal.background = ((Texture2D)sceneimages[
			RuntimeServices.NormalizeArrayIndex(sceneimages, 
			      scenarioIndex - 1)]);
		GUI.Box(r, System.String.Empty, imageStyle);
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", 
		              scenarioIndex - 1, 
		              RuntimeServices.GetProperty(players[playerIndex], "sceneUnlock"))))
		{
			GUI.Box(r, "Lock", lockStyle);
		}
		GUI.EndGroup();
		r = new Rect(220, 105, 20, 33);
		if (GUI.Button(r, System.String.Empty, arrowStyle_left))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (scenarioIndex == 1)
			{
				scenarioIndex = 3;
			}
			else
			{
				scenarioIndex = scenarioIndex - 1;
			}
		}
		r = new Rect(460, 105, 20, 33);
		if (GUI.Button(r, System.String.Empty, arrowStyle_right))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (scenarioIndex == 3)
			{
				scenarioIndex = 1;
			}
			else
			{
				scenarioIndex = scenarioIndex + 1;
			}
		}
		r = new Rect(250, 185, 200, 30);
		GUI.Label(r, Illuminates.sceneIlluminates[
			RuntimeServices.NormalizeArrayIndex(Illuminates.sceneIlluminates, 
			      scenarioIndex - 1)], 
			      frameStyle);
		r = new Rect(250, 448, 80, 30);
		if (GUI.Button(r, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Same scene lock as the other modes. The second seat is filled from Guest defaults
			// (photo 6, ball 10) when player2Index is -1, otherwise from that profile.
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", 
			              scenarioIndex - 1, 
			              RuntimeServices.GetProperty(players[playerIndex], "sceneUnlock"))))
			{
				return;
			}
			Game.isSingle = false;
			Game.isAIUsed = false;
			Game.useBonus = isbonusStandardMode;
			Game.player1Name = ((string)RuntimeServices.Coerce(RuntimeServices.GetProperty(players[playerIndex], "Name"), 
				      typeof(string)));
			Game.player1Photo = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Photo"));
			Game.player1Ball = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Ball"));
			Game.player1Sum = 0;
			if (player2Index == -1)
			{
				Game.player2Name = "Guest";
				Game.player2Photo = 6;
				Game.player2Ball = 10;
			}
			else
			{
				Game.player2Name = ((string)RuntimeServices.Coerce(RuntimeServices.GetProperty(players[player2Index], "Name"), 
				          typeof(string)));
				Game.player2Photo = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[player2Index], "Photo"));
				Game.player2Ball = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[player2Index], "Ball"));
				Game.player2Sum = 0;
			}
			Application.LoadLevel(scenarioIndex);
		}
		r = new Rect(370, 448, 80, 30);
		if (GUI.Button(r, System.String.Empty + "Back", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isMultiplePlayers = false;
		}
		r = new Rect(90, 225, 114, 123);
		GUIStyle photoStyle = new GUIStyle();
		GUI.BeginGroup(r);
		{
			r = new Rect(0, 0, 114, 25);
			UnityRuntimeServices.Invoke(typeof(GUI), 
			                            "Label", 
			                            new object[]{r, RuntimeServices.GetProperty(players[playerIndex], "Name"), frameStyle}, 
			                            typeof(MonoBehaviour));
			r = new Rect(9, 40, 96, 70);
			photoStyle.normal.background = ((Texture2D)photographs[
				RuntimeServices.NormalizeArrayIndex(photographs, 
				      RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Photo")))]);
			GUI.Box(r, System.String.Empty, photoStyle);
		}
		GUI.EndGroup();
		r = new Rect(479, 225, 114, 123);
		GUI.BeginGroup(r);
		{
			r = new Rect(0, 0, 114, 25);
			GUI.Label(r, player2Name, frameStyle);
			r = new Rect(9, 40, 96, 70);
			photoStyle.normal.background = ((Texture2D)photographs[
				RuntimeServices.NormalizeArrayIndex(photographs, 
				      player2Photo)]);
			GUI.Box(r, System.String.Empty, photoStyle);
		}
		GUI.EndGroup();
		r = new Rect(445, 255, 33, 20);
		// Steps the second seat backwards through the profiles and Guest, skipping the current
		// player, and only when there are at least two profiles. For example, with 3 profiles and
		// playerIndex 1, starting from Guest: -1 wraps to 2, the next press lands on 1 and skips
		// to 0, and the next goes back to Guest.
		if (GUI.Button(r, System.String.Empty, arrowStyle_up))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (players.Count > 1)
			{
				player2Index = player2Index - 1;
				if (player2Index < -1)
				{
					player2Index = players.Count - 1;
				}
				if (player2Index == playerIndex)
				{
					player2Index = player2Index - 1;
				}
				if (player2Index == -1)
				{
					player2Photo = 6;
					player2Name = "Guest";
				}
				else
				{
					player2Photo = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[player2Index], "Photo"));
					player2Name = ((string)RuntimeServices.Coerce(RuntimeServices.GetProperty(players[player2Index], 
					              "Name"), 
					              typeof(string)));
				}
			}
		}
		r = new Rect(445, 290, 33, 20);
		// Steps forwards through the same cycle. With 3 profiles and playerIndex 1, starting from
		// Guest the presses give 0, then 2 (skipping 1), then 3 is out of range and wraps to Guest
		// at -1.
		if (GUI.Button(r, System.String.Empty, arrowStyle_down))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			if (players.Count > 1)
			{
				player2Index = player2Index + 1;
				if (player2Index == playerIndex)
				{
					player2Index = player2Index + 1;
				}
				if (!(player2Index < players.Count))
				{
					player2Index = -1;
				}
				if (player2Index == -1)
				{
					player2Photo = 6;
					player2Name = "Guest";
				}
				else
				{
					player2Photo = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[player2Index], "Photo"));
					player2Name = ((string)RuntimeServices.Coerce(RuntimeServices.GetProperty(players[player2Index], 
					              "Name"), 
					              typeof(string)));
				}
			}
		}
		// The same bonus toggle as the single-player dialog, sharing isbonusStandardMode, which OK
		// passes into Game.useBonus.
		r = new Rect(270, 360, 20, 33);
		if (GUI.Button(r, System.String.Empty, arrowStyle_left))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isbonusStandardMode = !isbonusStandardMode;
		}
		r = new Rect(410, 360, 20, 33);
		if (GUI.Button(r, System.String.Empty, arrowStyle_right))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isbonusStandardMode = !isbonusStandardMode;
		}
		int bonusModeIndex = isbonusStandardMode ? 0 : 1;
		r = new Rect(300, 360, 100, 30);
		GUI.Box(r, Illuminates.bonusModeName[
			RuntimeServices.NormalizeArrayIndex(Illuminates.bonusModeName, 
			      bonusModeIndex)], 
			      frameStyle);
		r = new Rect(50, 395, 600, 30);
		GUI.Label(r, Illuminates.bonusModeIlluminate[
			RuntimeServices.NormalizeArrayIndex(Illuminates.bonusModeIlluminate, 
			      bonusModeIndex)], 
			      frameStyle);
	}
	
	/// <summary>
	/// Full-screen window 5. OnGUI draws nothing else while it is open.
	/// </summary>
	public virtual void  Help1()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = (Texture2D)help1_dialog;
		Rect r;
		r = new Rect(0, 0, Screen.width, Screen.height);
		r = GUI.Window(5, r, id => H1WindowFunc(), System.String.Empty, style);
	}
	
	/// <summary>
	/// OK closes help. Next switches to page two and resets the selected bonus to the default entry
	/// 15.
	/// </summary>
	public virtual void  H1WindowFunc()
	{
		GUI.FocusWindow(5);
		Rect r = new Rect((3 * Screen.width) / 4, (9 * Screen.height) / 10, Screen.width / 10, Screen.height / 20);
		if (GUI.Button(r, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isHelp1 = false;
		}
		r = new Rect((7 * Screen.width) / 8, (9 * Screen.height) / 10, Screen.width / 10, Screen.height / 20);
		if (GUI.Button(r, System.String.Empty + "Next", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isHelp1 = false;
			isHelp2 = true;
			bonusIndex = 15;
		}
	}
	
	/// <summary>
	/// Full-screen window 6, also drawn in place of the whole menu.
	/// </summary>
	public virtual void  Help2()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = (Texture2D)help2_dialog;
		Rect r;
		r = new Rect(0, 0, Screen.width, Screen.height);
		r = GUI.Window(6, r, id => H2WindowFunc(), System.String.Empty, style);
	}
	
	/// <summary>
	/// Previous returns to page one without touching bonusIndex; the reset happens when Next is
	/// used again.
	/// </summary>
	public virtual void  H2WindowFunc()
	{
		GUI.FocusWindow(6);
		Rect r = new Rect((3 * Screen.width) / 4, (9 * Screen.height) / 10, Screen.width / 10, Screen.height / 20);
		if (GUI.Button(r, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isHelp2 = false;
		}
		r = new Rect((7 * Screen.width) / 8, (9 * Screen.height) / 10, Screen.width / 10, Screen.height / 20);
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
		detailStyle.fixedHeight = 25;
		detailStyle.font = textFont;
		// Text colour alternates with bonusIndex parity, so neighbouring entries differ. The
		// default 15 is odd.
		if (bonusIndex % 2 == 0)
		{
			detailStyle.normal.textColor = new Color(0.7f, 0.87f, 0.415f);
		}
		else
		{
			detailStyle.normal.textColor = new Color(0.945f, 0.5f, 0.674f);
		}
		detailStyle.alignment = TextAnchor.MiddleCenter;
		r = new Rect(32, 450, 700, 50);
		// The return value of TextArea is discarded, so the description is read-only and is always
		// reloaded from bonusIlluminates[bonusIndex].
		GUI.TextArea(r, Illuminates.bonusIlluminates[
			RuntimeServices.NormalizeArrayIndex(Illuminates.bonusIlluminates, 
			      bonusIndex)], 
			      detailStyle);
		// Fifteen icon buttons, one per bonus, each setting bonusIndex to its own position. Even
		// indexes sit on the lower row at y 311 and odd ones on the upper row at y 175.
		GUIStyle bonusStyle = new GUIStyle();
		r = new Rect(78, 311, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[0];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 0;
		}
		r = new Rect(78, 175, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[1];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 1;
		}
		r = new Rect(158, 311, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[2];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 2;
		}
		r = new Rect(161, 174, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[3];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 3;
		}
		r = new Rect(238, 311, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[4];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 4;
		}
		r = new Rect(242, 175, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[5];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 5;
		}
		r = new Rect(319, 311, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[6];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 6;
		}
		r = new Rect(324, 175, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[7];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 7;
		}
		r = new Rect(397, 311, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[8];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 8;
		}
		r = new Rect(405, 175, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[9];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 9;
		}
		r = new Rect(478, 311, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[10];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 10;
		}
		r = new Rect(487, 175, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[11];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 11;
		}
		r = new Rect(558, 311, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[12];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 12;
		}
		r = new Rect(569, 175, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[13];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 13;
		}
		r = new Rect(635, 311, 50, 50);
		bonusStyle.normal.background = (Texture2D)bonusimages[14];
		if (GUI.Button(r, System.String.Empty, bonusStyle))
		{
			bonusIndex = 14;
		}
	}
	
	/// <summary>
	/// Window 7, centred at half the screen size.
	/// </summary>
	public virtual void  Option()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = (Texture2D)option_dialog;
		Rect r = new Rect(Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 2);
		r = GUI.Window(7, r, id => OWindowFunc(), System.String.Empty, style);
	}
	
	public virtual void  OWindowFunc()
	{
		GUI.FocusWindow(7);
		Rect r;
		r = new Rect(Screen.width / 10 + 15, Screen.height / 10 + 12, (3 * Screen.width) / 8 - 30, Screen.height / 20);
		// The music slider edits the AudioSource volume live over 0..1. OK stores it in
		// Game.musicVolume, and Cancel reapplies the stored value.
		audio.volume = GUI.HorizontalSlider(r, audio.volume, 0, 1);
		r = new Rect(Screen.width / 10 + 15, 11 * Screen.height / 60 - 2, (3 * Screen.width) / 8 - 30, Screen.height / 20);
		// The sound slider writes Game.soundVolume directly every frame. Cancel restores the
		// snapshot taken when the dialog opened.
		Game.soundVolume = GUI.HorizontalSlider(r, Game.soundVolume, 0, 1);
		r = new Rect(Screen.width / 5 + 17, 4 * Screen.height / 16 - 14, (3 * Screen.width / 80) - 5, Screen.height / 20 - 5);
		if (GUI.Button(r, System.String.Empty, arrowStyle_left))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// The quality arrows change the engine's level immediately; Cancel puts back
			// preQualityLevel.
			QualitySettings.DecreaseLevel();
		}
		r = new Rect((7 * Screen.width) / 16 - 10, 4 * Screen.height / 16 - 14, (3 * Screen.width / 80) - 5, Screen.height / 20 - 5);
		if (GUI.Button(r, System.String.Empty, arrowStyle_right))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			QualitySettings.IncreaseLevel();
		}
		r = new Rect((19 * Screen.width) / 80 + 2, 4 * Screen.height / 16 - 16, Screen.width / 5 - 8, Screen.height / 20 - 3);
		// Shows the current quality level's enum name by concatenating the boxed enum onto an
		// empty string.
		GUI.Box(r, System.String.Empty + ((System.Enum)QualitySettings.currentLevel), frameStyle);
		r = new Rect((13 * Screen.width) / 80 + 5, 7 * Screen.height / 20 - 32, (3 * Screen.width / 80) - 9, Screen.height / 20 - 9);
		GUIStyle toggleStyle = new GUIStyle();
		toggleStyle.normal.background = (Texture2D)toggleoff;
		toggleStyle.onNormal.background = (Texture2D)toggleon;
		// The toggle only updates isFullScreen. OK applies it to Screen.fullScreen, and Cancel
		// leaves the screen as it was.
		isFullScreen = GUI.Toggle(r, isFullScreen, System.String.Empty, toggleStyle);
		Rect exitRect = new Rect(185, 234, 80, 30);
		if (GUI.Button(exitRect, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			isOption = false;
			Screen.fullScreen = isFullScreen;
			Game.musicVolume = audio.volume;
			Game.WriteData();
		}
		exitRect = new Rect(285, 234, 80, 30);
		if (GUI.Button(exitRect, System.String.Empty + "Cancel", buttonStyle))
		{
			isOption = false;
			Game.soundVolume = preSoundVolume;
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			audio.volume = Game.musicVolume;
			QualitySettings.currentLevel = preQualityLevel;
		}
	}
	
	/// <summary>
	/// Window 8, covering half the width and two thirds of the height.
	/// </summary>
	public virtual void  HighScore()
	{
		GUIStyle boxStyle = new GUIStyle();
		boxStyle.normal.background = (Texture2D)top10_dialog;
		Rect boxRect = new Rect(Screen.width / 4, Screen.height / 6, Screen.width / 2, (2 * Screen.height) / 3);
		Rect r = GUI.Window(8, boxRect, id => HSWindowFunc(), System.String.Empty, boxStyle);
	}
	
	public virtual void  HSWindowFunc()
	{
		GUI.FocusWindow(8);
		Rect r;
		r = default(Rect);
		GUIStyle rankStyle = new GUIStyle();
		rankStyle.fixedWidth = (9 * Screen.width) / 40;
		rankStyle.fixedHeight = Screen.height / 20 - 4;
		rankStyle.font = textFont;
		rankStyle.normal.textColor = Color.white;
		rankStyle.alignment = TextAnchor.MiddleCenter;
		// Reads Name and totalScore of top10 entries 0..9 without a count check, so the table must
		// hold ten entries.
		string[] names = new string[10];
		int j = 0;
		for (; j < 10; j = j + 1)
		{
			names[j] = ((string)RuntimeServices.Coerce(RuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "top10", new object[]{j}), "Name"), 
			            typeof(string)));
		}
		r = new Rect(Screen.width / 16 - 62, Screen.height / 12 + 28, (9 * Screen.width) / 40, Screen.height / 2);
		GUI.BeginGroup(r);
		r = new Rect(0, 0, (9 * Screen.width) / 40, Screen.height / 2);
		// The selection grids are used only as ten-row lists. Row 0 is passed in and the return
		// value is ignored, so clicks change nothing.
		GUI.SelectionGrid(r, 0, names, 1, rankStyle);
		GUI.EndGroup();
		string[] scores = new string[10];
		j = 0;
		for (; j < 10; j = j + 1)
		{
			scores[j] = RuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "top10", new object[]{j}), "totalScore").ToString();
		}
		rankStyle.fixedWidth = Screen.width / 10;
		r = new Rect(27 * Screen.width / 80 - 25, Screen.height / 12 + 28, Screen.width / 10, Screen.height / 2);
		GUI.BeginGroup(r);
		r = new Rect(0, 0, Screen.width / 10, Screen.height / 2);
		GUI.SelectionGrid(r, 0, scores, 1, rankStyle);
		GUI.EndGroup();
		Rect confirmRect = new Rect(Screen.width / 5, 3 * Screen.height / 5 - 11, Screen.width / 10, Screen.height / 20);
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
	/// Window 10, shared by quit and delete confirmation.
	/// </summary>
	public virtual void  AreYouSure()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = (Texture2D)areyousure_dialog;
		Rect r = new Rect((5 * Screen.width) / 16, Screen.height / 3, (3 * Screen.width) / 8, Screen.height / 3);
		r = GUI.Window(10, r, id => AREWindowFunc(), System.String.Empty, style);
	}
	
	public virtual void  AREWindowFunc()
	{
		GUI.FocusWindow(10);
		Rect r = new Rect(Screen.width / 16, Screen.height / 4, Screen.width / 10, Screen.height / 20);
		if (GUI.Button(r, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Exit confirmed: Application.Quit is called, and the delete branch below runs too
			// only if a delete is also pending.
			if (isExit)
			{
				Application.Quit();
			}
			if (isDeletingPlayer)
			{
				// Removes the current profile and resets both the selection and the scroll to the
				// first profile, in Game as well. It reloads the working photo and ball, or the
				// defaults when the list is now empty. isDeleted keeps the selection dialog's
				// Cancel from restoring the old index.
				players.RemoveAt(playerIndex);
				playerIndex = 0;
				startPlayerIndex = 0;
				Game.currentPlayer = playerIndex;
				Game.startPlayerIndex = startPlayerIndex;
				if (players.Count > 0)
				{
					playerPhotoIndex = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Photo"));
					playerBallIndex = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(players[playerIndex], "Ball"));
				}
				else
				{
					playerPhotoIndex = 3;
					playerBallIndex = 10;
				}
				isDeletingPlayer = false;
				isDeleted = true;
				Game.WriteData();
			}
		}
		r = new Rect((17 * Screen.width) / 80, Screen.height / 4, Screen.width / 10, Screen.height / 20);
		if (GUI.Button(r, System.String.Empty + "Cancel", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Both flags are cleared because either may have opened this shared dialog.
			isExit = false;
			isDeletingPlayer = false;
		}
	}
	
	/// <summary>
	/// Window 11, the same size as the confirmation and opened over the customize window.
	/// </summary>
	public virtual void  NameAlreadyExist()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = (Texture2D)namealreadyexist_dialog;
		Rect r = new Rect((5 * Screen.width) / 16, Screen.height / 3, (3 * Screen.width) / 8, Screen.height / 3);
		r = GUI.Window(11, r, id => NAEWindowFunc(), System.String.Empty, style);
	}
	
	public virtual void  NAEWindowFunc()
	{
		GUI.FocusWindow(11);
		Rect r = new Rect((11 * Screen.width) / 80, Screen.height / 4, Screen.width / 10, Screen.height / 20);
		if (GUI.Button(r, System.String.Empty + "OK", buttonStyle))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), 
			                                                               "PlayPopup", 
			                                                               new object[0], 
			                                                               typeof(MonoBehaviour));
			// Closing this returns input to the customize window, where the typed name is still
			// present for editing.
			isNameAlreadyExist = false;
		}
	}

	public virtual void  Main()
	{
	}
	
}
