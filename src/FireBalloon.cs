/*
 * Moves the object back and forth along world X between -150 and 150 during physics steps, at
 * speed units per second (5 by default).
 */
using System;
using UnityEngine;

[Serializable]
public class FireBalloon : MonoBehaviour
{
    private Transform mytransform;
	private bool rightward;
	public float speed ;

	public FireBalloon (){
		rightward = true;
		speed = 5f;
	}

	public void  Awake (){
		// Caches the transform that each physics step translates.
		mytransform=transform;
	}
	
	public void  FixedUpdate (){
		if(rightward){
			mytransform.Translate(Vector3.right*Time.fixedDeltaTime*speed,Space.World);
			if(transform.position.x >= 150)
				rightward = false;
		}
		else{
			mytransform.Translate(-Vector3.right*Time.fixedDeltaTime*speed,Space.World);
			if(transform.position.x <= -150)
				rightward = true;
		}
	}
	
    public void Main()
    {
    }
}
