/*
 * Keeps a camera trailing a target down the lane, then, on request, slides it back to its starting
 * point and tells a Level component. LateUpdate matches the target's x and holds a z offset behind
 * it. CameraReset jumps the camera to z 39 and sets movingBack, and FixedUpdate then steps it back
 * one unit per tick. Strikes and Spare raise a banner texture that OnGUI draws until the return
 * ends.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
	
[Serializable()]
public class CameraFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 8f;
	public GameObject level;
	public Texture[] specialEffect = new Texture[13];
	private bool movingBack;
	private object rotation;
	private bool IsBallMoving;
	private bool isMotionBlured;
	private float ix;
	private float iy;
	private float iz;
	private int specialIndex = 0;
	private bool showSpecialEffect = false;
	private bool ballExploded = false;
	
	public void Start()
	{
		rotation = transform.rotation;
		IsBallMoving = false;
		ix = transform.position.x;
		iy = transform.position.y;
		iz = transform.position.z;
		movingBack = false;
		RuntimeServices.SetProperty(GetComponent(typeof(MotionBlur)), "enabled", false);
	}
	
	public void FixedUpdate()
	{
		if (!movingBack)
		{
			return;
		}
		if (movingBack)
		{
			// Once z is at or below the starting z, the camera snaps to the exact start, so any
			// overshoot from whole-unit steps is dropped before Level is told.
			if (!(transform.position.z > iz))
			{
				transform.position = new Vector3(ix, iy, iz);
				movingBack = false;
				UnityRuntimeServices.Invoke(level.GetComponent(typeof(Level)), "CameraReseted", new object[]{}, typeof(MonoBehaviour));
				showSpecialEffect = false;
			}
			else
			{
				transform.Translate(-Vector3.forward);
			}
		}
	}
	
	public void LateUpdate()
	{
		if (!(target != null))
		{
			return;
		}
		if (movingBack)
		{
			return;
		}
		if (ballExploded)
		{
			return;
		}
		if (IsBallMoving)
		{
			// The camera follows only while the target's z is between iz + distance and 44. This
			// keeps the camera from drifting behind its start, and with the default distance of 8
			// it trails the target by 8 units.
			if (!(target.position.z > 44))
			{
				if (!(target.position.z < iz + distance))
				{
					Vector3 position = transform.position;
					position.x = target.position.x;
					transform.position = position;
					Vector3 position2 = transform.position;
					position2.z = target.position.z - distance;
					transform.position = position2;
				}
			}
		}
		else
		{
			// Until SetBallMoving is called, the camera sits 4 units behind the target, whatever
			// distance holds.
			Vector3 position3 = transform.position;
			position3.x = target.position.x;
			transform.position = position3;
			Vector3 position4 = transform.position;
			position4.z = target.position.z - 4;
			transform.position = position4;
		}
	}
	
	public void SetBallMoving()
	{
		IsBallMoving = true;
	}
	
	public void CameraReset()
	{
		if (isMotionBlured)
		{
			DisableMotionBlur();
		}
		// z 39 is where the stepped return in FixedUpdate begins.
		transform.position = new Vector3(ix, iy, 39);
		movingBack = true;
		IsBallMoving = false;
		showSpecialEffect = false;
		ballExploded = false;
	}
	
	public void EnableMotionBlur()
	{
		RuntimeServices.SetProperty(GetComponent(typeof(MotionBlur)), "enabled", true);
		isMotionBlured = true;
	}
	
	public void DisableMotionBlur()
	{
		RuntimeServices.SetProperty(GetComponent(typeof(MotionBlur)), "enabled", false);
		isMotionBlured = false;
	}
	
	public void Strikes(int times)
	{
		audio.volume = Game.soundVolume;
		audio.Play();
		showSpecialEffect = true;
		specialIndex = times;
	}
	
	public void Spare()
	{
		audio.volume = Game.soundVolume;
		audio.Play();
		showSpecialEffect = true;
		specialIndex = 0;
	}
	
	public void OnGUI()
	{
		GUIStyle style;
		style = new GUIStyle();
		if (showSpecialEffect)
		{
			// Spare shows texture 0 and Strikes shows the texture at index times.
			style.normal.background = (Texture2D)specialEffect[RuntimeServices.NormalizeArrayIndex(specialEffect, specialIndex)];
			GUI.Box(new Rect(225, 270, 350, 61), string.Empty, style);
		}
	}
	
	public void BallExplode()
	{
		ballExploded = true;
	}
	
	public void Main()
	{
	}
}
