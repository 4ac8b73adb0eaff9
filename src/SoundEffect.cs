/*
 * Plays Inspector-assigned clips as one-shots through the object's AudioSource, each at the volume
 * in Game.soundVolume. Most methods play one fixed clip. PlayBird picks one of three bird clips at
 * random, and PlayEnviroment picks an ambient sound by the loaded scene index.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SoundEffect : MonoBehaviour
{
    public AudioClip popupClip;
    public AudioClip bonusClip;
    public AudioClip winClip;
    public AudioClip loseClip;
    public AudioClip bottleClip;
    public AudioClip emeryClip;
    public AudioClip blockClip;
    public AudioClip shockClip;
    public AudioClip[] birdClips;
    public AudioClip dogClip;
    public AudioClip spaceClip;

	public SoundEffect (){
		// Three slots, matching the 0 to 2 range PlayBird draws from.
		birdClips = new AudioClip[3];	
	}

	public void  PlayPopup (){
		// Game.soundVolume is cast to float to serve as the one-shot volume scale.
		audio.PlayOneShot (popupClip,(float)Game.soundVolume );	
	}
	 
	public void  PlayBonus (){
		audio.PlayOneShot (bonusClip,(float)Game.soundVolume );	 
	}
	
	public void  PlayWin (){
		audio.PlayOneShot (winClip,(float)Game.soundVolume );	 
	}
	
	public void  PlayLose (){
		audio.PlayOneShot (loseClip,(float)Game.soundVolume );	 
	}
	
	public void  PlayBottle (){
		audio.PlayOneShot (bottleClip,(float)Game.soundVolume );	 
	}
	
	public void  PlayEmery (){
		audio.PlayOneShot (emeryClip,(float)Game.soundVolume );	 
	}
	
	public void  PlayBlock (){
		audio.PlayOneShot (blockClip,(float)Game.soundVolume );	 
	}
	
	public void  PlayShock (){
		audio.PlayOneShot (shockClip,(float)Game.soundVolume );	 
	}
	
	public void  PlayBird(){
		int i ;
		// The integer Range excludes its upper bound, so i is 0, 1 or 2.
		i = UnityEngine.Random.Range(0,3);
		audio.PlayOneShot (birdClips[RuntimeServices.NormalizeArrayIndex(birdClips, i)],(float)Game.soundVolume );	 
	}
	
    public void PlayEnviroment()
    {
        SoundEffect s = this;
        // Scene 1 plays the dog clip, scene 2 a random bird and scene 3 the space clip. Any other
        // scene plays nothing.
        int i = Application.loadedLevel;
        if (i == 1)
            audio.PlayOneShot(dogClip, (float)Game.soundVolume);
        else if (i == 2)
            s.PlayBird();
        else if (i == 3)
            audio.PlayOneShot(spaceClip, (float)Game.soundVolume);
    }

    public void Main()
    {
    }
}
