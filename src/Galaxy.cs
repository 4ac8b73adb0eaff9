/*
 * Spins the object about world Z in the negative direction at angleVelocity degrees per second, 12
 * by default.
 */
using System;
using UnityEngine;

[Serializable]
public class Galaxy : MonoBehaviour
{
    public float angleVelocity;

	public Galaxy (){
		angleVelocity = 12;
	}

	// Update is called once per frame
	public void  Update (){
		transform.Rotate (new Vector3(0,0,angleVelocity*-1*Time.deltaTime),Space.World);
	}

    public void Main()
    {
    }
}
