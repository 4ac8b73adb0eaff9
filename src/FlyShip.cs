/*
 * Patrols the object along world X at 5 units per second, turning 180 degrees about Y past x -150
 * or x 150 and broadcasting TurnAround to it and its children.
 */
using System;
using UnityEngine;

[Serializable]
public class FlyShip : MonoBehaviour
{
	private bool isLeftward=true;
    public void  Update (){
		if(isLeftward)
		{
			transform.Translate(-Vector3.right*5f*Time.deltaTime,Space.World);
		
			if(transform.position.x < -150)
		    {
			   isLeftward=false;
			   transform.Rotate(new Vector3(0,180,0),Space.World);
			   // With DontRequireReceiver, the broadcast causes no error if nothing handles it.
			   BroadcastMessage("TurnAround",SendMessageOptions.DontRequireReceiver);
		    }
	    }
		else
		{
			transform.Translate(Vector3.right*5f*Time.deltaTime,Space.World);
		
			if(transform.position.x > 150)
		    {
			   isLeftward=true;
			   transform.Rotate(new Vector3(0,180,0), Space.World);
			   BroadcastMessage("TurnAround",SendMessageOptions.DontRequireReceiver);
		    }
		}
	}

    public void Main()
    {
    }
}
