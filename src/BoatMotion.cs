/*
 * Patrols the object along world X at 5 units per second, turning 180 degrees about Y once it
 * passes x -300 or x 200.
 */
using System;
using UnityEngine;

[Serializable]
public class BoatMotion : MonoBehaviour
{
   private bool isLeftward=true;
    public void  Update (){
		if(isLeftward)
		{
			// Moving in world space keeps the travel direction unaffected by the turn.
			transform.Translate(-Vector3.right*5f*Time.deltaTime,Space.World);
		
			if(transform.position.x < -300)
		    {
			   isLeftward=false;
			   transform.Rotate(new Vector3(0,180,0),Space.World);
		    }
	    }
		else
		{
			
			transform.Translate(Vector3.right*5f*Time.deltaTime,Space.World);
		
			if(transform.position.x >200)
		    {
			   isLeftward=true;
			   transform.Rotate(new Vector3(0,180,0), Space.World);
		    }
		}
	}

    public void Main()
    {
    }
}
