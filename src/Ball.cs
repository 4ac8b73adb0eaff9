/*
 * A Unity ball component that remembers its starting pose, then, once told it is moving, checks
 * every physics step whether it fell below y 0, touched either layer mask, or reached z 48, and
 * reports one strike to the Level object. While the ball is not moving, FixedUpdate instead
 * animates resizing between three sizes at scales 40, 60 and 80, bracketed by BallControler
 * MovieStart and MovieEnd calls. Power-ups add a speed trail, a temporary shrink or bomb
 * behaviour, and BallReset puts the pose and these states back.
 */
using System;
using UnityEngine;

[Serializable]
public class Ball : MonoBehaviour
{
	/// <summary>
	/// Makes Level.Strike fire at most once per throw; only BallReset clears it.
	/// </summary>
	bool isMessageSent;
	/// <summary>
	/// Start position used by BallReset; the resize methods rewrite iy so the ball sits on the
	/// ground at its new size.
	/// </summary>
	float ix;
	float iy;
	float iz;
	Quaternion rotation;
	bool isBallRubbered = false;
	public GameObject particalPrefab;
	public GameObject explosionPrefab;
	public LayerMask layerMask;
	public LayerMask layerMask2;
	public Texture[] ballRenderer = new Texture[14];
	public Texture bombRenderer;
	public AudioClip bombAudio;
	GameObject particalTrail;
	
	bool isExtraSpeed = false;
	bool isBomb = false;
	/// <summary>
	/// Size step 0, 1 or 2; the ball starts at step 1, whose scale is 60.
	/// </summary>
	int sizeofBall=1;
	bool isMoving=false;
	bool isBecomingBig=false;
	bool isBecomingSmall=false;
	int destinationScaleBig;
	int destinationScaleSmall;
	/// <summary>
	/// Overlap radius for CheckSphere: collider radius times the current or target scale.
	/// </summary>
	float myRadius;
	
	// Use this for initialization
	
	public void Awake()
	{
		renderer.material.mainTexture = ballRenderer[Game.player1Ball];
	}

	public void Start ()
	{
		isMessageSent = false;
		rotation = transform.rotation;
		ix = transform.position.x;
		iy = transform.position.y;
		iz = transform.position.z;
		// 60 is the scale of size step 1, the starting size.
		myRadius = 60 * ((SphereCollider)collider).radius;
	}
	
	public void FixedUpdate ()
	{
		if (isMoving) {
		
			if (transform.position.y<0)
			{
				if (isMessageSent==false) Strike();
			}
			else
			{		
				// Reaching z 48 counts as a hit even without touching anything in layerMask.
				if ( Physics.CheckSphere( transform.position, myRadius , layerMask) || transform.position.z>=48 )
				{
				if (isMessageSent==false) Strike();
				if (isExtraSpeed==true)
				{
				isExtraSpeed=false;
				GameObject.Find("Level").GetComponent<LevelBonuses>().Explosion(new Vector3(transform.position.x, transform.position.y, transform.position.z), 0);
				}
				if ((isBomb==true)) Explode();
				}
				// This check runs even if the one above already struck; the isMessageSent guard
				// keeps the strike single.
				if ( Physics.CheckSphere( transform.position, myRadius , layerMask2) )
				{
				GameObject.Find("SoundEffect").GetComponent<SoundEffect>().PlayBlock();
				if (isMessageSent==false) Strike();
				if (isBomb==true) Explode();				
				}
			}
		}
		else if (isBecomingSmall==true)
				{
				Vector3 _temp = transform.localScale;
				_temp.x = transform.localScale.x - 1;
				transform.localScale = _temp;
				_temp = transform.localScale;
				_temp.y = transform.localScale.y - 1;
				transform.localScale = _temp;
				_temp = transform.localScale;
				_temp.z = transform.localScale.z - 1;
				transform.localScale = _temp;
				
				if (transform.localScale.x<=destinationScaleSmall)
				{
				_temp = transform.localScale;
				_temp.x = destinationScaleSmall;
				transform.localScale = _temp;
				_temp = transform.localScale;
				_temp.y = destinationScaleSmall;
				transform.localScale = _temp;
				_temp = transform.localScale;
				_temp.z = destinationScaleSmall;
				transform.localScale = _temp;
				isBecomingSmall=false;
				// If a grow is also pending, MovieEnd waits until the grow branch finishes on
				// later steps.
				if (isBecomingBig==false) GetComponent<BallControler>().MovieEnd();
				}
				}
		else if (isBecomingBig==true)
				{
				Vector3 _temp = transform.localScale;
				_temp.x = transform.localScale.x + 1;
				transform.localScale = _temp;
				_temp = transform.localScale;
				_temp.y = transform.localScale.y + 1;
				transform.localScale = _temp;
				_temp = transform.localScale;
				_temp.z = transform.localScale.z + 1;
				transform.localScale = _temp;
				
				if (transform.localScale.x>=destinationScaleBig)
				{
				_temp = transform.localScale;
				_temp.x = destinationScaleBig;
				transform.localScale = _temp;
				_temp = transform.localScale;
				_temp.y = destinationScaleBig;
				transform.localScale = _temp;
				_temp = transform.localScale;
				_temp.z = destinationScaleBig;
				transform.localScale = _temp;
				isBecomingBig=false;
				GetComponent<BallControler>().MovieEnd();
				}
				}
		
	}

	/// <summary>
	/// Clearing isMoving stops the hit checks and lets pending resize animations run.
	/// </summary>
	public void Strike() {
		if (isMessageSent==false) {
			GameObject.Find("Level").GetComponent<Level>().Strike();
			isMessageSent = true;
			isMoving=false;
		}
	}
	
	/// <summary>
	/// Sleeping the rigidbody before teleporting keeps leftover velocity from carrying into the
	/// next throw. A bomb ball gets its bomb texture back here, and ResetForce is sent to this
	/// object's components without error if none handles it.
	/// </summary>
	public void  BallReset ()
	{
		isMessageSent = false;
		if (particalTrail)
		{
		UnityEngine.Object.Destroy(particalTrail);
		isExtraSpeed=false;
		}
		if (isBallRubbered==true) UndoRubSmall();
		if (isBomb==true) renderer.material.mainTexture = bombRenderer;
		
		
		rigidbody.Sleep();	
		transform.position = new Vector3(ix, iy, iz);
		transform.rotation = rotation;
		
		SendMessage("ResetForce", SendMessageOptions.DontRequireReceiver);
	}
	
		
	/// <summary>
	/// y -15 is below the ground, and turning gravity off keeps the hidden ball in place.
	/// </summary>
	public void  HideBall ()
	{
		if (particalTrail)
		{
		UnityEngine.Object.Destroy(particalTrail);
		isExtraSpeed=false;
		}
		transform.position = new Vector3(ix,-15,iz);
		transform.rotation = rotation;
		
		rigidbody.Sleep();
		rigidbody.useGravity=false;
		audio.Pause();
		GetComponent<BallControler>().BallHidden();
	}
	

	/// <summary>
	/// Step 0 grows to 60 and becomes step 1, and step 1 grows to 80 and becomes step 2. myRadius
	/// takes the target size at once, before the animation ends.
	/// </summary>
	public void  SetBigBall ()
	{
		if (sizeofBall==2) return;
		destinationScaleBig=((sizeofBall==1) ? 80 : 60);
		isBecomingBig=true;
		GetComponent<BallControler>().MovieStart();
		sizeofBall++;
		iy = ((sizeofBall == 1) ? 0.56f : 0.735f);
		myRadius = destinationScaleBig * ((SphereCollider)collider).radius;
		Vector3 _temp = transform.position;
		_temp.y = iy;
		transform.position = _temp;
	}
	
	/// <summary>
	/// Adds 20 in one go, so it lands on the next table size only if the scale already sits on one.
	/// </summary>
	public void  SetBigBallImmediately ()
{
		if (sizeofBall==2) return;
		Vector3 _temp = transform.localScale;;
		_temp.x = transform.localScale.x + 20;
		transform.localScale = _temp;
		_temp = transform.localScale;
		_temp.y = transform.localScale.y + 20;
		transform.localScale = _temp;
		_temp = transform.localScale;
		_temp.z = transform.localScale.z + 20;
		transform.localScale = _temp;
		sizeofBall++;
		iy = ((sizeofBall == 1) ? 0.56f : 0.735f);
		myRadius = transform.localScale.x * ((SphereCollider)collider).radius;
		_temp = transform.position;
		_temp.y = iy;
		transform.position = _temp;
	}
	
	
	
	/// <summary>
	/// Step 2 shrinks to 60 and step 1 to 40; both smaller sizes rest at height 0.56.
	/// </summary>
	public void  SetSmallBall ()
	{
		if (sizeofBall==0) return;
		destinationScaleSmall=((sizeofBall==1) ? 40 : 60);
		isBecomingSmall=true;
		GetComponent<BallControler>().MovieStart();
		sizeofBall--;
		iy = 0.56f;
		myRadius = destinationScaleSmall * ((SphereCollider)collider).radius;
		Vector3 _temp = transform.position;
		_temp.y = iy;
		transform.position = _temp;
	}
	
	public void  SetSmallBallImmediately ()
	{
		if (sizeofBall==0) return;
		Vector3 _temp = transform.localScale;;
		_temp.x = transform.localScale.x - 20;
		transform.localScale = _temp;
		_temp = transform.localScale;
		_temp.y = transform.localScale.y - 20;
		transform.localScale = _temp;
		_temp = transform.localScale;
		_temp.z = transform.localScale.z - 20;
		transform.localScale = _temp;
		sizeofBall--;
		iy = 0.56f;

		myRadius = transform.localScale.x * ((SphereCollider)collider).radius;
		_temp = transform.position;
		_temp.y = iy;
		transform.position = _temp;
	}
	
	/// <summary>
	/// Only the z velocity is replaced, so sideways motion is kept; the trail follows this
	/// transform until a reset or hide destroys it.
	/// </summary>
	public void  ExtraSpeed ()
	{
		particalTrail = (GameObject)UnityEngine.Object.Instantiate(particalPrefab);
		particalTrail.GetComponent<ParticalSystem>().target = transform;
		Vector3 _temp = rigidbody.velocity;;
		_temp.z = 49;
		rigidbody.velocity = _temp;
		isExtraSpeed = true;
		}
	
	/// <summary>
	/// Shrinks the visuals by 10 but leaves myRadius as it was; the flag lets BallReset undo it.
	/// </summary>
	public void  RubSmall ()
	{
		if (sizeofBall==0) return;
		Vector3 _temp = transform.localScale;;
		_temp.x = transform.localScale.x - 10;
		transform.localScale = _temp;
		_temp = transform.localScale;
		_temp.y = transform.localScale.y - 10;
		transform.localScale = _temp;
		_temp = transform.localScale;
		_temp.z = transform.localScale.z - 10;
		transform.localScale = _temp;
		isBallRubbered = true;
	}
	
	public void  UndoRubSmall ()
	{
		Vector3 _temp = transform.localScale;;
		// Each size restores its table value: 40 at size 0, 60 at size 1, 80 at size 2.
		_temp.x = ((sizeofBall==0) ? 40 : (sizeofBall==1) ? 60 : 80);
		transform.localScale = _temp;
		_temp = transform.localScale;
		_temp.y = ((sizeofBall==0) ? 40 : (sizeofBall==1) ? 60 : 80);
		transform.localScale = _temp;
		_temp = transform.localScale;
		_temp.z = ((sizeofBall==0) ? 40 : (sizeofBall==1) ? 60 : 80);
		transform.localScale = _temp;
		isBallRubbered = false;
	}

	/// <summary>
	/// Only the texture and flag change here; the blast happens in Explode on a hit.
	/// </summary>
	public void  Bomb ()
	{
		isBomb = true;
		renderer.material.mainTexture = bombRenderer;
	}
	
	public void  UndoBomb ()
	{
		isBomb = false;
		renderer.material.mainTexture = ballRenderer[Game.player1Ball];
	}
	
	/// <summary>
	/// isBomb stays set after exploding, so the ball keeps bomb behaviour until UndoBomb runs.
	/// </summary>
	public void  Explode ()
	{
		if (isBomb==false) return;
		AudioSource.PlayClipAtPoint(bombAudio, transform.position, (float)Game.soundVolume);
		GameObject.Find("Level").GetComponent<LevelBonuses>().Explosion(new Vector3(transform.position.x, transform.position.y, transform.position.z), 1);
		GameObject.Find("Main Camera").GetComponent<CameraFollow>().BallExplode();
		Instantiate (explosionPrefab, transform.position, Quaternion.identity);
		
		HideBall();
		rigidbody.Sleep();
		
	}

	/// <summary>
	/// Enables the hit checks in FixedUpdate; Strike turns them off again.
	/// </summary>
	public void  Moving ()
	{
		isMoving = true;
	}
	
	/// <summary>
	/// index must fall within ballRenderer, which holds 14 textures.
	/// </summary>
	public void  ChangeRenderer (int index)
	{
		renderer.material.mainTexture = ballRenderer[index];
	}
	
	public float Radius(){
			return myRadius;
	}
}
