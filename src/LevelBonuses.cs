/*
 * Manages a level's bonuses. It spawns pickups on the field, holds collected bonus types in two
 * capped static lists and shows a clickable side panel. It also applies or reverts each type's
 * effect on the ball, the bottles or spawned objects. AddBonus files collected types: even numbers
 * go to the good list and odd numbers to the bad one. ShowBonus enables the component so Update
 * and OnGUI run the panel; a click calls UseBonus and starts an icon animation, and HideBonus
 * disables the component and spawns new pickups. UndoBonus reverts what UseBonus applied. In
 * two-player games, player two's calls go to Player2Bonuses, and AIScript is told about spawns,
 * obstacles and assistance lines.
 */
using System;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang;

/// <summary>
/// The component's enabled flag doubles as panel visibility. Start switches it off, and while it is
/// off Unity calls neither Update nor OnGUI, so hover names, the reminder shake and the panel exist
/// only between ShowBonus and HideBonus.
/// </summary>
[System.Serializable]
public class LevelBonuses : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Static, so every instance shares one good list and one bad list, and they keep their
	/// contents until Reset clears them. AddBonus caps each at five type numbers.
	/// </summary>
	public static UnityScript.Lang.Array goodbonusArray = new UnityScript.Lang.Array();
	/// <summary>
	/// Holds only odd type numbers, also capped at five by AddBonus.
	/// </summary>
	public static UnityScript.Lang.Array badbonusArray = new UnityScript.Lang.Array();
	public UnityEngine.GameObject bonus;
	/// <summary>
	/// With isbonusUsed, this is the single-player record of the one applied bonus; UseBonus
	/// refuses a second one until UndoBonus clears the flag.
	/// </summary>
	private int bonusType;
	private bool isbonusUsed = false;
	/// <summary>
	/// Chooses which list OnGUI shows and whether HideBonus respawns pickups or hands over through
	/// ChangeBonus; only the two-player branches of ShowBonus change it.
	/// </summary>
	private bool goodBonus = true;
	/// <summary>
	/// Two-player games keep a good slot and a bad slot apart, so one bonus of each kind can be
	/// active and UndoBonus reverts each.
	/// </summary>
	private bool isgoodbonusUsed = false;
	private int goodbonusType;
	private bool isbadbonusUsed = false;
	private int badbonusType;
	public UnityEngine.GameObject theBall;
	public UnityEngine.GameObject extraSpeedPrefab;
	public UnityEngine.GameObject rubSmallPrefab;
	public UnityEngine.GameObject blockPrefab;
	/// <summary>
	/// Indexed directly by bonus type, so it needs an entry for every type from 0 to 14 that can
	/// reach the lists.
	/// </summary>
	public UnityEngine.Texture[] bonusesIcons = new UnityEngine.Texture[15];
	/// <summary>
	/// Pickups last spawned by GenerateBonuses at z -15, 0 and 15; EraseBonuses destroys whichever
	/// still exist.
	/// </summary>
	private UnityEngine.GameObject bonus0;
	private UnityEngine.GameObject bonus1;
	private UnityEngine.GameObject bonus2;
	/// <summary>
	/// Their x values go to AIScript.BonusesGenerated even for slots left empty in a round, so
	/// those carry whatever the fields last held.
	/// </summary>
	private UnityEngine.Vector3 bonusVec0 = UnityEngine.Vector3.zero;
	private UnityEngine.Vector3 bonusVec1 = UnityEngine.Vector3.zero;
	private UnityEngine.Vector3 bonusVec2 = UnityEngine.Vector3.zero;
	/// <summary>
	/// Filled by GenerateBonusMaterialPosition for the object pair that types 11 and 13 create.
	/// </summary>
	private UnityEngine.Vector3 bonusMaterialVec0;
	private UnityEngine.Vector3 bonusMaterialVec1;
	/// <summary>
	/// bonusMaterial0 and bonusMaterial1 hold the pair from whichever of types 11 and 13 ran last,
	/// and bonusMaterial2 holds the type 12 object; UndoBonuses destroys them through these fields.
	/// </summary>
	private UnityEngine.GameObject bonusMaterial0;
	private UnityEngine.GameObject bonusMaterial1;
	private UnityEngine.GameObject bonusMaterial2;
	/// <summary>
	/// True while the type 11 blocks exist, which lets Explosion push them.
	/// </summary>
	private bool isObstacleUsed = false;
	private UnityEngine.Vector3[] vecArray;
	public UnityEngine.Texture framePhoto;
	public UnityEngine.Texture bonusFrame;
	public UnityEngine.Texture laternormal;
	public UnityEngine.Texture laterhover;
	private UnityEngine.GUIStyle laterStyle = new UnityEngine.GUIStyle();
	/// <summary>
	/// Copied from Game.isSingle in Start; nearly every method branches on it.
	/// </summary>
	private bool single = true;
	private int who = 0;
	private bool bonusStandardMode = true;
	private UnityEngine.GUIStyle textStyle = new UnityEngine.GUIStyle();
	public UnityEngine.Font textFont;
	public UnityEngine.Font bonusFont;
	public UnityEngine.AudioClip bombAudio;
	private UnityEngine.Texture[] pictures;
	/// <summary>
	/// True while the chosen icon flies across the screen; it turns every panel button into an
	/// inert box so no second pick can start.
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
	/// Seconds until the next panel shake; shockTime holds the shake time left and is counted down
	/// in OnGUI.
	/// </summary>
	private float hintTime;
	private float shockTime = 0;
	
	public void Start()
	{
		// Bottle y positions are written into this array when the bottle-size types are applied or
		// undone.
		vecArray = ((UnityEngine.Vector3[])(Level.vec3Array ));
		this.single = Game.isSingle;
		// Keeps OnGUI from drawing the panel until ShowBonus enables the component.
		enabled = false;
		// GUIStyle backgrounds are Texture2D, so the assigned textures must be of that type.
		laterStyle.normal.background = ((UnityEngine.Texture2D)(laternormal ));
		laterStyle.hover.background = ((UnityEngine.Texture2D)(laterhover ));
		textStyle.font = textFont;
		textStyle.normal.textColor = UnityEngine.Color.white;
		textStyle.alignment = UnityEngine.TextAnchor.MiddleCenter;
		// Player photos come from the Level component on the same object; OnGUI indexes them by
		// Game.player1Photo.
		pictures = ((UnityEngine.Texture[])(((Level)GetComponent(typeof(Level))).photographs ));
		isShowGUIMovie = false;
	}
	
	/// <summary>
	/// Empties both static lists so a new game starts with no held bonuses; the used flags and any
	/// spawned objects are not touched.
	/// </summary>
	public void Reset()
	{
		((System.Collections.CollectionBase)(LevelBonuses.goodbonusArray)).Clear();
		((System.Collections.CollectionBase)(LevelBonuses.badbonusArray)).Clear();
		isShowBonusName = false;
	}
	
	public void Update()
	{
		// Input.mousePosition counts y from the bottom, while GUI coordinates count from the top,
		// so y is flipped against a fixed height of 600.
		UnityEngine.Vector3 tempVec = UnityEngine.Input.mousePosition;
		tempVec.y = 600 - tempVec.y;
		{
			// The panel group starts at x 10 and its icons at x 10 inside it, so icons span screen
			// x 20 to 70. The five y bands 200-250, 260-310 and so on match the group's y of 170
			// plus icon offsets 30, 90, 150, 210 and 270. For example, a bottom-up mouse y of 330
			// becomes 270 and falls in the second band, selecting the second held bonus.
			if (tempVec.x > 20 && tempVec.x < 70)
			{
				if (tempVec.y > 200 && tempVec.y < 250)
				{
					isShowBonusName = true;
					bonusNameIndex = 0;
					// Places the name box beside the hovered icon; OnGUI draws it only if this
					// slot actually holds a bonus.
					bonusNameRect = new UnityEngine.Rect(80, 220, 200, 30);
				}
				else if (tempVec.y > 260 && tempVec.y < 310)
				{
					isShowBonusName = true;
					bonusNameIndex = 1;
					bonusNameRect = new UnityEngine.Rect(70, 280, 200, 30);
				}
				else if (tempVec.y > 320 && tempVec.y < 370)
				{
					isShowBonusName = true;
					bonusNameIndex = 2;
					bonusNameRect = new UnityEngine.Rect(70, 340, 200, 30);
				}
				else if (tempVec.y > 380 && tempVec.y < 430)
				{
					isShowBonusName = true;
					bonusNameIndex = 3;
					bonusNameRect = new UnityEngine.Rect(70, 400, 200, 30);
				}
				else if (tempVec.y > 440 && tempVec.y < 490)
				{
					isShowBonusName = true;
					bonusNameIndex = 4;
					bonusNameRect = new UnityEngine.Rect(70, 460, 200, 30);
				}
				else
				{
					isShowBonusName = false;
				}
			}
			else
			{
				isShowBonusName = false;
			}
			// Idle reminder that counts down only while the panel is enabled. When it passes zero,
			// the panel shakes for 1.5 seconds, the shock sound plays and the count restarts at
			// 10.
			if (hintTime > 0)
			{
				hintTime -= UnityEngine.Time.deltaTime;
				if (hintTime <= 0)
				{
					shockTime = 1.5F;
					hintTime = 10;
					// The object is looked up by name each time this fires, so the scene needs an
					// object named SoundEffect carrying that component.
					UnityScript.Lang.UnityRuntimeServices.Invoke(UnityEngine.GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect)), "PlayShock", new object[0], typeof(UnityEngine.MonoBehaviour));
				}
			}
		}
	}
	
	public void OnEnable()
	{
		// Each opening of the panel restarts the reminder at 10 seconds and stops any leftover
		// shake.
		hintTime = 10;
		shockTime = 0;
	}
	
	/// <summary>
	/// Stores a collected bonus type and returns whether it was kept. In a two-player game, while
	/// Level.whosPlaying is 1, the call goes to Player2Bonuses and its answer is returned instead.
	/// </summary>
	public bool AddBonus(int itype)
	{
		if (!this.single)
		{
			who = Level.whosPlaying;
			if (who == 1)
			{
				return global::System.Convert.ToBoolean(UnityScript.Lang.UnityRuntimeServices.Invoke(GetComponent(typeof(Player2Bonuses)), "AddBonus", new object[]{itype}, typeof(UnityEngine.MonoBehaviour)));
			}
		}
		{
			// Even types go to the good list and odd types to the bad list, and each list refuses
			// new types once it holds five. A negative odd type leaves a remainder of -1, matches
			// neither branch and falls through to false.
			if (itype % 2 == 0)
			{
				if (LevelBonuses.goodbonusArray.length < 5)
				{
					LevelBonuses.goodbonusArray.Add(itype);
				}
				else
				{
					return false;
				}
				return true;
			}
			else if (itype % 2 == 1)
			{
				if (LevelBonuses.badbonusArray.length < 5)
				{
					LevelBonuses.badbonusArray.Add(itype);
				}
				else
				{
					return false;
				}
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Applies a bonus picked on the panel. In single player it records the type and ignores
	/// further calls until UndoBonus. In two-player games the good and bad slots are set without
	/// that guard, and a bad type is also reported to Player2Bonuses. The effect itself comes from
	/// UseBonuses.
	/// </summary>
	public void UseBonus(int itype)
	{
		if (this.single)
		{
			if (this.isbonusUsed)
			{
				// Returning here also skips the effect, so a second pick before UndoBonus changes
				// nothing.
				return;
			}
			this.isbonusUsed = true;
			this.bonusType = itype;
		}
		else
		{
			if (itype % 2 == 0)
			{
				this.isgoodbonusUsed = true;
				this.goodbonusType = itype;
			}
			else
			{
				this.isbadbonusUsed = true;
				this.badbonusType = itype;
				UnityScript.Lang.UnityRuntimeServices.Invoke(GetComponent(typeof(Player2Bonuses)), "UseBadBonus", new object[]{itype}, typeof(UnityEngine.MonoBehaviour));
			}
		}
		this.UseBonuses(itype);
	}
	
	/// <summary>
	/// Applies one type's effect; unknown types do nothing. For types 0 to 9, UndoBonuses reverts a
	/// type by applying its partner's effect (0 with 1, 2 with 3, and so on), so changing one
	/// branch means changing its mirror in both methods.
	/// </summary>
	public void UseBonuses(int itype)
	{
		if (itype == 0)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(Ball)), "SetBigBall", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 1)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(Ball)), "SetSmallBall", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 2)
		{
			// Resizes each of the ten bottles in Level.bottleArray. The int that SetBigBottle
			// returns sets that bottle's vecArray y: 1 gives 0.9 and any other value gives 1.287.
			int size = 0;
			for (int i = 0; i < 10; i++)
			{
				size = global::System.Convert.ToInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.GetSlice(GetComponent(typeof(Level)), "bottleArray", new object[]{i}), "GetComponent", new object[]{typeof(Bottle)}), "SetBigBottle", new object[0], typeof(UnityEngine.MonoBehaviour)));
				// size keeps the value from the last bottle, index 9, and that value alone picks
				// the centerOfGravity written after the loop: 0.7817 for 1, otherwise 1.116.
				if (size == 1)
				{
					vecArray[i].y = 0.9F;
				}
				else
				{
					vecArray[i].y = 1.287F;
				}
			}
			((Level)GetComponent(typeof(Level))).centerOfGravity = (size == 1) ? 0.7817F : 1.116F;
		}
		else if (itype == 3)
		{
			// Same as type 2 but with SetSmallBottle, giving y 0.52 and centerOfGravity 0.454
			// unless the call returns 1.
			int size = 0;
			for (int i = 0; i < 10; i++)
			{
				size = global::System.Convert.ToInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.GetSlice(GetComponent(typeof(Level)), "bottleArray", new object[]{i}), "GetComponent", new object[]{typeof(Bottle)}), "SetSmallBottle", new object[0], typeof(UnityEngine.MonoBehaviour)));
				if (size == 1)
				{
					vecArray[i].y = 0.9F;
				}
				else
				{
					vecArray[i].y = 0.52F;
				}
			}
			((Level)GetComponent(typeof(Level))).centerOfGravity = (size == 1) ? 0.7817F : 0.454F;
		}
		else if (itype == 4)
		{
			// Types 4 and 5 change how heavy all ten bottles are and leave vecArray and the centre
			// of gravity alone.
			for (int i = 0; i < 10; i++)
			{
				UnityScript.Lang.UnityRuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.GetSlice(GetComponent(typeof(Level)), "bottleArray", new object[]{i}), "GetComponent", new object[]{typeof(Bottle)}), "SetLightBottle", new object[0], typeof(UnityEngine.MonoBehaviour));
			}
		}
		else if (itype == 5)
		{
			for (int i = 0; i < 10; i++)
			{
				UnityScript.Lang.UnityRuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.GetSlice(GetComponent(typeof(Level)), "bottleArray", new object[]{i}), "GetComponent", new object[]{typeof(Bottle)}), "SetHeavyBottle", new object[0], typeof(UnityEngine.MonoBehaviour));
			}
		}
		else if (itype == 6)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "DecDirFactor", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 7)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "AccDirFactor", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 8)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "DecPowFactor", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 9)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "AccPowFactor", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 10)
		{
			// AIScript is notified as well; UndoBonuses sends the matching AssistantlineUnused.
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "AssistanceLine", new object[0], typeof(UnityEngine.MonoBehaviour));
			UnityScript.Lang.UnityRuntimeServices.Invoke(GetComponent(typeof(AIScript)), "AssistantlineUsed", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 11)
		{
			// Places two blocks at height 1.5035 on opposite sides of the lane. isObstacleUsed
			// lets Explosion push them, and AIScript is notified.
			this.GenerateBonusMaterialPosition(1.5035F);
			this.bonusMaterial0 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.blockPrefab, this.bonusMaterialVec0, UnityEngine.Quaternion.identity)));
			this.bonusMaterial1 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.blockPrefab, this.bonusMaterialVec1, UnityEngine.Quaternion.identity)));
			this.isObstacleUsed = true;
			UnityScript.Lang.UnityRuntimeServices.Invoke(GetComponent(typeof(AIScript)), "ObstacleUsed", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 12)
		{
			// A single object at z -25, turned 180 degrees about the up axis and given the ball as
			// its target.
			this.bonusMaterial2 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.extraSpeedPrefab, new UnityEngine.Vector3(0, 0.2F, -25), UnityEngine.Quaternion.AngleAxis(180, UnityEngine.Vector3.up))));
			((ExtraSpeed)(this.bonusMaterial2.GetComponent(typeof(ExtraSpeed)))).target = theBall;
		}
		else if (itype == 13)
		{
			// Same placement as type 11, but at height 0.08 and with rubSmallPrefab. It shares the
			// bonusMaterial0 and bonusMaterial1 fields with type 11, and the AI is not notified.
			this.GenerateBonusMaterialPosition(0.08F);
			this.bonusMaterial0 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.rubSmallPrefab, this.bonusMaterialVec0, UnityEngine.Quaternion.identity)));
			this.bonusMaterial1 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.rubSmallPrefab, this.bonusMaterialVec1, UnityEngine.Quaternion.identity)));
			((RubSmall)(this.bonusMaterial0.GetComponent(typeof(RubSmall)))).target = theBall;
			((RubSmall)(this.bonusMaterial1.GetComponent(typeof(RubSmall)))).target = theBall;
		}
		else if (itype == 14)
		{
			// The ball handles this type entirely; UndoBonuses calls its UndoBomb.
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(Ball)), "Bomb", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
	}
	
	/// <summary>
	/// Reverts what UseBonus recorded and clears the flags first, so a second call finds nothing to
	/// undo. In two-player games the good and bad slots are checked separately, and undoing a bad
	/// one also tells Player2Bonuses.
	/// </summary>
	public void UndoBonus()
	{
		{
			if (this.single)
			{
				if (!this.isbonusUsed)
				{
					return;
				}
				this.isbonusUsed = false;
				this.UndoBonuses(this.bonusType);
			}
			else
			{
				if (this.isgoodbonusUsed)
				{
					this.isgoodbonusUsed = false;
					this.UndoBonuses(this.goodbonusType);
				}
				if (this.isbadbonusUsed)
				{
					this.isbadbonusUsed = false;
					this.UndoBonuses(this.badbonusType);
					UnityScript.Lang.UnityRuntimeServices.Invoke(GetComponent(typeof(Player2Bonuses)), "UnuseBadBonus", new object[0], typeof(UnityEngine.MonoBehaviour));
				}
			}
		}
	}
	
	/// <summary>
	/// Reverts one type. Bottle, ball-size and ball-control types apply the opposite call; types 10
	/// to 14 tear down what was created or switched on.
	/// </summary>
	public void UndoBonuses(int itype)
	{
		if (itype == 0)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(Ball)), "SetSmallBallImmediately", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 1)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(Ball)), "SetBigBallImmediately", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 2)
		{
			// Same rewrite of vecArray and centerOfGravity as applying type 3, since
			// SetSmallBottle is the call that returns the size here.
			int size = 0;
			for (int i = 0; i < 10; i++)
			{
				size = global::System.Convert.ToInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.GetSlice(GetComponent(typeof(Level)), "bottleArray", new object[]{i}), "GetComponent", new object[]{typeof(Bottle)}), "SetSmallBottle", new object[0], typeof(UnityEngine.MonoBehaviour)));
				if (size == 1)
				{
					vecArray[i].y = 0.9F;
				}
				else
				{
					vecArray[i].y = 0.52F;
				}
			}
			((Level)GetComponent(typeof(Level))).centerOfGravity = (size == 1) ? 0.7817F : 0.454F;
		}
		else if (itype == 3)
		{
			int size = 0;
			for (int i = 0; i < 10; i++)
			{
				size = global::System.Convert.ToInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.GetSlice(GetComponent(typeof(Level)), "bottleArray", new object[]{i}), "GetComponent", new object[]{typeof(Bottle)}), "SetBigBottle", new object[0], typeof(UnityEngine.MonoBehaviour)));
				if (size == 1)
				{
					vecArray[i].y = 0.9F;
				}
				else
				{
					vecArray[i].y = 1.287F;
				}
			}
			((Level)GetComponent(typeof(Level))).centerOfGravity = (size == 1) ? 0.7817F : 1.116F;
		}
		else if (itype == 4)
		{
			for (int i = 0; i < 10; i++)
			{
				UnityScript.Lang.UnityRuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.GetSlice(GetComponent(typeof(Level)), "bottleArray", new object[]{i}), "GetComponent", new object[]{typeof(Bottle)}), "SetHeavyBottle", new object[0], typeof(UnityEngine.MonoBehaviour));
			}
		}
		else if (itype == 5)
		{
			for (int i = 0; i < 10; i++)
			{
				UnityScript.Lang.UnityRuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.GetSlice(GetComponent(typeof(Level)), "bottleArray", new object[]{i}), "GetComponent", new object[]{typeof(Bottle)}), "SetLightBottle", new object[0], typeof(UnityEngine.MonoBehaviour));
			}
		}
		else if (itype == 6)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "AccDirFactor", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 7)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "DecDirFactor", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 8)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "AccPowFactor", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 9)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "DecPowFactor", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 10)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "UndoAssistanceLine", new object[0], typeof(UnityEngine.MonoBehaviour));
			UnityScript.Lang.UnityRuntimeServices.Invoke(GetComponent(typeof(AIScript)), "AssistantlineUnused", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 11)
		{
			// Destroys whatever the two fields hold at this moment, which is the pair from the
			// latest type 11 or 13.
			UnityEngine.Object.Destroy(this.bonusMaterial0);
			UnityEngine.Object.Destroy(this.bonusMaterial1);
			this.isObstacleUsed = false;
			UnityScript.Lang.UnityRuntimeServices.Invoke(GetComponent(typeof(AIScript)), "ObstacleUnused", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (itype == 12)
		{
			UnityEngine.Object.Destroy(this.bonusMaterial2);
		}
		else if (itype == 13)
		{
			UnityEngine.Object.Destroy(this.bonusMaterial0);
			UnityEngine.Object.Destroy(this.bonusMaterial1);
		}
		else if (itype == 14)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(Ball)), "UndoBomb", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
	}
	
	public void GenerateBonusMaterialPosition(float ly)
	{
		// Picks one of two mirrored layouts: x -1.75 at z -20 with x 1.75 at z 20, or the same
		// with the x values swapped; ly sets the height. A draw of exactly 0 takes the first
		// layout.
		float randomNumber = UnityEngine.Random.Range(1f*-1, 1f);
		if (!(randomNumber > 0))
		{
			this.bonusMaterialVec0 = new UnityEngine.Vector3(1.75F*-1, ly, -20);
			this.bonusMaterialVec1 = new UnityEngine.Vector3(1.75F, ly, 20);
		}
		else
		{
			this.bonusMaterialVec0 = new UnityEngine.Vector3(1.75F, ly, -20);
			this.bonusMaterialVec1 = new UnityEngine.Vector3(1.75F*-1, ly, 20);
		}
	}
	
	/// <summary>
	/// Pushes only bottles whose y position is above 0, through Rigidbody.AddExplosionForce with
	/// force, centre, radius and upward modifier. Type 0 uses force 500 and radius 8; any other
	/// type uses 2000 and 10 and also pushes the type 11 blocks while they exist.
	/// </summary>
	public void Explosion(UnityEngine.Vector3 pos, int itype)
	{
		int i;
		if (itype == 0)
		{
			for (i = 0; i < 10; i++)
			{
				// bottleArray is reached through runtime lookup, so its elements are untyped here
				// and their transform and rigidbody are read by property name.
				object bottle = Boo.Lang.Runtime.RuntimeServices.GetSlice(GetComponent(typeof(Level)), "bottleArray", new object[]{i});
				if (System.Convert.ToSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(bottle, "transform"), "position"), "y")) > 0)
				{
					UnityScript.Lang.UnityRuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.GetProperty(bottle, "rigidbody"), "AddExplosionForce", new object[]{500, pos, 8, 1}, typeof(UnityEngine.MonoBehaviour));
				}
			}
		}
		else
		{
			if (this.isObstacleUsed)
			{
				((UnityEngine.Rigidbody)(this.bonusMaterial0.rigidbody)).AddExplosionForce(2000, pos, 10, 1);
				((UnityEngine.Rigidbody)(this.bonusMaterial1.rigidbody)).AddExplosionForce(2000, pos, 10, 1);
			}
			for (i = 0; i < 10; i++)
			{
				object bottle = Boo.Lang.Runtime.RuntimeServices.GetSlice(GetComponent(typeof(Level)), "bottleArray", new object[]{i});
				if (System.Convert.ToSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(bottle, "transform"), "position"), "y")) > 0)
				{
					UnityScript.Lang.UnityRuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.GetProperty(bottle, "rigidbody"), "AddExplosionForce", new object[]{2000, pos, 10, 1F}, typeof(UnityEngine.MonoBehaviour));
				}
			}
		}
	}
	
	/// <summary>
	/// Opens the panel or, when there is nothing to pick, skips straight to the next step. Single
	/// player checks only the good list, which covers everything because GenerateType gives only
	/// even types there.
	/// </summary>
	public void ShowBonus(bool good)
	{
		if (this.single)
		{
			if (LevelBonuses.goodbonusArray.length == 0 || this.isbonusUsed)
			{
				this.GenerateBonuses();
			}
			else
			{
				this.enabled = true;
				// Ball control stays off while the panel is open; HideBonus turns it back on.
				UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "Disable", new object[0], typeof(UnityEngine.MonoBehaviour));
			}
		}
		else if (!good)
		{
			// In a bad round, ball control is disabled first, and if no bad bonus can be picked,
			// Level.ChangeBonus takes over without turning it back on here.
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "Disable", new object[0], typeof(UnityEngine.MonoBehaviour));
			if (LevelBonuses.badbonusArray.length == 0 || this.isbadbonusUsed)
			{
				UnityScript.Lang.UnityRuntimeServices.Invoke(GetComponent(typeof(Level)), "ChangeBonus", new object[0], typeof(UnityEngine.MonoBehaviour));
			}
			else
			{
				// Makes OnGUI list bad bonuses with player one's name and photo, and makes
				// HideBonus end with ChangeBonus.
				goodBonus = false;
				this.enabled = true;
			}
		}
		else if (good)
		{
			if (LevelBonuses.goodbonusArray.length == 0 || this.isgoodbonusUsed)
			{
				this.GenerateBonuses();
				UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "Enable", new object[0], typeof(UnityEngine.MonoBehaviour));
			}
			else
			{
				goodBonus = true;
				this.enabled = true;
			}
		}
	}
	
	/// <summary>
	/// Closes the panel. Single-player and two-player good rounds spawn new pickups and restore
	/// ball control; a bad round hands over through ChangeBonus without spawning.
	/// </summary>
	public void HideBonus()
	{
		if (this.single)
		{
			this.enabled = false;
			this.GenerateBonuses();
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "Enable", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (!goodBonus)
		{
			this.enabled = false;
			UnityScript.Lang.UnityRuntimeServices.Invoke(GetComponent(typeof(Level)), "ChangeBonus", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		else if (goodBonus)
		{
			this.enabled = false;
			this.GenerateBonuses();
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.theBall.GetComponent(typeof(BallControler)), "Enable", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
	}
	
	public void GenerateBonuses()
	{
		// When BonusMode(false) is set, nothing is spawned and AIScript is not told either.
		if (this.bonusStandardMode == false)
		{
			return;
		}
		// direction is uniform over -3 to 3 and decides the count: 0 or below spawns nothing
		// (about half the time), up to 1 spawns one pickup, up to 2 spawns two, and above 2 spawns
		// three.
		float direction = UnityEngine.Random.Range(3f*-1, 3f);
		int index = 0;
		UnityEngine.Quaternion quaternion = UnityEngine.Quaternion.AngleAxis(270, UnityEngine.Vector3.right);
		if (!(direction > 0))
		{
			if (!this.single)
			{
				// Even with no pickups, AIScript gets index 0 and the three x values still held in
				// the fields.
				UnityScript.Lang.UnityRuntimeServices.Invoke(GetComponent(typeof(AIScript)), "BonusesGenerated", new object[]{index, this.bonusVec0.x, this.bonusVec1.x, this.bonusVec2.x}, typeof(UnityEngine.MonoBehaviour));
			}
		}
		else
		{
			// The first pickup's x is drawn from -1 to 1, and each later one lies within 1 of the
			// previous x.
			float randomOffset = UnityEngine.Random.Range(1f*-1, 1f);
			if (!(direction > 1))
			{
				this.bonusVec0 = new UnityEngine.Vector3(randomOffset, 0.6F, -15);
				// Starts from 270 degrees about the right axis and adds a random spin about
				// forward; later pickups also inherit the earlier spins.
				quaternion = quaternion * UnityEngine.Quaternion.AngleAxis(UnityEngine.Random.Range(0f, 360f), UnityEngine.Vector3.forward);
				this.bonus0 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.bonus, this.bonusVec0, quaternion)));
				((BonusScript)(this.bonus0.GetComponent(typeof(BonusScript)))).level = gameObject;
				// Each pickup gets a fresh type from GenerateType and this level object as its
				// owner.
				UnityScript.Lang.UnityRuntimeServices.Invoke(this.bonus0.GetComponent(typeof(BonusScript)), "SetType", new object[]{this.GenerateType()}, typeof(UnityEngine.MonoBehaviour));
				index = 1;
			}
			else if (!(direction > 2))
			{
				this.bonusVec0 = new UnityEngine.Vector3(randomOffset, 0.6F, -15);
				quaternion = quaternion * UnityEngine.Quaternion.AngleAxis(UnityEngine.Random.Range(0f, 360f), UnityEngine.Vector3.forward);
				this.bonus0 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.bonus, this.bonusVec0, quaternion)));
				((BonusScript)(this.bonus0.GetComponent(typeof(BonusScript)))).level = gameObject;
				UnityScript.Lang.UnityRuntimeServices.Invoke(this.bonus0.GetComponent(typeof(BonusScript)), "SetType", new object[]{this.GenerateType()}, typeof(UnityEngine.MonoBehaviour));
				randomOffset = UnityEngine.Random.Range(randomOffset-1, randomOffset+1);
				this.bonusVec1 = new UnityEngine.Vector3(randomOffset, 0.6F, 0);
				quaternion = quaternion * UnityEngine.Quaternion.AngleAxis(UnityEngine.Random.Range(0f, 360f), UnityEngine.Vector3.forward);
				this.bonus1 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.bonus, this.bonusVec1, quaternion)));
				((BonusScript)(this.bonus1.GetComponent(typeof(BonusScript)))).level = gameObject;
				UnityScript.Lang.UnityRuntimeServices.Invoke(this.bonus1.GetComponent(typeof(BonusScript)), "SetType", new object[]{this.GenerateType()}, typeof(UnityEngine.MonoBehaviour));
				index = 2;
			}
			else
			{
				this.bonusVec0 = new UnityEngine.Vector3(randomOffset, 0.6F, -15);
				quaternion = quaternion * UnityEngine.Quaternion.AngleAxis(UnityEngine.Random.Range(0f, 360f), UnityEngine.Vector3.forward);
				this.bonus0 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.bonus, this.bonusVec0, quaternion)));
				((BonusScript)(this.bonus0.GetComponent(typeof(BonusScript)))).level = gameObject;
				UnityScript.Lang.UnityRuntimeServices.Invoke(this.bonus0.GetComponent(typeof(BonusScript)), "SetType", new object[]{this.GenerateType()}, typeof(UnityEngine.MonoBehaviour));
				randomOffset = UnityEngine.Random.Range(randomOffset-1, randomOffset+1);
				this.bonusVec1 = new UnityEngine.Vector3(randomOffset, 0.6F, 0);
				quaternion = quaternion * UnityEngine.Quaternion.AngleAxis(UnityEngine.Random.Range(0f, 360f), UnityEngine.Vector3.forward);
				this.bonus1 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.bonus, this.bonusVec1, quaternion)));
				((BonusScript)(this.bonus1.GetComponent(typeof(BonusScript)))).level = gameObject;
				UnityScript.Lang.UnityRuntimeServices.Invoke(this.bonus1.GetComponent(typeof(BonusScript)), "SetType", new object[]{this.GenerateType()}, typeof(UnityEngine.MonoBehaviour));
				// The third x can drift up to 3 from the centre, so it is clamped to 2.45 either
				// way; the second is not clamped, since it lies within 2. For example, offsets of
				// 0.9 and 1.8 allow a third draw of 2.7, which becomes 2.45.
				randomOffset = UnityEngine.Random.Range(randomOffset-1, randomOffset+1);
				if (randomOffset > 2.45F)
				{
					randomOffset = 2.45F;
				}
				if (randomOffset < 2.45F*-1)
				{
					randomOffset = 2.45F*-1;
				}
				this.bonusVec2 = new UnityEngine.Vector3(randomOffset, 0.6F, 15);
				quaternion = quaternion * UnityEngine.Quaternion.AngleAxis(UnityEngine.Random.Range(0f, 360f), UnityEngine.Vector3.forward);
				this.bonus2 = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.bonus, this.bonusVec2, quaternion)));
				((BonusScript)(this.bonus2.GetComponent(typeof(BonusScript)))).level = gameObject;
				UnityScript.Lang.UnityRuntimeServices.Invoke(this.bonus2.GetComponent(typeof(BonusScript)), "SetType", new object[]{this.GenerateType()}, typeof(UnityEngine.MonoBehaviour));
				index = 3;
			}
			if (!this.single)
			{
				// Passes the count and all three x values, whether filled in this round or left
				// from earlier ones.
				UnityScript.Lang.UnityRuntimeServices.Invoke(GetComponent(typeof(AIScript)), "BonusesGenerated", new object[]{index, this.bonusVec0.x, this.bonusVec1.x, this.bonusVec2.x}, typeof(UnityEngine.MonoBehaviour));
			}
		}
	}
	
	public int GenerateType()
	{
		int itype;
		// Unity's int Random.Range excludes the upper bound. Single player draws 0 to 7 and
		// doubles it, so only even types 0 to 14 appear (a draw of 5 gives 10); two-player games
		// draw any type from 0 to 14.
		int upper = ((!this.single) ? 15 : 8);
		if (this.single)
		{
			itype = UnityEngine.Random.Range(0, upper)*2;
		}
		else
		{
			itype = UnityEngine.Random.Range(0, upper);
		}
		return itype;
	}
	
	public void EraseBonuses()
	{
		// A Unity object converts to false when it is null or already destroyed, so pickups that
		// are already gone are skipped.
		if ((bool) this.bonus0)
		{
			UnityEngine.Object.Destroy(this.bonus0);
		}
		if ((bool) this.bonus1)
		{
			UnityEngine.Object.Destroy(this.bonus1);
		}
		if ((bool) this.bonus2)
		{
			UnityEngine.Object.Destroy(this.bonus2);
		}
	}
	
	public void OnGUI()
	{
		// Panel frame at screen (10,170), 70 by 360; Update's hover bands and the animation start
		// heights are derived from this origin.
		UnityEngine.Rect rect = new UnityEngine.Rect(10, 170, 70, 360);
		UnityEngine.GUIStyle groupStyle = new UnityEngine.GUIStyle();
		UnityEngine.GUIStyle bonusStyle = new UnityEngine.GUIStyle();
		UnityScript.Lang.Array onholdBonusArray = null;
		groupStyle.normal.background = ((UnityEngine.Texture2D)(bonusFrame ));
		if (this.goodBonus)
		{
			onholdBonusArray = LevelBonuses.goodbonusArray;
		}
		else
		{
			onholdBonusArray = LevelBonuses.badbonusArray;
		}
		// OnGUI runs for several events a frame, so time moves on only at the repaint.
		float frameTime = (UnityEngine.Event.current.type == UnityEngine.EventType.Repaint) ? UnityEngine.Time.deltaTime : 0;
		// While the reminder shake lasts, the frame jumps by up to 2 pixels in each direction on
		// every GUI event.
		if (shockTime > 0)
		{
			shockTime -= frameTime;
			rect.x += UnityEngine.Random.Range(2f*-1, 2f);
			rect.y += UnityEngine.Random.Range(2f*-1, 2f);
		}
		UnityEngine.GUI.BeginGroup(rect, string.Empty, groupStyle);
		// The close button sits at the bottom of the group, inside y 330; during the animation it
		// is drawn as an inert box.
		rect = new UnityEngine.Rect(5, 330, 60, 30);
		int j = 0;
		if (this.isShowGUIMovie)
		{
			UnityEngine.GUI.Box(rect, string.Empty, laterStyle);
		}
		else if (UnityEngine.GUI.Button(rect, string.Empty, laterStyle))
		{
			shockTime = 0;
			this.HideBonus();
		}
		// The first icon sits at y 30 inside the group, and each next one 60 lower, for up to five
		// slots.
		rect = new UnityEngine.Rect(10, 30, 50, 50);
		for (; j < onholdBonusArray.length; j++)
		{
			// The held values are type numbers, cast to int to index bonusesIcons.
			bonusStyle.normal.background = ((UnityEngine.Texture2D)(bonusesIcons[(System.Int32) onholdBonusArray[j]] ));
			bonusStyle.hover.background = ((UnityEngine.Texture2D)(bonusesIcons[(System.Int32) onholdBonusArray[j]] ));
			if (this.isShowGUIMovie)
			{
				UnityEngine.GUI.Box(rect, string.Empty, bonusStyle);
			}
			else if (UnityEngine.GUI.Button(rect, string.Empty, bonusStyle))
			{
				// The type is saved before RemoveAt drops it from the list; UseBonus applies it,
				// and the flying icon starts from the clicked slot.
				this.bonusChosen = global::System.Convert.ToInt32((onholdBonusArray[j]));
				this.UseBonus(global::System.Convert.ToInt32((onholdBonusArray[j])));
				((System.Collections.CollectionBase)onholdBonusArray).RemoveAt(j);
				this.isShowGUIMovie = true;
				movieStyle.normal.background = ((UnityEngine.Texture2D)(bonusesIcons[this.bonusChosen] ));
				originalRect = new UnityEngine.Rect(99, 360, 50, 50);
				shockTime = 0;
				// Pushes the next reminder 60 seconds away and cancels any running shake.
				hintTime = 60;
				// Slot j starts the flight at the slot's screen y, 170 + 30 + 60·j, so slot 0 is
				// 200 and slot 4 is 440. originalY keeps that start so the speed stays constant.
				if (j == 0)
				{
					originalRect.y = 200;
				}
				else if (j == 1)
				{
					originalRect.y = 260;
				}
				else if (j == 2)
				{
					originalRect.y = 320;
				}
				else if (j == 3)
				{
					originalRect.y = 380;
				}
				else if (j == 4)
				{
					originalRect.y = 440;
				}
				originalY = originalRect.y;
			}
			rect = new UnityEngine.Rect(10, rect.y + 60, 50, 50);
		}
		UnityEngine.GUI.EndGroup();
		// Only in a bad round: a frame at (10,60) shows player one's name above their photo.
		if (!this.goodBonus)
		{
			UnityEngine.GUIStyle userGroupStyle = new UnityEngine.GUIStyle();
			userGroupStyle.normal.background = ((UnityEngine.Texture2D)(framePhoto ));
			rect = new UnityEngine.Rect(10, 60, 90, 100);
			UnityEngine.GUI.BeginGroup(rect, string.Empty, userGroupStyle);
			rect = new UnityEngine.Rect(0, 0, 90, 29);
			UnityEngine.GUI.Label(rect, Game.player1Name, textStyle);
			// Game.player1Photo is cast to int to index the photos cached from Level in Start.
			userGroupStyle.normal.background = ((UnityEngine.Texture2D)(pictures[(System.Int32) Game.player1Photo] ));
			rect = new UnityEngine.Rect(4.2F, 35, 86.4F, 59.5F);
			UnityEngine.GUI.Box(rect, string.Empty, userGroupStyle);
			UnityEngine.GUI.EndGroup();
		}
		UnityEngine.GUIStyle movieBonusStyle = new UnityEngine.GUIStyle();
		if (this.isShowGUIMovie)
		{
			if (this.single)
			{
				// The icon rises at (originalY-70)/1.5 pixels a second, so it reaches y 70 after
				// 1.5 seconds from any slot. For example, from 320 it moves about 166.7 pixels a
				// second; frameTime is zero outside repaints, so other events do not move it.
				originalRect.y = originalRect.y - (originalY-70) / 1.5f * (frameTime);
			}
			else
			{
				// In two-player games the icon also drifts right by 200 pixels over the same 1.5
				// seconds, from x 99 to about 299.
				originalRect.x = originalRect.x + 200/1.5f * (frameTime);
				originalRect.y = originalRect.y - (originalY-70) / 1.5f * (frameTime);
			}
			UnityEngine.GUI.Box(originalRect, string.Empty, movieStyle);
			// On arrival the panel closes, the animation flag clears and Level.ShowPlayerBonus
			// gets 0 and the chosen type; HideBonus has disabled the component, so OnGUI stops
			// after this call.
			if (!(originalRect.y > 70))
			{
				this.HideBonus();
				this.isShowGUIMovie = false;
				UnityScript.Lang.UnityRuntimeServices.Invoke(GetComponent(typeof(Level)), "ShowPlayerBonus", new object[]{0, this.bonusChosen}, typeof(UnityEngine.MonoBehaviour));
			}
		}
		if (this.isShowBonusName)
		{
			// A hovered slot past the last held bonus draws nothing. An empty list gives -1 here,
			// so every slot returns.
			if ((System.Int32) (((int) (onholdBonusArray.length - 1) ))
			 < this.bonusNameIndex)
			{
				return;
			}
			else
			{
				UnityEngine.GUIStyle bonusNameStyle = new UnityEngine.GUIStyle();
				bonusNameStyle.font = this.bonusFont;
				if (this.goodBonus)
				{
					// Good and bad bonus names are drawn in different text colours.
					bonusNameStyle.normal.textColor = new UnityEngine.Color(0.70F, 0.87F, 0.415F);
				}
				else
				{
					bonusNameStyle.normal.textColor = new UnityEngine.Color(0.945F, 0.50F, 0.674F);
				}
				// The name comes from Illuminates.bonusNames, indexed by the held type.
				UnityEngine.GUI.Box(bonusNameRect, Illuminates.bonusNames[(System.Int32) onholdBonusArray[bonusNameIndex]], bonusNameStyle);
			}
		}
	}
	
	public void BonusMode(bool use)
	{
		// Read only by GenerateBonuses, which spawns nothing while this is false.
		bonusStandardMode = use;
	}
	
	public void Main()
	{
	}
	
	/// <summary>
	/// Repeats the field initialiser values, so changing a default means changing it in both
	/// places.
	/// </summary>
	public LevelBonuses() {
		this.isbonusUsed = false;
		this.goodBonus = true;
		this.isgoodbonusUsed = false;
		this.isbadbonusUsed = false;
		this.bonusesIcons = new UnityEngine.Texture[15];
		this.bonusVec0 = UnityEngine.Vector3.zero;
		this.bonusVec1 = UnityEngine.Vector3.zero;
		this.bonusVec2 = UnityEngine.Vector3.zero;
		this.isObstacleUsed = false;
		this.laterStyle = new UnityEngine.GUIStyle();
		this.single = true;
		this.who = 0;
		this.bonusStandardMode = true;
		this.textStyle = new UnityEngine.GUIStyle();
		this.isShowGUIMovie = false;
		this.movieStyle = new UnityEngine.GUIStyle();
		this.isShowBonusName = false;
		this.shockTime = 0;
	}
}
