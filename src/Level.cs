/*
 * Runs a ten-frame bowling level: it racks ten pins, waits after each roll for them to settle,
 * counts the fallen ones, and moves through rolls, frames and player turns until it decides the
 * result. Awake copies the session settings from Game, and Start builds the pin triangle and
 * resets the scoring components. Update then acts as a timer-driven state machine steered by
 * showResult, restart, cameraReset, changeBonus and isStrikeBegin. Other components drive it
 * through Strike, CameraReseted and ChangeBonus, and scores and pin state sit in static arrays
 * shared with them. OnGUI draws the HUD.
 */
using UnityEngine;

[System.Serializable]
public partial class Level : MonoBehaviour {
	public float ix;
	public float iy;
	public float iz;
	public GameObject prefab;
	/// <summary>
	/// Pin objects, indexed 0 to 9 in the order Start lays out the triangle. This and the arrays
	/// below are static, so every Level instance shares them and other classes can reach them.
	/// </summary>
	public static GameObject[] bottleArray = new GameObject[10];
	/// <summary>
	/// Racked position of each pin, recorded by Start; every re-rack puts pins back exactly here.
	/// </summary>
	public static Vector3[] vec3Array = new Vector3[10];
	/// <summary>
	/// True once a pin has been counted as down and moved off the lane in the current rack; scoring
	/// in Update only examines pins still false here.
	/// </summary>
	public static bool[] boolArray = new bool[10];
	/// <summary>
	/// Per-frame scores for player one and player two. They are cleared and read in this class;
	/// Update and SpecialEffect read only index 9, the tenth frame.
	/// </summary>
	public static int[] scoreArray = new int[10];
	public static int[] score2Array = new int[10];
	/// <summary>
	/// Per-frame marks set by Update when a rack is cleared before frame ten: 2 when the first roll
	/// cleared it, 1 when the second roll did.
	/// </summary>
	public static int[] strikeArray = new int[10];
	public static int[] strike2Array = new int[10];
	/// <summary>
	/// Gap between neighbouring pins in the triangle Start builds; rows sit bottleDistance·sin 60°
	/// apart.
	/// </summary>
	public float bottleDistance = 1.4f;
	/// <summary>
	/// Seconds Update lets the pins settle after Strike before it counts them.
	/// </summary>
	public float strikeTimeInterval = 5.0f;
	public Texture imagePhoto;
	public Texture imageStatus;
	public Texture imagePoint;
	
	public Texture[] goalScoreImages = new Texture[10];
	
	public Texture[] goalScorePast = new Texture[10];
	
	public Texture[] ballimages = new Texture[14];
	public Texture[] sceneimages = new Texture[3];
	public Texture trophyimage;
	public Texture goalScoreImage;
	public Font textFont;
	public Font lockFont;
	public Texture arrow_up;
	public Texture arrow_upHover;
	public Texture arrow_down;
	public Texture arrow_downHover;
	public Texture arrow_left;
	public Texture arrow_leftHover;
	public Texture arrow_right;
	public Texture arrow_rightHover;
	public Texture small_arrow;
	public Texture button_normal;
	public Texture button_hover;
	public Texture menu_dialog;
	public Texture option_dialog;
	public Texture singleplayer_dialog;
	public Texture vscomputer_dialog;
	public Texture multipleplayer_dialog;
	public Texture areyousure_dialog;
	public Texture toggleoff;
	public Texture toggleon;
	public Texture menuNormal;
	public Texture menuHover;
	public Texture menuButtonNormal;
	public Texture menuButtonHover;
	public AudioClip dlgAudio;
	
	GUIStyle frameStyle = new GUIStyle ();
	GUIStyle lockStyle = new GUIStyle ();
	GUIStyle arrowStyle_up = new GUIStyle ();
	GUIStyle arrowStyle_down = new GUIStyle ();
	
	GUIStyle arrowStyle_left = new GUIStyle ();
	GUIStyle arrowStyle_right = new GUIStyle ();
	GUIStyle buttonStyle = new GUIStyle ();
	
	bool restart = false;
	/// <summary>
	/// Vertical world centre of mass of a standing pin, sampled from pin 0 right after spawning. A
	/// pin whose centre lies more than 0.2 above or below it counts as down; with 0.5 here, a pin
	/// centred at 0.25 is down.
	/// </summary>
	public float centerOfGravity;
	
	bool isStrikeBegin = false;
	bool cameraReset = false;
	bool changeBonus = false;
	float strikeTime = 0;
	/// <summary>
	/// Roll number within the current frame: 0 or 1, and up to 2 in frame ten through LastRestart.
	/// </summary>
	int times = 0;
	bool lastGamePlayThirdTime = false;
	/// <summary>
	/// Set like boolArray, and also set as soon as a pin is seen tipping during the settling wait.
	/// The HUD leaves these pins out. It is cleared only when the rack is rebuilt, so all ten true
	/// on a second roll means the rack is cleared.
	/// </summary>
	bool[] boolArray2 = new bool[10];
	/// <summary>
	/// Pins counted down so far in the current rack; 10 means the rack is cleared.
	/// </summary>
	int bottles = 0;
	public static int totalScore = 0;
	public static int totalScore2 = 0;
	/// <summary>
	/// Current frame, 0-based; the camera-wait branch of Update ends the level once it reaches 10.
	/// </summary>
	public static int gameIndex = 0;
	bool specialEffectShown = false;
	
	/// <summary>
	/// Offsets of the pin dots inside the HUD status panel, indexed like the pins.
	/// </summary>
	Vector2[] statusPointArray = new Vector2[10];
	int singleLevel = 0;
	int goalScore = 100;
	
	bool isMenuFlag = false;
	bool isOption = false;
	float preSoundVolume;
	bool isFullScreen;
	QualityLevel preQualityLevel;
	bool isAreYouSure = false;
	
	bool prePlayerBonusStatus;
	bool prePlayer2BonusStatus;
	bool preBallControlerStatus;
	
	bool singleEndFlag = false;
	bool VSCFinalEndFlag = false;
	bool VSCEndFlag = false;
	
	/// <summary>
	/// Games won in the current series against the computer. Reset leaves them alone, so the series
	/// spans several games; a side reaching 2 ends it.
	/// </summary>
	int playerWin = 0;
	int AIWin = 0;
	
	bool MPEndFlag = false;
	
	int scenarioIndex;
	int playerIndex;
	public Texture[] photographs = new Texture[7];
	string player1Name;
	int player1Photo;
	int player1Ball;
	
	string player2Name;
	int player2Photo;
	int player2Ball;
	
	public static bool isSinglePlayer = true;
	/// <summary>
	/// 0 while player one bowls, 1 while player two or the computer bowls.
	/// </summary>
	public static int whosPlaying = 0;
	public static int whoPlayFirst = 0;
	public static bool isAIUsed = false;
	public static int AILevel = 0;
	public static bool bonusStandardMode = true;
	bool isShowPlayer1Bonus = false;
	int player1Bonus;
	bool isShowPlayer2Bonus = false;
	int player2Bonus;
	
	public Texture[] bonuses = new Texture[15];
	public static int playerStrikes = 0;
	public static int player2Strikes = 0;
	
	public Texture[] resultImages = new Texture[7];
	/// <summary>
	/// Seconds left to show the result banner. While it is positive, Update only counts it down and
	/// the end dialogs stay closed.
	/// </summary>
	float showResult = 0;
	/// <summary>
	/// Index into resultImages: 0 and 1 for a final win or loss, 2 and 3 for a single game won or
	/// lost in a series against the computer, 4 and 5 for a two-player win by either side, 6 for a
	/// tie.
	/// </summary>
	int resultType;
	bool isSoundEffectPlayed = false;
	
	bool isPlayerChanged = false;
	/// <summary>
	/// Seconds the next-player banner stays up; Update holds in its camera-wait branch until this
	/// runs out.
	/// </summary>
	float showNextPlayer = 0;
	public Texture nextPlayerImage;
	
	/// <summary>
	/// Copies the session choices from Game before Start runs. Each mode reads only the settings it
	/// uses, and the single-player and two-human branches push the bonus mode into LevelBonuses.
	/// </summary>
	public void Awake(){
		audio.volume = (float)Game.musicVolume;
		isSinglePlayer = Game.isSingle;
		isAIUsed = Game.isAIUsed;
		playerIndex = Game.currentPlayer;
		// The loaded scene index doubles as the scenario number; the end dialogs subtract 1 from
		// it to index sceneimages.
		scenarioIndex = Application.loadedLevel;
		
		player1Name = Game.player1Name;
		player1Photo = Game.player1Photo;
		player1Ball = Game.player1Ball;
		
		if (isSinglePlayer){
			singleLevel = Game.singleLevel;
			// Clamped so Illuminates.aimScore is never read past index 9; a singleLevel of 12, for
			// example, plays with the level-9 goal.
			if (singleLevel>9){
				singleLevel = 9;
			}
			goalScore = Illuminates.aimScore[singleLevel];
			bonusStandardMode = Game.useBonus;
			(GetComponent(typeof(LevelBonuses)) as LevelBonuses).BonusMode(bonusStandardMode);
		}else{
			if (isAIUsed){
				AILevel = Game.AILevel;
				player2Photo = Game.player2Photo;
				player2Name =Game.player2Name;
				player2Ball = Game.player2Ball;
			}else{
				player2Name = Game.player2Name;
				player2Photo = Game.player2Photo;
				player2Ball = Game.player2Ball;
				
				bonusStandardMode = Game.useBonus;
				(GetComponent(typeof(LevelBonuses)) as LevelBonuses).BonusMode(bonusStandardMode);
			}
		}
	}
	
	/// <summary>
	/// Starts a fresh game in the same scene when an end dialog asks for one. It clears both
	/// players' frame arrays, strike counts and totals, rewinds to frame 0 with whoPlayFirst to
	/// bowl, and resets the scoring, bonus, ball and camera components. playerWin and AIWin are
	/// left as they are, so a series against the computer keeps its count.
	/// </summary>
	public void Reset(){
		for (int i = 0; i < 10; i++) {
			scoreArray[i] = 0;
			strikeArray[i] = 0;
			score2Array[i] = 0;
			strike2Array[i] = 0;
		}
		
		playerStrikes = 0;
		player2Strikes = 0;
		totalScore = 0;
		totalScore2 = 0;
		gameIndex = 0;
		whosPlaying = whoPlayFirst;
		
		(GetComponent(typeof(LevelScore)) as LevelScore).Reset();
		(GetComponent(typeof(Player2Score)) as Player2Score).Reset();
		(GetComponent(typeof(LevelBonuses)) as LevelBonuses).Reset();
		(GetComponent(typeof(Player2Bonuses)) as Player2Bonuses).Reset();
		(GameObject.Find("BowlingBall").GetComponent(typeof(Ball)) as Ball).BallReset();
		(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).enabled = true;
	}
	
	// Use this for initialization
	public void Start () {
		// Fills the shared GUI styles from the assigned fonts and textures; the option and end
		// dialogs draw with them.
		lockStyle.alignment = TextAnchor.MiddleCenter;
		lockStyle.normal.textColor = new Color(0.961f, 0.553f, 0.024f);
		lockStyle.font = lockFont;
		
		frameStyle.alignment = TextAnchor.MiddleCenter;
		frameStyle.font = textFont;
		frameStyle.normal.textColor = Color.black;
		
		
		arrowStyle_up.normal.background = arrow_up;    //this is the normal state texture
		arrowStyle_up.hover.background = arrow_upHover;
		
		arrowStyle_down.normal.background = arrow_down;
		arrowStyle_down.hover.background = arrow_downHover;
		
		arrowStyle_left.normal.background = arrow_left;
		arrowStyle_left.hover.background = arrow_leftHover;
		
		arrowStyle_right.normal.background = arrow_right;
		arrowStyle_right.hover.background = arrow_rightHover;
		
		buttonStyle.normal.background = button_normal;
		buttonStyle.hover.background = button_hover;
		buttonStyle.font = textFont;
		buttonStyle.alignment = TextAnchor.MiddleCenter;
		buttonStyle.normal.textColor = Color.white;
		buttonStyle.hover.textColor = Color.white;
		
		whosPlaying = 0;
		// Pin 0 sits at the bottom of the panel, and the rows step up about 9.5 units each until
		// pins 6 to 9 run across the top. Positive world x is drawn to the right.
		statusPointArray[0] = new Vector2(27.5f, 33.4f);
		statusPointArray[1] = new Vector2(33.4f, 24.0f);
		statusPointArray[2] = new Vector2(22.4f, 24.0f);
		statusPointArray[3] = new Vector2(39.3f, 14.4f);
		statusPointArray[4] = new Vector2(28.3f, 14.4f);
		statusPointArray[5] = new Vector2(17.3f, 14.4f);
		statusPointArray[6] = new Vector2(44.4f, 5.0f);
		statusPointArray[7] = new Vector2(33.4f, 5.0f);
		statusPointArray[8] = new Vector2(22.4f, 5.0f);
		statusPointArray[9] = new Vector2(11.4f, 5.0f);
		
		// The second score column is used only with two players, and with the computer as player
		// two the AI and its bonus handling are started at AILevel.
		if (!isSinglePlayer){
			(GetComponent(typeof(Player2Score)) as Player2Score).Enable();
			
			if (isAIUsed == true){
				(GetComponent(typeof(AIScript)) as AIScript).InitialAI(AILevel);
				(GetComponent(typeof(Player2Bonuses)) as Player2Bonuses).UseAI();
			}
		}else{
			(GetComponent(typeof(Player2Score)) as Player2Score).Disable();
		}
		
		// Builds the rack by walking ix and iz from the pin-0 position. Pins 1, 3 and 6 start a
		// new row: they step forward one row and right to the row's end, and every other pin steps
		// left by bottleDistance. With 1.4, x offsets from pin 0 are +0.7 and −0.7 in row two;
		// +1.4, 0 and −1.4 in row three; +2.1, +0.7, −0.7 and −2.1 in row four. Rows lie 1.21
		// apart. ix and iz keep the last pin's values afterwards.
		for (int i = 0; i < 10; i++) {
			switch(i) {
			case 0 :
				break;
			case 1 :
				ix = ix + bottleDistance / 2;
				iz = iz + bottleDistance * Mathf.Sin(Mathf.PI / 3);
				break;
			case 3 :
				ix = ix + bottleDistance*3/2;
				iz = iz + bottleDistance * Mathf.Sin(Mathf.PI / 3);
				break;
			case 6 :
				ix = ix + bottleDistance*5/2;
				iz = iz + bottleDistance * Mathf.Sin(Mathf.PI / 3);
				break;
			default :
				ix = ix - bottleDistance;
				break;
			}
			vec3Array[i] = new Vector3 (ix, iy, iz);
			bottleArray[i] = GameObject.Instantiate (prefab, vec3Array[i], Quaternion.identity) as GameObject;
			boolArray[i] = false;
			boolArray2[i] = false;
			scoreArray[i] = 0;
			strikeArray[i] = 0;
			score2Array[i] = 0;
			strike2Array[i] = 0;
		}
		
		// Sampled before anything has moved the pins, so it reflects a pin standing upright.
		centerOfGravity = (bottleArray[0].rigidbody.worldCenterOfMass.y);
		
		playerStrikes = 0;
		player2Strikes = 0;
		totalScore = 0;
		totalScore2 = 0;
		gameIndex = 0;
		whosPlaying = whoPlayFirst;
		playerWin = 0;
		AIWin = 0;
		
		(GetComponent(typeof(LevelScore)) as LevelScore).Reset();
		(GetComponent(typeof(Player2Score)) as Player2Score).Reset();
		(GetComponent(typeof(LevelBonuses)) as LevelBonuses).Reset();
		(GetComponent(typeof(Player2Bonuses)) as Player2Bonuses).Reset();
		// Lets a bonus component, if one is attached, lay out its bonuses for the new game.
		SendMessage("GenerateBonuses", SendMessageOptions.DontRequireReceiver);
	}
	
	// Update is called once per frame
	public void Update () {
		// Each frame takes one branch, in priority order: result banner countdown, pending
		// re-rack, camera wait, then roll handling.
		if (showResult > 0){
			showResult -= Time.deltaTime;
		}else{
			// A re-rack was requested by Restart, LastRestart or ChangePlayer. Update resets the
			// camera, clears the bonus display and puts each pin back asleep on its racked spot.
			// The next step waits for CameraReseted to set cameraReset.
			if (restart == true){
				restart = false;

				(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).CameraReset();
				CancelShowPlayerBonus();
				SendMessage("UndoBonus", SendMessageOptions.DontRequireReceiver);
				SendMessage("EraseBonuses", SendMessageOptions.DontRequireReceiver);

				for (int i = 0; i < 10; i++) {
					bottleArray[i].transform.position = vec3Array[i] ;
					bottleArray[i].rigidbody.Sleep();
				}
			}else{
				// Entered after CameraReseted. Update holds while the next-player banner shows,
				// then ends the level after frame ten or readies the ball for the next roll.
				if (cameraReset == true){
					if (showNextPlayer > 0){
						showNextPlayer -= Time.deltaTime;
					}else{
						cameraReset = false;
						if (gameIndex == 10){
							(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).enabled = false;
							LevelEnded();
						}else{
							if (isSinglePlayer){
								SendMessage("ShowBonus", true, SendMessageOptions.DontRequireReceiver);
							}else{
								if (whosPlaying == 0){
									SendMessage("ShowBonus2", false, SendMessageOptions.DontRequireReceiver);
								}else{
									SendMessage("ShowBonus", false, SendMessageOptions.DontRequireReceiver);
								}
							}
							(GameObject.Find("BowlingBall").GetComponent(typeof(Ball)) as Ball).BallReset();
						}
					}
				}else{
					// Applies a bonus refresh requested through ChangeBonus once, for the player
					// currently bowling.
					if (changeBonus == true){
						if (whosPlaying == 0){
							SendMessage("ShowBonus", true, SendMessageOptions.DontRequireReceiver);
						}else{
							SendMessage("ShowBonus2", true, SendMessageOptions.DontRequireReceiver);
						}
						changeBonus = false;
					}
					
					// Roll handling runs only between Strike and the end of the settling wait.
					if (isStrikeBegin == true){
						if (strikeTime > 0){
							// During the wait, pins are marked as soon as they tip; the first one
							// in a roll plays the pin sound once. Pins already marked are skipped,
							// so each pin is tested until it falls.
							if (specialEffectShown == false){
								int i;
								for (i = 0; i < 10; i++) {
									if (boolArray2[i] == false){
										float balPos_y = bottleArray[i].rigidbody.worldCenterOfMass.y;
										
										if (balPos_y < centerOfGravity - 0.2f || balPos_y > centerOfGravity + 0.2f){
											boolArray2[i] = true;
											
											if (isSoundEffectPlayed == false){
												(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayBottle();
												
												isSoundEffectPlayed = true;
											}
										}
									}
								}
								
								// If every pin is marked, including those cleared on an earlier
								// roll of this rack, SpecialEffect runs once; specialEffectShown
								// stops it from repeating.
								for (i = 0; i < 10; i++) {
									if (boolArray2[i] == false){
										break;
									}
								}
								
								if (i == 10){
									SpecialEffect();
								}
							}
							strikeTime -= Time.deltaTime;
						}else if (strikeTime <= 0){
							// The wait is over, so the roll is scored. Each pin not yet counted is
							// tested once more. Down pins move far below the lane and count toward
							// both bottles (the rack total) and pinCount (this roll). Standing
							// pins are set upright on their racked spot.
							specialEffectShown = false;
							isSoundEffectPlayed = false;
							int pinCount = 0;
							isStrikeBegin = false;
							for (int i = 0; i < 10; i++){
								if (boolArray[i] == false){
									float balPos_y = bottleArray[i].rigidbody.worldCenterOfMass.y;
									if (balPos_y < centerOfGravity - 0.2f || balPos_y > centerOfGravity + 0.2f){
										bottleArray[i].transform.position = new Vector3(0, -50.0f, 3 * i);
										bottleArray[i].transform.rotation = Quaternion.identity;
										bottleArray[i].rigidbody.Sleep();
										bottles++;
										pinCount++;
										boolArray[i] = true;
										boolArray2[i] = true;
									}else{
										bottleArray[i].transform.position = vec3Array[i];
										bottleArray[i].transform.rotation = Quaternion.identity;
										bottleArray[i].rigidbody.Sleep();
									}
								}
							}
		
							(GameObject.Find("BowlingBall").GetComponent(typeof(Ball)) as Ball).HideBall();
							
							// Single player reports through SendMessage; with two players the pin
							// count goes straight to the bowler's own score component.
							if (isSinglePlayer){
								SendMessage("RecordScore", pinCount, SendMessageOptions.DontRequireReceiver);
							}else{
								if (whosPlaying == 0){
									(GetComponent(typeof(LevelScore)) as LevelScore).RecordScore(pinCount);
								}else{
									(GetComponent(typeof(Player2Score)) as Player2Score).RecordScore2(pinCount);
								}
							}
							
							// Frame ten gives a third roll only after a strike or spare. After
							// roll 2 the frame always ends, and after roll 1 it ends if the
							// bowler's frame-ten score is under 10. Otherwise a cleared rack is
							// rebuilt by LastRestart in the same frame. Example: a strike on roll
							// 0 makes LastRestart set times to 1. If roll 1 then leaves 4 pins and
							// the score is at least 10, times becomes 2 and the third roll goes at
							// those 4.
							if (gameIndex == 9){
								if (times == 2){
									if (isSinglePlayer){
										Restart();
									}else{
										ChangePlayer();
									}
									return;
								}else if (times == 1){
									int score;
									if (whosPlaying == 0)
										score = scoreArray[9];
									else
										score = score2Array[9];
									
									if (isSinglePlayer){
										if (score < 10){
											Restart();
											return;
										}
									}else{
										if (score < 10){
											ChangePlayer();
											return;
										}
									}
								}
								
								if (bottles == 10){
									LastRestart();
									return;
								}
							}else{
								if (bottles == 10){
									if (isSinglePlayer){
										strikeArray[gameIndex] = (times == 0) ? 2 : 1;
									}else{
										if (whosPlaying == 0)
											strikeArray[gameIndex] = (times == 0) ? 2 : 1;
										else
											strike2Array[gameIndex] = (times == 0) ? 2 : 1;
									}
								}
								
								// Outside frame ten, a frame ends on a cleared rack or after its
								// second roll. Otherwise play falls through to roll 1 of the same
								// frame.
								if ((bottles == 10) || (times == 1)){
									if (isSinglePlayer){
										Restart();
									}else{
										ChangePlayer();
									}
									
									return;
								}
							}
							
							// Another roll at the same rack: the bowler's run of consecutive
							// strikes drops to 0, bonuses are erased, and the camera reset leads
							// back into the camera-wait branch.
							times++;
							if (whosPlaying == 0)
								playerStrikes = 0;
							else
								player2Strikes = 0;

							SendMessage("EraseBonuses", SendMessageOptions.DontRequireReceiver);
	
							(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).CameraReset();
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Settles the level once frame ten is done. It takes the totals from the scoring components
	/// and picks resultType for the banner. It also sets the flag that opens the matching end
	/// dialog after the 3-second banner, then adds to the saved sums before DoExchange and
	/// WriteData.
	/// </summary>
	public void LevelEnded(){
		totalScore = (int)LevelScore.totalScore;
		if (isSinglePlayer == true){
			// Reaching the goal exactly counts as a win. A win unlocks the next single level,
			// capped at 9.
			if (totalScore >= goalScore){			
				showResult = 3.0f;
				resultType = 0;
				
				singleEndFlag = true;
				
				(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayWin();
				Game.player1Sum = Game.player1Sum + totalScore;
				Game.singleLevelPast = Game.singleLevelPast + 1;
				if (Game.singleLevelPast > 9){
					Game.singleLevelPast = 9;
				}
				Game.DoExchange();
				Game.WriteData();
			}else{
				showResult = 3.0f;
				resultType = 1;
				
				singleEndFlag = true;
				
				(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayLose();
				Game.player1Sum = Game.player1Sum + totalScore;
				Game.DoExchange();
				Game.WriteData();
			}
		}else{
			if (isAIUsed == false){
				totalScore2 = (int)Player2Score.totalScore;
				if (totalScore > totalScore2){
					resultType = 4;
				}else if (totalScore < totalScore2){
					resultType = 5;
				}else{
					resultType = 6;
				}
				showResult = 3.0f;
				
				(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayWin();
				
				MPEndFlag = true;
				
				Game.player1Sum = Game.player1Sum + totalScore;
				Game.player2Sum = Game.player2Sum + totalScore2;
				Game.DoExchange();
				Game.WriteData();
			}else{
				// A series against the computer ends when either side reaches 2 wins. A series win
				// sets passLevel and moves the suggested next scenario up one, capped at 3. It
				// also moves the opponent photo down one, floored at 0, the same pairing the
				// arrows in VSCWindowFunc keep. A tie counts for neither side, and only player1Sum
				// is saved.
				totalScore2 = (int)Player2Score.totalScore;
				if (totalScore > totalScore2){
					playerWin++;
					if (playerWin == 2){
						VSCFinalEndFlag = true;
						
						Game.passLevel = true;
						resultType = 0;
						
						scenarioIndex = scenarioIndex + 1;
						if(scenarioIndex>3){
							scenarioIndex = 3;
						}
						player2Photo = player2Photo - 1;
						if (player2Photo<0){
							player2Photo = 0;
						}
					}else{
						resultType = 2;
					}
					
					showResult = 3.0f;
					
					(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayWin();
				}else if (totalScore < totalScore2){
					AIWin++;
					if (AIWin == 2){
						VSCFinalEndFlag = true;
						
						Game.passLevel = false;
						resultType = 1;
					}else{
						resultType = 3;
					}
					showResult = 3.0f;
					
					(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayLose();
				}else{
					resultType = 6;
					showResult = 3.0f;
					
					(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayLose();
				}
				
				VSCEndFlag = true;
				
				Game.player1Sum = Game.player1Sum + totalScore;
				Game.DoExchange();
				Game.WriteData();
			}
		}
	}
	
	/// <summary>
	/// Starts the settling wait; the roll is scored when strikeTime runs out in Update.
	/// </summary>
	public void Strike(){
		strikeTime = strikeTimeInterval;

		isStrikeBegin = true;
	}
	
	/// <summary>
	/// Runs once when every pin of the rack is down during the wait and picks the camera
	/// celebration, restarting the wait at 4 seconds. A first-roll clear plays Strikes with the
	/// bowler's incremented run and a later clear plays Spare. In frame ten, roll 1 is a spare if
	/// the frame score is under 10. On roll 2, a score of 20 extends the strike run, above 10 is a
	/// spare, and anything else plays Strikes(1).
	/// </summary>
	public void SpecialEffect(){
		specialEffectShown = true;
		strikeTime = 4f;

		
		if (gameIndex == 9){
			if (times == 0){
				if (whosPlaying == 0){
					playerStrikes++;
					(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Strikes(playerStrikes);
				}else{
					player2Strikes++;
					(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Strikes(player2Strikes);
				}
			}else if (times == 1){
				if (whosPlaying == 0){
					if (scoreArray[9] < 10){
						(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Spare();
					}else{
						playerStrikes++;
						(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Strikes(playerStrikes);
					}
				}else{
					if (score2Array[9] < 10){
						(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Spare();
					}else{
						player2Strikes++;
						(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Strikes(player2Strikes);
					}
				}
			}else{
				if (whosPlaying == 0){
						if (scoreArray[9] == 20){
							playerStrikes++;
							(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Strikes(playerStrikes);
						}else if (scoreArray[9] > 10){
							(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Spare();
						}else{
							(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Strikes(1);
						}
				}else{
						if (score2Array[9] == 20){
							player2Strikes++;
							(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Strikes(player2Strikes);
						}else if (score2Array[9] > 10){
							(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Spare();
						}else{
							(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Strikes(1);
						}
				}
			}
		}else if (times == 0){
			if (whosPlaying == 0){
				playerStrikes++;				
				(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Strikes(playerStrikes);
			}else{
				player2Strikes++;
				(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Strikes(player2Strikes);
			}
		}else{
			(GameObject.Find("Main Camera").GetComponent(typeof(CameraFollow)) as CameraFollow).Spare();
		}
	}
	
	/// <summary>
	/// Ends a single-player frame. It zeroes the roll and rack counters, advances gameIndex, and
	/// parks every pin below the lane with its flags cleared. Setting restart makes Update re-rack
	/// the pins once no banner is showing, and GameIndex tells listeners which frame is next.
	/// </summary>
	public void Restart(){
		times = 0;
		bottles = 0;
		gameIndex++;

		for (int i = 0; i < 10; i++) {
			bottleArray[i].transform.position = new Vector3(0, -10.0f, 5 * i);
			bottleArray[i].transform.rotation = Quaternion.identity;
			bottleArray[i].rigidbody.Sleep();
			boolArray[i] = false;
			boolArray2[i] = false;
		}
		
		restart = true;

		SendMessage("GameIndex", gameIndex, SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Frame-ten re-rack after a clear: the roll count advances instead of the frame, and the pins
	/// are parked and flagged for re-racking as in Restart.
	/// </summary>
	public void LastRestart(){
		times++;
		bottles = 0;
		for (int i = 0; i < 10; i++) {
			bottleArray[i].transform.position = new Vector3(0, -10.0f, 3 * i);
			bottleArray[i].transform.rotation = Quaternion.identity;
			bottleArray[i].rigidbody.Sleep();
			boolArray[i] = false;
			boolArray2[i] = false;
		}
		
		restart = true;
	}
	
	/// <summary>
	/// Unblocks the camera-wait branch of Update.
	/// </summary>
	public void CameraReseted(){
		cameraReset = true;
	}
	
	/// <summary>
	/// Ends a turn in two-player play: the rack is parked for re-racking as in Restart, and the
	/// bowler's own score component is told its next frame.
	/// </summary>
	public void ChangePlayer(){
		times = 0;
		bottles = 0;
		for (int i = 0; i < 10; i++) {
			bottleArray[i].transform.position = new Vector3(0, -10.0f, 5 * i);
			bottleArray[i].transform.rotation = Quaternion.identity;
			bottleArray[i].rigidbody.Sleep();
			boolArray[i] = false;
			boolArray2[i] = false;
		}
		
		restart = true;
		
		if (whosPlaying == 0){
			(GetComponent(typeof(LevelScore)) as LevelScore).GameIndex(gameIndex+1);
			whosPlaying = 1;
		}else{
			(GetComponent(typeof(Player2Score)) as Player2Score).GameIndex(gameIndex+1);
			whosPlaying = 0;
		}
		
		// The frame advances only when the turn comes back to whoever bowled first. With
		// whoPlayFirst 0: player one ends frame 0 and gameIndex stays 0; player two ends it and
		// gameIndex becomes 1.
		if (whosPlaying == whoPlayFirst){
			gameIndex++;
		}
		
		// With the computer as player two, the ball controller runs the AI only on player two's
		// turns.
		if (isAIUsed){
			if (whosPlaying == 1){
				(GameObject.Find("BowlingBall").GetComponent(typeof(BallControler)) as BallControler).AIOn();
			}else{
				(GameObject.Find("BowlingBall").GetComponent(typeof(BallControler)) as BallControler).AIOff();
			}
		}
		
		if (whosPlaying == 0){
			(GameObject.Find("BowlingBall").GetComponent(typeof(Ball)) as Ball).ChangeRenderer(player1Ball);
		}else{
			(GameObject.Find("BowlingBall").GetComponent(typeof(Ball)) as Ball).ChangeRenderer(player2Ball);
		}
		
		// The next-player banner is skipped after the last frame, so the camera-wait branch goes
		// straight to LevelEnded.
		if (gameIndex < 10){
			showNextPlayer = 2;
		}
	}
	
	/// <summary>
	/// Picked up once by the changeBonus branch of Update.
	/// </summary>
	public void ChangeBonus(){
		changeBonus = true;
	}
	
	/// <summary>
	/// Open dialogs are drawn first, and each switches GUI.enabled off so the controls drawn after
	/// it stay inert. GUI.enabled comes back on before the HUD is drawn.
	/// </summary>
	public void OnGUI(){
		if (isAreYouSure == true){
			AreYouSure();
			GUI.enabled = false;
		}
		
		if (isOption == true){
			Option();
			GUI.enabled = false;
		}
		
		if ((singleEndFlag == true) && (showResult <= 0)){
			SingleEnd();
			GUI.enabled = false;
		}
		
		if ((VSCEndFlag == true) && (showResult <= 0)){
			VSComputerEnd();
			GUI.enabled = false;
		}
		
		if ((MPEndFlag == true) && (showResult <= 0)){
			MultiplePlayersEnd();
			GUI.enabled = false;
		}
		
		GUIStyle menuButtonStyle = new GUIStyle();
		menuButtonStyle.normal.background = menuNormal;
		menuButtonStyle.hover.background = menuHover;
		if (isMenuFlag == true){
			MenuWindow();
			GUI.enabled = false;
		}
		
		// The menu opens only if GamePause actually paused, meaning time was still running.
		if (GUI.Button(new Rect(17, 540, 57, 57), string.Empty, menuButtonStyle)){
			if (GamePause(true) == true){
				isMenuFlag = true;
				(GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)) as SoundEffect).PlayPopup();
			}
		}
		GUI.enabled = true;
		
		Rect tmpRect = new Rect();
		Rect tmpRect2 = new Rect();
		
		GUIStyle tmpStyle = new GUIStyle();
		GUIStyle tmpStyle2 = new GUIStyle();
		int i;
		string plyrName = (whosPlaying == 0) ? player1Name : player2Name;
		Rect tmpRect3;
		
		// Bonus icons set through ShowPlayerBonus; player one's moves right when two players share
		// the screen.
		if (isShowPlayer1Bonus == true){
			tmpStyle.normal.background = bonuses[player1Bonus];
			tmpRect3 = (isSinglePlayer) ? new Rect(100, 60, 50, 50) : new Rect(300, 60, 50, 50);
			GUI.Box(tmpRect3, "", tmpStyle);
		}
		
		if (isShowPlayer2Bonus == true){
			tmpStyle.normal.background = bonuses[player2Bonus];
			tmpRect3 = new Rect(450, 60, 50, 50);
			GUI.Box(tmpRect3, "", tmpStyle);
		}
		
		// The banner shows only while the camera-wait branch is counting showNextPlayer down.
		if ((showNextPlayer > 0) && (cameraReset == true)){
			tmpStyle.normal.background = nextPlayerImage;
			tmpRect3 = new Rect(289, 150, 222, 56);
			GUI.Box(tmpRect3, "", tmpStyle);
		}
		//Box building
		if (isSinglePlayer == true){
			tmpRect = new Rect(10, 10, 90, 100);
			tmpRect2 = new Rect(9 * Screen.width / 10, Screen.height / 60, 64, 64 * Mathf.Sin(Mathf.PI / 3));
			tmpStyle2.normal.background = photographs[player1Photo];
			
			
			tmpRect3 = new Rect(630, 10, 50, 50);
			GUIStyle tmpStyle3 = new GUIStyle();
			tmpStyle3.normal.background = goalScoreImage;
			tmpStyle3.font = textFont;
			tmpStyle3.alignment = TextAnchor.MiddleCenter;
			tmpStyle3.normal.textColor = Color.white;
			GUI.Box(tmpRect3, (string.Empty + goalScore), tmpStyle3);
		}else{
			tmpRect2 = new Rect(368, Screen.height / 10, 64, 64 * Mathf.Sin(Mathf.PI / 3));
			if (whosPlaying == 0){
				tmpRect = new Rect(10, 60, 90, 100);
				tmpStyle2.normal.background = photographs[player1Photo];
			}else{
				tmpRect = new Rect(700, 60, 90, 100);
				tmpStyle2.normal.background = photographs[player2Photo];
			}
		}
		
		GUIStyle nameStyle = new GUIStyle();
		nameStyle.font = textFont;
		nameStyle.alignment = TextAnchor.MiddleCenter;
		nameStyle.normal.textColor = Color.white;
		
		tmpStyle.normal.background = imagePhoto;
		
		GUI.BeginGroup(tmpRect, string.Empty, tmpStyle);
			tmpRect = new Rect(0, 0, 90, 28);
			GUI.Label(tmpRect, plyrName, nameStyle);
			tmpRect = new Rect(4.2f, 35, 86.4f, 59.5f);
			GUI.Box(tmpRect, "", tmpStyle2);
		GUI.EndGroup();
		
		tmpStyle.normal.background = imageStatus;
		
		GUI.BeginGroup(tmpRect2, string.Empty, tmpStyle);
			tmpStyle.normal.background = imagePoint;
			
			// Draws a dot for each pin not yet seen down, so the panel shows the pins still
			// standing.
			for (i = 9; i >= 0; i--){
				if (boolArray2[i] == true){
					continue;
				}
				tmpRect = new Rect(statusPointArray[i].x, statusPointArray[i].y, 9, 9);
				GUI.Box(tmpRect, string.Empty, tmpStyle);
			}
		GUI.EndGroup();
		
		// Each result image has its own size, centred about the same point.
		if (showResult > 0){
			
			if ((resultType == 0) || (resultType == 1)){
				tmpRect = new Rect(218.5f, 265.5f, 363, 69);
			}else if ((resultType == 2) || (resultType == 3)){
				tmpRect = new Rect(268, 262.5f, 264, 75);
			}else{
				tmpRect = new Rect(226, 259.5f, 348, 81);
			}
			
			GUIStyle tmpStyle3 = new GUIStyle();
			tmpStyle3.normal.background = resultImages[resultType];
			GUI.Box(tmpRect, "", tmpStyle3);
		}
	}
}
