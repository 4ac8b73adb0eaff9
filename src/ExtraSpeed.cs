/*
 * When the target's collider enters this trigger, plays the local sound at game volume, speeds up
 * the ball and enables camera motion blur.
 */
using System;
using UnityEngine;

[Serializable]
public class ExtraSpeed : MonoBehaviour {

	public GameObject target;
	
	public void Update () {
	}
    public void OnTriggerEnter(Collider other){
    	if ( other == target.collider ) {
    		audio.volume = (float)Game.soundVolume;
	    	audio.Play();
	    	target.GetComponent<Ball>().ExtraSpeed();
	    	GameObject.Find("Main Camera").GetComponent<CameraFollow>().EnableMotionBlur();
	    }
    }
}
