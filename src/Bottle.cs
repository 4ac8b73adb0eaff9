/*
 * Changes a bottle's size and mass one step at a time. Each size step adds or removes 20 on every
 * scale axis, with sizeofBottle kept between 0 and 2. After each size step, a standing bottle is
 * set to a new height and a fallen one is sent to y = -10 and put to sleep. Mass moves between 1,
 * 4 and 10 only through 4.
 */
using System;
using UnityEngine;

[Serializable]
public class Bottle : MonoBehaviour {
	private int sizeofBottle = 1;//1,2,3の順から大きくなる
	private float weightofBottle = 4f;//1or4or10
	private float heighty;

	public int SetBigBottle(){
		if(sizeofBottle == 2)
			return 2;
		Vector3 scale = transform.localScale;
		scale.x = scale.x + 20;
		scale.y = scale.y + 20;
		scale.z = scale.z + 20;
		transform.localScale = scale;
		sizeofBottle++;
		// The count is updated first, so growing to 2 gives y 1.287 and growing from 0 to 1 gives
		// 0.9.
		heighty = sizeofBottle == 1 ? 0.9f:1.287f;
		Vector3 position = transform.position;
		// A bottle with y at or below 0 counts as knocked off the field.
		if(transform.position.y > 0){
			position.y = heighty;
			transform.position = position;
		}else{
			position.y = -10;
			transform.position = position;
			rigidbody.Sleep();
		}
		return sizeofBottle;
	}
	public int SetSmallBottle(){
		if(sizeofBottle == 0)
			return 0;
		Vector3 scale = transform.localScale;
		scale.x = scale.x - 20;
		scale.y = scale.y - 20;
		scale.z = scale.z - 20;
		transform.localScale = scale;
		sizeofBottle--;
		// Shrinking from 2 gives y 0.9, and shrinking to 0 gives 0.52.
		heighty = sizeofBottle == 1 ? 0.9f:0.52f;
		Vector3 position = transform.position;
		if(transform.position.y > 0){
			position.y = heighty;
			transform.position = position;
		}else{
			position.y = -10;
			transform.position = position;
			rigidbody.Sleep();
		}
		return sizeofBottle;
	}
	
	public void SetHeavyBottle(){
		if(weightofBottle == 10)
			return;
		// From 1, a single call only reaches 4; a second call is needed for 10.
		if(weightofBottle == 4)
		{
			rigidbody.mass = 10;
			weightofBottle = 10;
		}
		else
		{
			rigidbody.mass = 4;
			weightofBottle = 4;
		}
	}
	public void SetLightBottle(){
		if(weightofBottle == 1)
			return;
		if(weightofBottle == 4)
		{
			rigidbody.mass = 1;
			weightofBottle = 1;
		}
		else
		{
			rigidbody.mass = 4;
			weightofBottle = 4;
		}	
	}
}
