/*
 * Flips the object 180 degrees about world X whenever it receives TurnAround.
 */
using System;
using UnityEngine;

[Serializable]
public class FollowCamera : MonoBehaviour
{
	public FollowCamera (){
	}
	
	public void  TurnAround (){
		transform.Rotate (new Vector3(180,0,0),Space.World);
	}

    public void Main()
    {
    }
}
