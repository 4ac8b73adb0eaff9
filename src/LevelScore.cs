/*
 * Keeps a bowling-style scoresheet for a ten-frame game and draws it as a GUI strip. Start, and
 * later Reset, take the per-frame totals and bonus counters from the sibling Level component and
 * clear the roll marks. GameIndex sets the current frame, and each RecordScore call adds one roll
 * to that frame and to any earlier frame still owed bonus rolls. RecordScore never changes the
 * frame itself, so GameIndex must run before each frame's rolls. OnGUI redraws the marks, the
 * frame totals and the running total from this shared state, using CalcRect to lay out the mark
 * cells.
 */
using System;
using UnityEngine;
using Runtime = Boo.Lang.Runtime;

[Serializable]
public class LevelScore : MonoBehaviour
{
	/// <summary>
	/// Per-frame totals taken from Level, indexed by frame 0-9; RecordScore adds each roll here,
	/// including bonus credits.
	/// </summary>
	private int[] scoreArray;
	
	/// <summary>
	/// Per-frame count of bonus rolls still owed; RecordScore lowers it as later rolls are credited
	/// to that frame.
	/// </summary>
	private int[] strikeArray;
	
	/// <summary>
	/// One display mark per roll slot: two per frame for frames 0-8 (slots 0-17) and three for the
	/// tenth (slots 18-20).
	/// </summary>
	private string[] bottlesArray = new string[21];
	
	/// <summary>
	/// Static, so every LevelScore instance shares one running total; Start zeroes it and Reset
	/// reloads it from Level.
	/// </summary>
	public static int totalScore;
	
	/// <summary>
	/// Slot of the last recorded roll; -1 means none, which also hides the total in OnGUI.
	/// </summary>
	private int index = -1;
	
	/// <summary>
	/// Horizontal step between mark cells; CalcRect doubles it between frames.
	/// </summary>
	private Vector2 scoreOffset;
	
	private int gameIndex = 0;
	
	public  Texture imageRecorder;
	
	public  Font textFont;
	
	public  Font smallFont;
	
	private bool singlePlayer;
	
	private bool isCurrentPlayer;
	
	public void Start()
	{
		// Level's members are looked up by name at run time, so these strings must match Level's
		// member names exactly.
		object tempAttributeValue = Runtime.RuntimeServices.GetProperty(this.GetComponent(typeof(Level)), "scoreArray");
		scoreArray = ((int[]) Runtime.RuntimeServices.Coerce(tempAttributeValue, typeof(int[])));
		tempAttributeValue = Runtime.RuntimeServices.GetProperty(this.GetComponent(typeof(Level)), "strikeArray");
		strikeArray = ((int[]) Runtime.RuntimeServices.Coerce(tempAttributeValue, typeof(int[])));
		totalScore = 0;
		tempAttributeValue = Runtime.RuntimeServices.GetProperty(this.GetComponent(typeof(Level)), "gameIndex");
		gameIndex = Runtime.RuntimeServices.UnboxInt32(tempAttributeValue);
		tempAttributeValue = Runtime.RuntimeServices.GetProperty(this.GetComponent(typeof(Level)), "isSinglePlayer");
		singlePlayer = Runtime.RuntimeServices.UnboxBoolean(tempAttributeValue);
		tempAttributeValue = Runtime.RuntimeServices.GetProperty(this.GetComponent(typeof(Level)), "whosPlaying");
		var IsCurrentPlayer = Runtime.RuntimeServices.EqualityOperator(tempAttributeValue, 0);
		scoreOffset = new Vector2(11.0F, 0.0F);
		index = -1;
		{
			int i = 0;
			// Blanks all 21 slots; a strike skips a slot in RecordScore, and that slot is then
			// drawn as this blank.
			for (; i <= 20; i++)
			{
				bottlesArray[Runtime.RuntimeServices.NormalizeArrayIndex(bottlesArray, i)] = "";
			}
		}
	}
	
	/// <summary>
	/// Reloads the same state as Start, but takes totalScore from Level instead of zeroing it and
	/// leaves singlePlayer as it was.
	/// </summary>
	public void Reset()
	{
		object tempAttributeValue = Runtime.RuntimeServices.GetProperty(this.GetComponent(typeof(Level)), "scoreArray");
		scoreArray = ((int[]) Runtime.RuntimeServices.Coerce(tempAttributeValue, typeof(int[])));
		tempAttributeValue = Runtime.RuntimeServices.GetProperty(this.GetComponent(typeof(Level)), "strikeArray");
		strikeArray = ((int[]) Runtime.RuntimeServices.Coerce(tempAttributeValue, typeof(int[])));
		tempAttributeValue = Runtime.RuntimeServices.GetProperty(this.GetComponent(typeof(Level)), "totalScore");
		totalScore = Runtime.RuntimeServices.UnboxInt32(tempAttributeValue);
		tempAttributeValue = Runtime.RuntimeServices.GetProperty(this.GetComponent(typeof(Level)), "gameIndex");
		gameIndex = Runtime.RuntimeServices.UnboxInt32(tempAttributeValue);
		index = -1;
		{
			int i = 0;
			for (; i <= 20; i++)
			{
				bottlesArray[Runtime.RuntimeServices.NormalizeArrayIndex(bottlesArray, i)] = "";
			}
		}
	}
	
	public void RecordScore(int score)
	{
		// Pre-increments index so the raw pin count lands in the next slot; it may be replaced by
		// X or / below.
		bottlesArray[Runtime.RuntimeServices.NormalizeArrayIndex(bottlesArray, index = index + 1)] = Runtime.RuntimeServices.Coerce(((score) + ""), typeof(string)) as string;
		if (gameIndex == 0)
		{
			scoreArray[0] = scoreArray[0] + score;
			totalScore = totalScore + score;
		}
		else
		{
			if (gameIndex == 1)
			{
				// Frame 1 can only owe a bonus to frame 0.
				if (strikeArray[0] > 0)
				{
					scoreArray[0] = scoreArray[0] + score;
					totalScore = totalScore + score;
					strikeArray[0] = strikeArray[0] - 1;
				}
				scoreArray[1] = scoreArray[1] + score;
				totalScore = totalScore + score;
			}
			else
			{
				// From frame 2 on, one roll can credit two earlier frames plus the current one.
				// Example: strikes in frames 1 and 2 both owing rolls, then a 10 in frame 3 adds
				// 10 to frames 1, 2 and 3 and 30 to totalScore.
				if (strikeArray[Runtime.RuntimeServices.NormalizeArrayIndex(strikeArray, gameIndex - 2)] > 0)
				{
					strikeArray[Runtime.RuntimeServices.NormalizeArrayIndex(strikeArray, gameIndex - 2)] = strikeArray[Runtime.RuntimeServices.NormalizeArrayIndex(strikeArray, gameIndex - 2)] - 1;
					scoreArray[Runtime.RuntimeServices.NormalizeArrayIndex(scoreArray, gameIndex - 2)] = scoreArray[Runtime.RuntimeServices.NormalizeArrayIndex(scoreArray, gameIndex - 2)] + score;
					totalScore = totalScore + score;
				}
				if (strikeArray[Runtime.RuntimeServices.NormalizeArrayIndex(strikeArray, gameIndex - 1)] > 0)
				{
					strikeArray[Runtime.RuntimeServices.NormalizeArrayIndex(strikeArray, gameIndex - 1)] = strikeArray[Runtime.RuntimeServices.NormalizeArrayIndex(strikeArray, gameIndex - 1)] - 1;
					scoreArray[Runtime.RuntimeServices.NormalizeArrayIndex(scoreArray, gameIndex - 1)] = scoreArray[Runtime.RuntimeServices.NormalizeArrayIndex(scoreArray, gameIndex - 1)] + score;
					totalScore = totalScore + score;
				}
				scoreArray[Runtime.RuntimeServices.NormalizeArrayIndex(scoreArray, gameIndex)] = scoreArray[Runtime.RuntimeServices.NormalizeArrayIndex(scoreArray, gameIndex)] + score;
				totalScore = totalScore + score;
			}
		}
		if (gameIndex == 9)
		{
			// A 10 in the last frame is shown as a strike when it falls on a full rack: the first
			// roll, or a roll after a strike or spare. Otherwise it completes a spare below.
			if ((score == 10) && ((index == 18) || (bottlesArray[index - 1] == "X") || (bottlesArray[index - 1] == "/")))
			{
				bottlesArray[Runtime.RuntimeServices.NormalizeArrayIndex(bottlesArray, index)] = "X";
			}
			else
			{
				// The second tenth-frame roll shows a spare when the first two rolls total 10;
				// score > 0 keeps a strike followed by 0 from showing as a spare.
				if ((index == 19) && ((scoreArray[9] == 10) && (score > 0)))
				{
					bottlesArray[Runtime.RuntimeServices.NormalizeArrayIndex(bottlesArray, index)] = "/";
				}
				// The third roll shows a spare when the frame reaches 20 with a nonzero roll, as
				// in X, 4, 6.
				if ((index == 20) && ((scoreArray[9] == 20) && (score > 0)))
				{
					bottlesArray[Runtime.RuntimeServices.NormalizeArrayIndex(bottlesArray, index)] = "/";
				}
			}
		}
		else
		{
			// In frames 0-8 this entry holds only the frame's own pins, so a total of exactly 10
			// means a strike or spare.
			if (scoreArray[Runtime.RuntimeServices.NormalizeArrayIndex(scoreArray, gameIndex)] == 10)
			{
				// An even slot is a frame's first roll, so 10 there is a strike; skipping the
				// second slot keeps the next frame starting on an even slot.
				if (index % 2 == 0)
				{
					bottlesArray[Runtime.RuntimeServices.NormalizeArrayIndex(bottlesArray, index)] = "X";
					index = index + 1;
				}
				else
				{
					bottlesArray[Runtime.RuntimeServices.NormalizeArrayIndex(bottlesArray, index)] = "/";
				}
			}
		}
	}
	
	public void OnGUI()
	{
		Rect rect = new Rect();
		var labelRect = new Rect(345.0F, 6.0F, 35.0F, 30.0F);
		GUIStyle gbStyle = new GUIStyle();
		GUIStyle circleStyle = new GUIStyle();
		GUIStyle labelStyle = new GUIStyle();
		gbStyle.normal.background = (imageRecorder) as Texture2D;
		circleStyle.alignment = TextAnchor.MiddleCenter;
		labelStyle.normal.textColor = Color.white;
		labelStyle.alignment = TextAnchor.MiddleCenter;
		if (singlePlayer)
		{
			// The single-player strip is inset from the left; the int arithmetic truncates each
			// fraction of the screen size.
			rect = new Rect(((13 * Screen.width) / 50), ((Screen.height) / 60), ((77 * Screen.width) / 160), ((7 * Screen.height) / 100));
		}
		else
		{
			rect = new Rect(10.0F, ((Screen.height) / 60), ((77 * Screen.width) / 160), ((7 * Screen.height) / 100));
		}
		GUI.BeginGroup(rect, "", gbStyle);
		rect = new Rect(11.0F, 6.0F, 10.0F, 10.0F);
		{
			int i = 0;
			for (; i <= index; i++)
			{
				GUI.Box(rect, bottlesArray[Runtime.RuntimeServices.NormalizeArrayIndex(bottlesArray, i)], labelStyle);
				rect = CalcRect(rect, i);
			}
		}
		rect = new Rect(2.0F, 18.0F, 30.0F, 20.0F);
		circleStyle.font = smallFont;
		{
			int i = 0;
			// Shows each frame's own total, not a cumulative one, and stops at the first frame
			// still owed a bonus, so later frames stay hidden until it settles.
			for (; i < gameIndex; i++)
			{
				if (strikeArray[Runtime.RuntimeServices.NormalizeArrayIndex(strikeArray, i)] > 0)
				{
					break;
				}
				GUI.Box(rect, (scoreArray[Runtime.RuntimeServices.NormalizeArrayIndex(scoreArray, i)]) + "", circleStyle);
				rect = new Rect(rect.x + 33, rect.y, rect.width, rect.height);
			}
		}
		if (index >= 0)
		{
			circleStyle.font = textFont;
			GUI.Box(labelRect, ((totalScore) + ""), circleStyle);
		}
		GUI.EndGroup();
	}
	
	public Rect CalcRect(Rect rect, int i)
	{
		Rect posRect = new Rect();
		Rect ret = new Rect();
		// Tenth-frame slots and first rolls step one offset; a frame's second roll steps two to
		// leave a gap. Example: cells at x = 11, 22, 44, 55, 77.
		if ((i >= 18) || (i % 2 == 0))
		{
			posRect = new Rect((rect.x + scoreOffset.x), (rect.y + scoreOffset.y), rect.width, rect.height);
			ret = posRect;
		}
		else
		{
			if ((i % 2) == 1)
			{
				posRect = new Rect((rect.x + (scoreOffset.x * 2)), (rect.y + scoreOffset.y), rect.width, rect.height);
				ret = posRect;
			}
		}
		return ret;
	}
	
	/// <summary>
	/// RecordScore credits rolls to the frame set here, so this must be called as each frame
	/// begins.
	/// </summary>
	public void GameIndex(int index)
	{
		gameIndex = index;
	}
	
	public void Main()
	{
	}
}
