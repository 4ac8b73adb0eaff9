/*
 * Chooses an AI opponent's shot: a sideways start position, an aim angle and a power. InitialAI
 * pulls a ten-slot bool array and a matching Vector3 array from the Level component, and a false
 * entry counts as an open target. AIPosition picks a target from how many slots are open and
 * stores the aim from the start point to it in vecDirection. AIAngle reads that vector, then
 * resets it to forward, so AIPosition must run before AIAngle for each shot. The obstacle,
 * assistant-line and bonus setters change these choices for later calls.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class AIScript : MonoBehaviour
{
	private int AILevel;

	private bool[] boolArray;

	private Vector3[] vecArray;

	/// <summary>
	/// Counts of open slots on each side of the chosen target, filled by FillLeftAndRight and
	/// compared in AIPosition.
	/// </summary>
	private int iLeft= 0;

	private int iRight= 0;

	/// <summary>
	/// Start-to-target vector from the last position choice; AIAngle consumes it and sets it back
	/// to forward.
	/// </summary>
	private Vector3 vecDirection = Vector3.forward;

	private float bonus0fx;

	private float bonus1fx;

	private float bonus2fx;

	private int bonusAmount = 0;

	private bool isObstacleUsed = false;

	private bool isAssistantlineUsed = false;

	public void InitialAI(int ai)
	{
		AILevel = ai;
		// Both arrays are read through the Boo runtime by property name, so this must run before
		// any other method; until then they are null and indexing throws.
		boolArray = (bool[])RuntimeServices.Coerce(RuntimeServices.GetProperty(GetComponent(typeof(Level)), "boolArray"), typeof(bool[]));
		vecArray = (Vector3[])RuntimeServices.Coerce(RuntimeServices.GetProperty(GetComponent(typeof(Level)), "vec3Array"), typeof(Vector3[]));
	}

	public float AIPosition()
	{
		float position = 0f;
		float sign = default(float);
		int freeCount = 0;
		Vector3 target = default(Vector3);
		Vector3 origin = default(Vector3);
		// Only the first ten entries are read, so the array needs at least ten.
		for (int i = 0; i < 10; i = i + 1)
		{
			if (!boolArray[RuntimeServices.NormalizeArrayIndex(boolArray, i)])
			{
				freeCount = freeCount + 1;
			}
		}
		// Returns a near-centre position without touching vecDirection, so AIAngle then adds only
		// random spread to any angle left from before.
		if (isObstacleUsed)
		{
			position = UnityEngine.Random.Range(-0.2f, 0.2f);
			return position;
		}
		// All ten open: aim at slot 4. With bonuses the position stays on bonus0fx's side; for
		// example, bonus0fx = -0.5 gives a value in -1..-0.5.
		if (freeCount == 10)
		{
			target = vecArray[4];
			if (bonusAmount > 0)
			{
				if (bonus0fx > 0f)
				{
					position = UnityEngine.Random.Range(bonus0fx, 2f * bonus0fx);
				}
				else
				{
					position = UnityEngine.Random.Range(2f * bonus0fx, bonus0fx);
				}
			}
			else
			{
				sign = UnityEngine.Random.Range(-1f, 1f);
				position = UnityEngine.Random.Range(0.2f, 2f);
				if (sign < 0f)
				{
					position *= -1f;
				}
			}
			// Start points sit at z = -56, so the aim vector runs from there to the target.
			origin = new Vector3(position, target.y, -56f);
			vecDirection = target - origin;
			return position;
		}
		if (freeCount == 1)
		{
			int singleIndex = 0;
			while (singleIndex < 10)
			{
				if (!boolArray[RuntimeServices.NormalizeArrayIndex(boolArray, singleIndex)])
				{
					break;
				}
				singleIndex = singleIndex + 1;
			}
			// Without bonuses the position is the target's own x and vecDirection is left
			// unchanged.
			if (bonusAmount > 0)
			{
				position = SetDirection(vecArray[RuntimeServices.NormalizeArrayIndex(vecArray, singleIndex)]);
				return position;
			}
			position = vecArray[RuntimeServices.NormalizeArrayIndex(vecArray, singleIndex)].x;
			return position;
		}
		if (freeCount == 2)
		{
			// Finds the first open slot of the two.
			int pairIndex = 0;
			while (pairIndex < 10)
			{
				if (!boolArray[RuntimeServices.NormalizeArrayIndex(boolArray, pairIndex)])
				{
					break;
				}
				pairIndex = pairIndex + 1;
			}
			target = vecArray[RuntimeServices.NormalizeArrayIndex(vecArray, pairIndex)];
			position = SetDirection(target);
			return position;
		}
		// Three or more open slots, or none. With none, SearchTarget returns 0.
		int targetIndex = SearchTarget();
		target = vecArray[RuntimeServices.NormalizeArrayIndex(vecArray, targetIndex)];
		FillLeftAndRight(targetIndex);
		// Equal counts, including both zero for slots 6 to 9, use the bonus-based SetDirection.
		if (iLeft == iRight)
		{
			position = SetDirection(vecArray[RuntimeServices.NormalizeArrayIndex(vecArray, targetIndex)]);
			return position;
		}
		// More open slots counted into iLeft moves the start between the target's x and the right
		// edge at 2.45. Otherwise the start lies between -2.45 and the target's x.
		if (iLeft > iRight)
		{
			position = UnityEngine.Random.Range(vecArray[RuntimeServices.NormalizeArrayIndex(vecArray, targetIndex)].x, 2.45f);
			origin = new Vector3(position, target.y, -56f);
			vecDirection = target - origin;
			return position;
		}
		float lowerBound = -2.45f;
		position = UnityEngine.Random.Range(lowerBound, vecArray[RuntimeServices.NormalizeArrayIndex(vecArray, targetIndex)].x);
		origin = new Vector3(position, target.y, -56f);
		vecDirection = target - origin;
		return position;
	}

	/// <summary>
	/// Spread grows with AILevel: 0.2–0.4 for level 0, 0.4–0.6 for level 1, and 0.6–0.8 for any
	/// other level. A dirFactor other than 0.5 or 1 gets the widest value.
	/// </summary>
	public float AIAngle(float dirFactor)
	{
		float spread = default(float);
		float result = default(float);
		if (AILevel == 0)
		{
			if (dirFactor == 0.5f)
			{
				spread = 0.2f;
			}
			else if (dirFactor == 1f)
			{
				spread = 0.3f;
			}
			else
			{
				spread = 0.4f;
			}
		}
		else if (AILevel == 1)
		{
			if (dirFactor == 0.5f)
			{
				spread = 0.4f;
			}
			else if (dirFactor == 1f)
			{
				spread = 0.5f;
			}
			else
			{
				spread = 0.6f;
			}
		}
		else if (dirFactor == 0.5f)
		{
			spread = 0.6f;
		}
		else if (dirFactor == 1f)
		{
			spread = 0.7f;
		}
		else
		{
			spread = 0.8f;
		}
		if (isAssistantlineUsed)
		{
			// Level 0 with dirFactor 0.5 and the assistant line drops to 0, so the result has no
			// random part.
			spread -= 0.2f;
		}
		result = UnityEngine.Random.Range(-spread, spread);
		float angle = Vector3.Angle(Vector3.forward, vecDirection);
		if (angle == 0f)
		{
			return result;
		}
		// The sign of the cross product's y gives the side, turning the unsigned angle into a
		// signed one.
		if (Vector3.Cross(Vector3.forward, vecDirection).y < 0f)
		{
			result -= angle;
		}
		else
		{
			result += angle;
		}
		vecDirection = Vector3.forward;
		// Clamped to ±7.5. The early return above skips this, but its value is at most 0.8 in
		// size.
		if (result > 7.5f)
		{
			result = 7.5f;
		}
		if (result < -7.5f)
		{
			result = -7.5f;
		}
		return result;
	}

	/// <summary>
	/// Power is uniform between a minimum and 5. A higher level or a factor other than 0.5 lowers
	/// the minimum.
	/// </summary>
	public float AIPower(float powFactor)
	{
		float minPower = default(float);
		float result = default(float);
		if (AILevel == 0)
		{
			if (powFactor == 0.5f || powFactor == 1f)
			{
				minPower = 5f;
			}
			else
			{
				minPower = 4.5f;
			}
		}
		else if (AILevel == 1)
		{
			if (powFactor == 0.5f)
			{
				minPower = 5f;
			}
			else if (powFactor == 1f)
			{
				minPower = 4.5f;
			}
			else
			{
				minPower = 4f;
			}
		}
		else if (powFactor == 0.5f)
		{
			minPower = 4f;
		}
		else if (powFactor == 1f)
		{
			minPower = 3.5f;
		}
		else
		{
			minPower = 3f;
		}
		result = UnityEngine.Random.Range(minPower, 5f);
		return result;
	}

	public void ObstacleUsed()
	{
		isObstacleUsed = true;
	}

	public void ObstacleUnused()
	{
		isObstacleUsed = false;
	}

	public void AssistantlineUsed()
	{
		isAssistantlineUsed = true;
	}

	public void AssistantlineUnused()
	{
		isAssistantlineUsed = false;
	}

	public void BonusesGenerated(int amount, float fx0, float fx1, float fx2)
	{
		bonusAmount = amount;
		bonus0fx = fx0;
		bonus1fx = fx1;
		bonus2fx = fx2;
	}

	/// <summary>
	/// Places the start on the opposite side of the target from bonus0fx, at twice their x
	/// distance. For example, bonus0fx = 0 and target.x = 1 gives 1 - 2 = -1. The result is clamped
	/// to ±2.45.
	/// </summary>
	public float SetDirection(Vector3 target)
	{
		float position = 0f;
		Vector3 origin = default(Vector3);
		float distance = Mathf.Abs(target.x - bonus0fx);
		position = ((!(bonus0fx < target.x)) ? (target.x + 2f * distance) : (target.x - 2f * distance));
		if (position < -2.45f)
		{
			position = -2.45f;
		}
		if (position > 2.45f)
		{
			position = 2.45f;
		}
		origin = new Vector3(position, target.y, -56f);
		vecDirection = target - origin;
		return position;
	}

	/// <summary>
	/// Keeps the first open slot with the highest score, since ties do not replace it. If no score
	/// is above 0, it returns 0 even when slot 0 is taken.
	/// </summary>
	public int SearchTarget()
	{
		int result = 0;
		int bestScore = 0;
		int score = 0;
		for (int i = 0; i < 10; i = i + 1)
		{
			if (!boolArray[RuntimeServices.NormalizeArrayIndex(boolArray, i)])
			{
				score = SearchNode(i);
				if (score > bestScore)
				{
					bestScore = score;
					result = i;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Counts open slots below a node in the 0→1,2; 1→3,4; 2→4,5; 3→6,7; 4→7,8; 5→8,9 layout.
	/// Counts are made along each path, so shared slots count more than once: with all open, node 1
	/// scores 6 and node 0 scores 14. Nodes 6 to 9 score 0.
	/// </summary>
	public int SearchNode(int node)
	{
		int count = 0;
		if (node == 3)
		{
			if (!boolArray[6])
			{
				count = count + 1;
			}
			if (!boolArray[7])
			{
				count = count + 1;
			}
		}
		else if (node == 4)
		{
			if (!boolArray[7])
			{
				count = count + 1;
			}
			if (!boolArray[8])
			{
				count = count + 1;
			}
		}
		else if (node == 5)
		{
			if (!boolArray[8])
			{
				count = count + 1;
			}
			if (!boolArray[9])
			{
				count = count + 1;
			}
		}
		else if (node == 1)
		{
			if (!boolArray[3])
			{
				count = count + 1;
				count = count + SearchNode(3);
			}
			if (!boolArray[4])
			{
				count = count + 1;
				count = count + SearchNode(4);
			}
		}
		else if (node == 2)
		{
			if (!boolArray[4])
			{
				count = count + 1;
				count = count + SearchNode(4);
			}
			if (!boolArray[5])
			{
				count = count + 1;
				count = count + SearchNode(5);
			}
		}
		else if (node == 0)
		{
			if (!boolArray[1])
			{
				count = count + 1;
				count = count + SearchNode(1);
			}
			if (!boolArray[2])
			{
				count = count + 1;
				count = count + SearchNode(2);
			}
		}
		return count;
	}

	public void FillLeftAndRight(int node)
	{
		// Reset on each call, so only the latest node's counts are kept.
		iRight = 0;
		iLeft = 0;
		// For node 0, slot 4 is not counted on either side.
		if (node == 0)
		{
			if (!boolArray[1])
			{
				iRight = iRight + 1;
			}
			if (!boolArray[2])
			{
				iLeft = iLeft + 1;
			}
			if (!boolArray[3])
			{
				iRight = iRight + 1;
			}
			if (!boolArray[5])
			{
				iLeft = iLeft + 1;
			}
			if (!boolArray[6])
			{
				iRight = iRight + 1;
			}
			if (!boolArray[7])
			{
				iRight = iRight + 1;
			}
			if (!boolArray[8])
			{
				iLeft = iLeft + 1;
			}
			if (!boolArray[9])
			{
				iLeft = iLeft + 1;
			}
		}
		else if (node == 1)
		{
			if (!boolArray[3])
			{
				iRight = iRight + 1;
			}
			if (!boolArray[4])
			{
				iLeft = iLeft + 1;
			}
			if (!boolArray[6])
			{
				iRight = iRight + 1;
			}
			if (!boolArray[8])
			{
				iLeft = iLeft + 1;
			}
		}
		else if (node == 2)
		{
			if (!boolArray[4])
			{
				iRight = iRight + 1;
			}
			if (!boolArray[5])
			{
				iLeft = iLeft + 1;
			}
			if (!boolArray[7])
			{
				iRight = iRight + 1;
			}
			if (!boolArray[9])
			{
				iLeft = iLeft + 1;
			}
		}
		else if (node == 3)
		{
			if (!boolArray[6])
			{
				iRight = iRight + 1;
			}
			if (!boolArray[7])
			{
				iLeft = iLeft + 1;
			}
		}
		else if (node == 4)
		{
			if (!boolArray[7])
			{
				iRight = iRight + 1;
			}
			if (!boolArray[8])
			{
				iLeft = iLeft + 1;
			}
		}
		else if (node == 5)
		{
			if (!boolArray[8])
			{
				iRight = iRight + 1;
			}
			if (!boolArray[9])
			{
				iLeft = iLeft + 1;
			}
		}
	}

	public void Main()
	{
	}
}
