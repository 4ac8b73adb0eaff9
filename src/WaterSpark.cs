/*
 * When a collider enters the trigger, spawns an effect at its position. Player-tagged objects get
 * the large spark plus this object's sound at the game volume, and all others get the small spark.
 */
using System;
using UnityEngine;

[Serializable]
public class WaterSpark : MonoBehaviour
{
    public GameObject spark;
    public GameObject smallSpark;
	
	public WaterSpark (){
	}

	public void  OnTriggerEnter ( Collider other  ){
		Vector3 v = other.transform.position;
		if(other.gameObject.CompareTag("Player")){
			Instantiate (spark, v, Quaternion.identity);
			audio.volume = (float)Game.soundVolume;
			audio.Play ();
		}
		else	
			Instantiate (smallSpark, v, Quaternion.identity);
	}

    public void Main()
    {
    }
}
