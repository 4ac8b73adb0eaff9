/*
 * When the target's collider enters this trigger, lowers the ball's friction, plays a sound and
 * spawns particles 0.5 below and 5 ahead along z of the target.
 */
using System;
using UnityEngine;

[Serializable]
public class RubSmall : MonoBehaviour {
	public GameObject target;
	public GameObject particalPrefab;
	private GameObject partical;

	public void Update () {
	}
    public void OnTriggerEnter(Collider other){
    	
    	if ( other == target.collider ) {
    		target.GetComponent<Ball>().RubSmall();//摩擦係数を小さくする
    		GameObject.Find("SoundEffect").GetComponent<SoundEffect>().PlayEmery();
          	partical = (GameObject)Instantiate(particalPrefab,target.transform.position + new Vector3(0,0.5f * -1,5),Quaternion.identity);//パーティクルを出す
	    }
    }
}
