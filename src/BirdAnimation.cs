/*
 * Plays an environment sound at start and again after each random 15–45 second countdown, and
 * replays the wing animation after a random pause of up to 7 seconds.
 */
using UnityEngine;

[System.Serializable]
public class BirdAnimation : MonoBehaviour {

	private float timeInterval=0;					//扇动翅膀的时间延迟
	private float soundInterval=0;					//叫声的时间间隔

	public void Start () {
		((SoundEffect)GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect))).PlayEnviroment();
		soundInterval=Random.Range(15f,45f);
	}
	
	public void FixedUpdate () {
		if(soundInterval>0)soundInterval-=Time.fixedDeltaTime;		//时间开始倒计时
		else {
			((SoundEffect)GameObject.Find("SoundEffect").GetComponent(typeof(SoundEffect))).PlayEnviroment();
			soundInterval=Random.Range(15f,45f);
		}
		
		// The pause countdown runs only while no animation is playing, so each pause begins after
		// a flap ends.
		if (animation.isPlaying) {																//正在播放翅膀扇动的动作
		} else if (timeInterval>0) timeInterval-=Time.fixedDeltaTime;							//时间开始倒计时
		else {
			timeInterval=Random.Range(0f,7f);
			animation.Play();																	//播放翅膀扇动的动作
		}

	}
}
