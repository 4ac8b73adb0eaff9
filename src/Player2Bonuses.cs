/*
 * Runs player 2's bonus choice. Two static lists hold up to five collected bonus types each, with
 * even types in the good list and odd types in the bad list. ShowBonus2 either skips straight on,
 * when the requested list is empty or a bonus of that kind is already in effect, or enables this
 * component. Once enabled, OnGUI draws the list and waits for a click or a "later" press, or,
 * under AI control, Update makes a timed automatic pick. A pick goes through UseBonus, which
 * records it and broadcasts UseBonuses, and then the icon is animated away until HideBonus
 * disables the component and hands control back to Level or LevelBonuses and the ball.
 */
using System;
[System.Serializable]
public class Player2Bonuses : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Selects which list is shown and picked from: true for the good list, false for the bad one.
    /// ShowBonus2 sets it, and HideBonus reads it to decide where control goes next.
    /// </summary>
    private bool goodBonus = true;

    /// <summary>
    /// Set by UseBonus and cleared by UndoBonus; while it is set, ShowBonus2 skips the good-bonus
    /// choice entirely.
    /// </summary>
    private bool isgoodbonusUsed = false;

    private int goodbonusType;

    private bool isbadbonusUsed = false;

    private int badbonusType;

    /// <summary>
    /// Static, so every instance of this component shares these two lists; AddBonus caps each at
    /// five entries and Reset empties both.
    /// </summary>
    public static UnityScript.Lang.Array goodbonusArray = new UnityScript.Lang.Array();

    public static UnityScript.Lang.Array badbonusArray = new UnityScript.Lang.Array();

    public UnityEngine.GameObject theBall;

    /// <summary>
    /// Set only by UseAI; afterwards Update picks bonuses on a timer and OnGUI draws the list
    /// without clickable buttons.
    /// </summary>
    private bool isAIPlaying = false;

    /// <summary>
    /// Filled by UseBadBonus and read only by AIChooseGoodBonus to pick a good bonus that answers
    /// the stored bad type.
    /// </summary>
    private bool isPlayerBadBonus = false;

    private int playerBadBonusType;

    /// <summary>
    /// AI phases: showAIBonuses means the list is on show and a pick is pending, and
    /// showAIBonusesChosen means a pick was made and is shown for one more second before it is
    /// applied. showAIBonusesTime counts each wait down in seconds.
    /// </summary>
    private bool showAIBonuses = false;

    private bool showAIBonusesChosen = false;

    private float showAIBonusesTime = 0.0f;

    /// <summary>
    /// Index into the shown list picked by the AI; 6, or any value at or past the good list's
    /// length, means the AI passes.
    /// </summary>
    private int theIndexAIChosen;

    /// <summary>
    /// Copied from the Level component in Start; AIChooseGoodBonus counts the false entries among
    /// its first ten items.
    /// </summary>
    private bool[] boolArray;

    public UnityEngine.Texture framePhoto;

    public UnityEngine.Texture bonusFrame;

    public UnityEngine.Texture laternormal;

    public UnityEngine.Texture laterhover;

    /// <summary>
    /// Indexed directly by bonus type, so types must lie between 0 and 14.
    /// </summary>
    public UnityEngine.Texture[] bonusesIcons = new UnityEngine.Texture[15];

    private UnityEngine.GUIStyle laterStyle = new UnityEngine.GUIStyle();

    public UnityEngine.Font textFont;

    public UnityEngine.Font bonusFont;

    private UnityEngine.GUIStyle textStyle = new UnityEngine.GUIStyle();

    /// <summary>
    /// Copied from Level in Start and indexed by Game.player2Photo to draw player 2's picture
    /// during the bad-bonus choice.
    /// </summary>
    private UnityEngine.Texture[] pictures;

    /// <summary>
    /// True while a chosen icon flies from its slot toward the top of the screen; originalRect is
    /// the moving rectangle and originalY its starting height, which fixes the vertical speed.
    /// </summary>
    private bool isShowGUIMovie = false;

    private UnityEngine.Rect originalRect;

    private float originalY;

    private int bonusChosen;

    private UnityEngine.GUIStyle movieStyle = new UnityEngine.GUIStyle();

    private bool isShowBonusName = false;

    private int bonusNameIndex;

    private UnityEngine.Rect bonusNameRect;

    /// <summary>
    /// Seconds of human inactivity left before the frame shakes; shockTime is the remaining shake
    /// time in seconds.
    /// </summary>
    private float hintTime;

    private float shockTime = 0;

    /// <summary>
    /// Starts disabled, so Update and OnGUI stay idle until ShowBonus2 turns the component on.
    /// Level's boolArray and photographs are looked up by property name at run time and cast to
    /// arrays.
    /// </summary>
    public void Start() {
        this.enabled = false;
        this.boolArray = (bool[])Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetProperty(this.GetComponent(typeof(Level)), "boolArray"), typeof(bool[]));
        this.laterStyle.normal.background = (UnityEngine.Texture2D)this.laternormal;
        this.laterStyle.hover.background = (UnityEngine.Texture2D)this.laterhover;
        this.textStyle.font = this.textFont;
        this.textStyle.normal.textColor = UnityEngine.Color.white;
        this.textStyle.alignment = UnityEngine.TextAnchor.MiddleCenter;
        this.pictures = (UnityEngine.Texture[])Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetProperty(this.GetComponent(typeof(Level)), "photographs"), typeof(UnityEngine.Texture[]));
        this.isShowGUIMovie = false;
    }

    /// <summary>
    /// Each frame while enabled, works out which list slot the mouse is over for the name tooltip,
    /// then runs either the human idle timer or the AI's timed pick.
    /// </summary>
    public void Update() {
        UnityEngine.Vector3 mousePos = UnityEngine.Input.mousePosition;
        // Input.mousePosition counts y up from the bottom, while GUI rectangles count down from
        // the top; subtracting from 600 converts between them for a screen 600 pixels high.
        mousePos.y = 600 - mousePos.y;
        // The x band 730 to 780 and the y bands 200–250, 260–310 and so on match the icon slots
        // OnGUI draws. The group starts at (720, 170) and slot i sits at (10, 30 + 60i) inside it,
        // so slot 1 covers x 730 to 780 and y 260 to 310 on screen.
        if (mousePos.x > 730 && mousePos.x < 780) {

            if (mousePos.y > 200 && mousePos.y < 250) {
                this.isShowBonusName = true;
                this.bonusNameIndex = 0;
                this.bonusNameRect = new UnityEngine.Rect(520, 220, 200, 30);
            } else if (mousePos.y > 260 && mousePos.y < 310) {
                this.isShowBonusName = true;
                this.bonusNameIndex = 1;
                this.bonusNameRect = new UnityEngine.Rect(520, 280, 200, 30);
            } else if (mousePos.y > 320 && mousePos.y < 370) {
                this.isShowBonusName = true;
                this.bonusNameIndex = 2;
                this.bonusNameRect = new UnityEngine.Rect(520, 340, 200, 30);
            } else if (mousePos.y > 380 && mousePos.y < 430) {
                this.isShowBonusName = true;
                this.bonusNameIndex = 3;
                this.bonusNameRect = new UnityEngine.Rect(520, 400, 200, 30);
            } else if (mousePos.y > 440 && mousePos.y < 490) {
                this.isShowBonusName = true;
                this.bonusNameIndex = 4;
                this.bonusNameRect = new UnityEngine.Rect(520, 460, 200, 30);
            }
            else this.isShowBonusName = false;
        } else this.isShowBonusName = false;
        {
            // For a human, hintTime runs down while the list is open. When it reaches zero the
            // frame shakes for 1.5 seconds, a shock sound plays and the timer restarts at ten, so
            // the hint repeats every ten seconds until a choice is made.
            if (!this.isAIPlaying) {

                if (this.hintTime > 0) {
                    this.hintTime -= UnityEngine.Time.deltaTime;
                    if (!(this.hintTime > 0)) {
                        this.shockTime = 1.5f;
                        this.hintTime = 10;
                        UnityScript.Lang.UnityRuntimeServices.Invoke(UnityEngine.GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), "PlayShock", new object[0], typeof(UnityEngine.MonoBehaviour));
                    }
                }
            } else if (this.showAIBonusesTime > 0) this.showAIBonusesTime -= UnityEngine.Time.deltaTime;
            else {
                // First AI wait is over, so it picks an index: random for the bad list, and from
                // AIChooseGoodBonus for the good one. It then waits one more second with the pick
                // shown before applying it.
                if (this.showAIBonuses) {
                    if (!this.goodBonus) this.theIndexAIChosen = UnityEngine.Random.Range(0, Player2Bonuses.badbonusArray.length);
                    else this.theIndexAIChosen = this.AIChooseGoodBonus();
                    this.showAIBonuses = false;
                    this.showAIBonusesTime = 1;
                    this.showAIBonusesChosen = true;
                } else if (this.showAIBonusesChosen) {
                    // Second wait is over, so the pick is applied exactly as a click would be,
                    // removed from the shared list, and the fly-away animation starts.
                    if (!this.goodBonus) {
                        this.bonusChosen = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Player2Bonuses.badbonusArray[this.theIndexAIChosen]);
                        this.UseBonus(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Player2Bonuses.badbonusArray[this.theIndexAIChosen]));
                        Player2Bonuses.badbonusArray.RemoveAt(this.theIndexAIChosen);
                    } else if (this.theIndexAIChosen < Player2Bonuses.goodbonusArray.length) {
                        this.bonusChosen = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Player2Bonuses.goodbonusArray[this.theIndexAIChosen]);
                        this.UseBonus(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Player2Bonuses.goodbonusArray[this.theIndexAIChosen]));
                        Player2Bonuses.goodbonusArray.RemoveAt(this.theIndexAIChosen);
                    } else {
                        this.HideBonus();
                        return;
                    }
                    this.showAIBonusesChosen = false;
                    this.isShowGUIMovie = true;
                    this.movieStyle.normal.background = (UnityEngine.Texture2D)this.bonusesIcons[this.bonusChosen];
                    this.originalRect = new UnityEngine.Rect(650, 360, 50, 50);
                    // The animated icon starts at the height of the slot the pick came from: slot
                    // 0 starts at 206, and each later slot about 61 pixels lower.
                    if (this.theIndexAIChosen == 0) this.originalRect.y = 206;
                    else if (this.theIndexAIChosen == 1) this.originalRect.y = 267;
                    else if (this.theIndexAIChosen == 2) this.originalRect.y = 328;
                    else if (this.theIndexAIChosen == 3) this.originalRect.y = 389;
                    else this.originalRect.y = 450;
                    this.originalY = this.originalRect.y;
                }
            }
        }
    }

    /// <summary>
    /// Each time ShowBonus2 enables the component, the hint timer restarts at ten seconds and any
    /// running shake stops.
    /// </summary>
    public void OnEnable() {
        this.hintTime = 10;
        this.shockTime = 0;
    }

    /// <summary>
    /// Sorts by parity: even types go to the good list and odd ones to the bad list, and each list
    /// refuses a sixth entry by returning false. A negative odd type leaves a remainder of -1,
    /// matches neither branch and also returns false.
    /// </summary>
    public bool AddBonus(int itype) {
        if (itype % 2 == 0) {
            if (Player2Bonuses.goodbonusArray.length < 5) {
                Player2Bonuses.goodbonusArray.Add(itype);
                return true;
            }
            else return false;
        } else if (itype % 2 == 1) {
            if (Player2Bonuses.badbonusArray.length < 5) {
                Player2Bonuses.badbonusArray.Add(itype);
                return true;
            }
            else return false;
        }
        return false;
    }

    /// <summary>
    /// Records the type under its kind so UndoBonus can reverse it, then calls UseBonuses with the
    /// type on every component of this game object that has it. DontRequireReceiver keeps a missing
    /// receiver from being an error. Unlike AddBonus, any type that is not even, negative ones
    /// included, counts as bad here.
    /// </summary>
    public void UseBonus(int itype) {
        if (itype % 2 == 0) {
            this.isgoodbonusUsed = true;
            this.goodbonusType = itype;
            this.SendMessage("UseBonuses", itype, UnityEngine.SendMessageOptions.DontRequireReceiver);
        } else {
            this.isbadbonusUsed = true;
            this.badbonusType = itype;
            this.SendMessage("UseBonuses", itype, UnityEngine.SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Undoes the good bonus and then the bad one, each only if recorded. Clearing the flags makes
    /// a second call do nothing and lets ShowBonus2 offer that kind again.
    /// </summary>
    public void UndoBonus() {
        int type = default(int);
        if (this.isgoodbonusUsed) {
            this.isgoodbonusUsed = false;
            type = this.goodbonusType;
            this.SendMessage("UndoBonuses", type, UnityEngine.SendMessageOptions.DontRequireReceiver);
        }
        if (this.isbadbonusUsed) {
            this.isbadbonusUsed = false;
            type = this.badbonusType;
            this.SendMessage("UndoBonuses", type, UnityEngine.SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// A bad choice always stops the ball. If the requested list is empty or a bonus of that kind
    /// is still in effect, the choice is skipped and control passes on as HideBonus would pass it.
    /// Otherwise the component is enabled and, under AI control, the one-second pick timer starts.
    /// </summary>
    public void ShowBonus2(bool good) {
        if (!good) {
            UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "Disable", new object[0], typeof(UnityEngine.MonoBehaviour));
            if (Player2Bonuses.badbonusArray.length == 0 || this.isbadbonusUsed) UnityScript.Lang.UnityRuntimeServices.Invoke(this.GetComponent(typeof(Level)), "ChangeBonus", new object[0], typeof(UnityEngine.MonoBehaviour));
            else {
                this.goodBonus = false;
                this.enabled = true;
                if (this.isAIPlaying) {
                    this.showAIBonuses = true;
                    this.showAIBonusesTime = 1;
                }
            }
        } else if (good) {
            if (Player2Bonuses.goodbonusArray.length == 0 || this.isgoodbonusUsed) {
                UnityScript.Lang.UnityRuntimeServices.Invoke(this.GetComponent(typeof(LevelBonuses)), "GenerateBonuses", new object[0], typeof(UnityEngine.MonoBehaviour));
                UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "Enable", new object[0], typeof(UnityEngine.MonoBehaviour));
            } else {
                if (this.isAIPlaying) {
                    this.showAIBonuses = true;
                    this.showAIBonusesTime = 1;
                }
                this.goodBonus = true;
                this.enabled = true;
            }
        }
    }

    /// <summary>
    /// Ends the choice by disabling this component. After the bad choice Level's ChangeBonus runs;
    /// after the good choice LevelBonuses generates bonuses and the ball is enabled again.
    /// </summary>
    public void HideBonus() {
        if (!this.goodBonus) {
            this.enabled = false;
            UnityScript.Lang.UnityRuntimeServices.Invoke(this.GetComponent(typeof(Level)), "ChangeBonus", new object[0], typeof(UnityEngine.MonoBehaviour));
        } else {
            this.enabled = false;
            UnityScript.Lang.UnityRuntimeServices.Invoke(this.GetComponent(typeof(LevelBonuses)), "GenerateBonuses", new object[0], typeof(UnityEngine.MonoBehaviour));
            UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "Enable", new object[0], typeof(UnityEngine.MonoBehaviour));
        }
    }

    /// <summary>
    /// Draws the list frame with its "later" control and icons, player 2's name and photo during
    /// the bad choice, the flying icon and the hovered bonus name. Controls are buttons only for a
    /// human with no animation running; otherwise they are drawn as plain boxes.
    /// </summary>
    public void OnGUI() {
        UnityEngine.Rect rect = (new UnityEngine.Rect(720, 170, 70, 360));
        UnityEngine.GUIStyle frameStyle = new UnityEngine.GUIStyle();
        UnityEngine.GUIStyle iconStyle = new UnityEngine.GUIStyle();
        UnityScript.Lang.Array bonusArray = ((UnityScript.Lang.Array)null);
        UnityEngine.GUIStyle laterBoxStyle = new UnityEngine.GUIStyle();
        frameStyle.normal.background = (UnityEngine.Texture2D)this.bonusFrame;
        bonusArray = (!this.goodBonus ? Player2Bonuses.badbonusArray : Player2Bonuses.goodbonusArray);
        // OnGUI runs for several events a frame, so time moves on only at the repaint.
        float frameTime = (UnityEngine.Event.current.type == UnityEngine.EventType.Repaint) ? UnityEngine.Time.deltaTime : 0;
        // While a shake runs, the frame moves by a random amount of up to two pixels each way on
        // every GUI event, which makes it jitter.
        if (shockTime > 0) {
            shockTime -= frameTime;
            rect.x = rect.x + UnityEngine.Random.Range(2.0f * -1, 2.0f);
            rect.y = rect.y + UnityEngine.Random.Range(2.0f * -1, 2.0f);
        }
        UnityEngine.GUI.BeginGroup((rect), string.Empty, (frameStyle));
        // Coordinates from here until EndGroup are relative to the frame group.
        rect = (new UnityEngine.Rect(5, 330, 60, 30));
        int i = 0;
        if (this.isShowGUIMovie) {
            if (!this.isAIPlaying) UnityEngine.GUI.Box((rect), string.Empty, (this.laterStyle));
            else {
                laterBoxStyle.normal.background = (UnityEngine.Texture2D)this.laternormal;
                UnityEngine.GUI.Box((rect), string.Empty, (laterBoxStyle));
            }
        } else if (!this.isAIPlaying) {
            // Pressing "later" skips the choice without using a bonus and stops any shake.
            if (UnityEngine.GUI.Button((rect), string.Empty, (this.laterStyle))) {
                shockTime = 0;
                this.HideBonus();
            }
        }
        rect = (new UnityEngine.Rect(10, 30, 50, 50));
        if (this.isShowGUIMovie) {
            for (; i < bonusArray.length; i++) {
                iconStyle.normal.background = (UnityEngine.Texture2D)this.bonusesIcons[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(bonusArray[i])];
                UnityEngine.GUI.Box((rect), string.Empty, (iconStyle));
                rect = new UnityEngine.Rect(10, rect.y + 60, 50, 50);
            }
        } else if (!this.isAIPlaying) {
            // Human choice: every icon is a button whose hover look is the same as its normal
            // look.
            for (; i < bonusArray.length; i++) {
                iconStyle.normal.background = (UnityEngine.Texture2D)this.bonusesIcons[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(bonusArray[i])];
                iconStyle.hover.background = (UnityEngine.Texture2D)this.bonusesIcons[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(bonusArray[i])];
                if (UnityEngine.GUI.Button((rect), string.Empty, (iconStyle))) {
                    this.bonusChosen = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(bonusArray[i]);
                    this.UseBonus(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(bonusArray[i]));
                    // Removes the entry from the shared static list itself, because bonusArray
                    // refers to that list.
                    bonusArray.RemoveAt(i);
                    this.isShowGUIMovie = true;
                    // Pushes the next shake well past the 1.5-second animation; OnEnable sets the
                    // timer back to ten for the next choice.
                    this.hintTime = 60;
                    shockTime = 0;
                    this.movieStyle.normal.background = (UnityEngine.Texture2D)this.bonusesIcons[this.bonusChosen];
                    this.originalRect = new UnityEngine.Rect(650, 360, 50, 50);
                    // Start heights 200, 260 and so on up to 440 equal the slot's top on screen,
                    // 170 + 30 + 60i, so the flying icon begins exactly over the clicked one.
                    if (i == 0) this.originalRect.y = 200;
                    else if (i == 1) this.originalRect.y = 260;
                    else if (i == 2) this.originalRect.y = 320;
                    else if (i == 3) this.originalRect.y = 380;
                    else if (i == 4) this.originalRect.y = 440;
                    this.originalY = this.originalRect.y;
                }
                rect = new UnityEngine.Rect(10, rect.y + 60, 50, 50);
            }
        } else {
            // AI view: while a pick is pending, the list is shown as plain boxes.
            if (this.showAIBonuses) {
                laterBoxStyle.normal.background = (UnityEngine.Texture2D)this.laternormal;
                rect = (new UnityEngine.Rect(5, 330, 60, 30));
                UnityEngine.GUI.Box((rect), string.Empty, (laterBoxStyle));
                rect = (new UnityEngine.Rect(10, 30, 50, 50));
                for (; i < bonusArray.length; i++) {
                    iconStyle.normal.background = (UnityEngine.Texture2D)this.bonusesIcons[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(bonusArray[i])];
                    UnityEngine.GUI.Box((rect), string.Empty, (iconStyle));
                    rect = new UnityEngine.Rect(10, rect.y + 60, 50, 50);
                }
            }
            if (this.showAIBonusesChosen) {
                // An AI pick of 6 means passing, so the "later" box is drawn with its hover
                // texture to show that choice.
                if (this.theIndexAIChosen == 6) laterBoxStyle.normal.background = (UnityEngine.Texture2D)this.laterhover;
                else laterBoxStyle.normal.background = (UnityEngine.Texture2D)this.laternormal;
                rect = (new UnityEngine.Rect(5, 330, 60, 30));
                UnityEngine.GUI.Box((rect), string.Empty, (laterBoxStyle));
                rect = (new UnityEngine.Rect(10, 30, 50, 50));
                for (; i < bonusArray.length; i++) {
                    if (i == this.theIndexAIChosen) {
                        iconStyle.normal.background = (UnityEngine.Texture2D)this.bonusesIcons[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(bonusArray[i])];
                    } else {
                        iconStyle.normal.background = (UnityEngine.Texture2D)this.bonusesIcons[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(bonusArray[i])];
                    }
                    UnityEngine.GUI.Box((rect), string.Empty, (iconStyle));
                    rect = new UnityEngine.Rect(10, rect.y + 60, 50, 50);
                }
            }
        }
        UnityEngine.GUI.EndGroup();
        // Player 2's name and photo appear only during the bad choice.
        if (!this.goodBonus) {
            UnityEngine.GUIStyle photoStyle = new UnityEngine.GUIStyle();
            photoStyle.normal.background = (UnityEngine.Texture2D)this.framePhoto;
            rect = (new UnityEngine.Rect(700, 60, 90, 100));
            UnityEngine.GUI.BeginGroup((rect), string.Empty, (photoStyle));
            rect = (new UnityEngine.Rect(0, 0, 90, 29));
            UnityEngine.GUI.Label((rect), Game.player2Name, (this.textStyle));
            photoStyle.normal.background = (UnityEngine.Texture2D)this.pictures[Game.player2Photo];
            rect = (new UnityEngine.Rect(4.2f, 35, 86.4f, 59.5f));
            UnityEngine.GUI.Box((rect), string.Empty, (photoStyle));
            UnityEngine.GUI.EndGroup();
        }
        if (this.isShowGUIMovie) {
            // Moves the icon so that in 1.5 seconds it travels 200 pixels left and from originalY
            // up to y 70. For originalY 260 the y speed is (260 - 70) / 1.5, about 126.7 pixels a
            // second, so it reaches 70 after 1.5 seconds, having moved from x 650 to 450.
            this.originalRect.x = this.originalRect.x - (200 / 1.5f) * frameTime;
            this.originalRect.y = this.originalRect.y - ((originalY - 70) / 1.5f) * frameTime;
            UnityEngine.GUI.Box((this.originalRect), string.Empty, (this.movieStyle));
            // Once the icon reaches the top, Level shows the bonus with player index 1 and the
            // choice closes through HideBonus.
            if (!(this.originalRect.y > 70)) {
                UnityScript.Lang.UnityRuntimeServices.Invoke(this.GetComponent(typeof(Level)), "ShowPlayerBonus", new object[]{1,this.bonusChosen}, typeof(UnityEngine.MonoBehaviour));
                this.isShowGUIMovie = false;
                this.HideBonus();
            }
        }
        if (this.isShowBonusName) {
            // The hovered slot may be empty, for example slot 4 with only three bonuses left; then
            // nothing is drawn, and because this is the last step, returning skips nothing else.
            if ((bonusArray.length - 1) < this.bonusNameIndex) return;
            UnityEngine.GUIStyle nameStyle = new UnityEngine.GUIStyle();
            nameStyle.font = this.bonusFont;
            nameStyle.alignment = UnityEngine.TextAnchor.MiddleRight;
            if (this.goodBonus) nameStyle.normal.textColor = new UnityEngine.Color(0.7f, 0.87f, 0.415f);
            else nameStyle.normal.textColor = new UnityEngine.Color(0.945f, 0.5f, 0.674f);
            // Bonus names are indexed by type, like the icons.
            UnityEngine.GUI.Box(this.bonusNameRect, Illuminates.bonusNames[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(bonusArray[this.bonusNameIndex])], nameStyle);
        }
    }

    /// <summary>
    /// Stores a bad bonus type for AIChooseGoodBonus; UnuseBadBonus clears the flag but keeps the
    /// stored type.
    /// </summary>
    public void UseBadBonus(int itype) {
        this.isPlayerBadBonus = true;
        this.playerBadBonusType = itype;
    }

    public void UnuseBadBonus() {
        this.isPlayerBadBonus = false;
    }

    /// <summary>
    /// Linear scan of the good list; the runtime equality compares the boxed entry with the int by
    /// value.
    /// </summary>
    public bool SearchGoodBonus(int itype) {
        for (int i = 0; i < Player2Bonuses.goodbonusArray.length; i++) if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[i], itype)) return true;
        return false;
    }

    public void UseAI() {
        this.isAIPlaying = true;
    }

    /// <summary>
    /// Returns an index into the good list for the AI, or a value at or past its end to pass. With
    /// fewer than seven false entries among the first ten of boolArray, it passes with 6.
    /// Otherwise, for a stored bad type of 1, 3, 5, 7 or 9, it searches for the good type one below
    /// it, with inner loops also accepting 14 and, except for type 5, 12. Any other case picks at
    /// random.
    /// </summary>
    public int AIChooseGoodBonus() {
        int index = 6;
        int j = 0;
        int eliminatedNum = 0;
        for (; j < 10; j++) {
            if (!this.boolArray[j]) eliminatedNum++;
        }
        if (eliminatedNum < 7) return index;
        if (this.isPlayerBadBonus) {
            if (this.playerBadBonusType == 1) {
                // When no loop returns, index either stays at 6 or finishes equal to the list
                // length, and in both cases Update treats the pick as a pass.
                if (this.SearchGoodBonus(0)) for (index = 0; index < Player2Bonuses.goodbonusArray.length; index++) {
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[index], 0)) return index;
                    if (this.SearchGoodBonus(14)) for (; index < Player2Bonuses.goodbonusArray.length; index++) {
                        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[index], 14)) return index;
                        if (this.SearchGoodBonus(12)) for (; index < Player2Bonuses.goodbonusArray.length; index++) if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[index], 12)) return index;
                    }
                }
            } else if (this.playerBadBonusType == 3) {
                if (this.SearchGoodBonus(2)) for (index = 0; index < Player2Bonuses.goodbonusArray.length; index++) {
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[index], 2)) return index;
                    if (this.SearchGoodBonus(14)) for (; index < Player2Bonuses.goodbonusArray.length; index++) {
                        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[index], 14)) return index;
                        if (this.SearchGoodBonus(12)) for (; index < Player2Bonuses.goodbonusArray.length; index++) if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[index], 12)) return index;
                    }
                }
            } else if (this.playerBadBonusType == 5) {
                if (this.SearchGoodBonus(4)) for (index = 0; index < Player2Bonuses.goodbonusArray.length; index++) {
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[index], 4)) return index;
                    if (this.SearchGoodBonus(14)) for (; index < Player2Bonuses.goodbonusArray.length; index++) if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[index], 14)) return index;
                }
            } else if (this.playerBadBonusType == 7) {
                if (this.SearchGoodBonus(6)) for (index = 0; index < Player2Bonuses.goodbonusArray.length; index++) {
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[index], 6)) return index;
                    if (this.SearchGoodBonus(14)) for (; index < Player2Bonuses.goodbonusArray.length; index++) {
                        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[index], 14)) return index;
                        if (this.SearchGoodBonus(12)) for (; index < Player2Bonuses.goodbonusArray.length; index++) if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[index], 12)) return index;
                    }
                }
            } else if (this.playerBadBonusType == 9) {
                if (this.SearchGoodBonus(8)) for (index = 0; index < Player2Bonuses.goodbonusArray.length; index++) {
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[index], 8)) return index;
                    if (this.SearchGoodBonus(14)) for (; index < Player2Bonuses.goodbonusArray.length; index++) {
                        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[index], 14)) return index;
                        if (this.SearchGoodBonus(12)) for (; index < Player2Bonuses.goodbonusArray.length; index++) if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Player2Bonuses.goodbonusArray[index], 12)) return index;
                    }
                }
            } else index = UnityEngine.Random.Range(0, Player2Bonuses.goodbonusArray.length);
        } else index = UnityEngine.Random.Range(0, Player2Bonuses.goodbonusArray.length);
        return index;
    }

    /// <summary>
    /// Empties both shared lists, which affects every instance, and hides the name tooltip.
    /// </summary>
    public void Reset() {
        Player2Bonuses.goodbonusArray.Clear();
        Player2Bonuses.badbonusArray.Clear();
        this.isShowBonusName = false;
    }
    public void Main() {}
}
