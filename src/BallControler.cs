/*
 * A Unity component that aims and launches the ball in three stages: slide sideways, sweep the
 * arrow's angle, then fill a power meter. Update reads mouse clicks for a human player, or steps
 * toward stored AI targets, and moves between stages. FixedUpdate advances the angle and power
 * sweeps and spins the ball once it moves. OnGUI draws the side buttons and the meter. The stage
 * flags, ang, powerLevel and isMoving are shared by all of these. ShootBall hands the ball to
 * physics, and ResetForce or CancelAdjusting return to the first stage.
 */
using System;
using UnityEngine;

[Serializable]
public class BallControler : MonoBehaviour
{
	/// <summary>
	/// Set true only by ShootBall and cleared by ResetForce; while true, aiming input, the GUI and
	/// the sweeps all stop.
	/// </summary>
	private bool isMoving = false;
	/// <summary>
	/// Swept between 0 and 5.5 in FixedUpdate; ShootBall caps it at 5 before it scales the force.
	/// </summary>
	private float powerLevel = 0.0f;
	public int power = 16000;
	public float buttonMoveSpeed = 2.0f;
	public Texture imageRight; //幅
    public Texture imageLeft; //幅
	public Texture imagePowerEmpty; //セット前の強さの画像
	public Texture imagePowerFull; //セット後の強さの画像
	public float dirFactor = 1.0f; //方向の変化量
	public float powFactor = 1.0f; //パワーの変化量
	public Transform arrow; //方向の矢印
	public Transform brokenLine; //破線
	public AudioClip shootBall;

	private bool useBrokenLine = false;

	/// <summary>
	/// The transitions in this class keep at most one of these three flags true; after ShootBall
	/// all are false until ResetForce.
	/// </summary>
	private bool adjustingPosition = true; //位置を調整してるか
	private bool adjustingDirection = false; //方向を調整してるか
	private bool adjustingPower = false; //強さを調整してるか

	//方向
	private float ang = 0.0f;
	private bool angPlus = true;
	//強さ
	private bool powerPlus = true;
	
	//動く方向を保存
	private Quaternion quater;
	
	//AI
	private bool isAIPlaying = false;
	/// <summary>
	/// Filled by Enable from AIScript; the sign of AIShootPosition picks which way the AI slides.
	/// </summary>
	private float AIShootPosition;
	private float AIShootAngle;
	private float AIShootPower;
	
	//激突シーンを表示しているか
	private bool isShowingMovie = false;
	private bool isBallHidden = false;
	
	public void Start(){
		isShowingMovie = false;
	}
	
	public void Update(){
		if(isShowingMovie)
			return;
			
		//ボールが動く前に調整する
		if(isMoving == true){
			//アローと破線を隠す
			if(this.transform.position.z >= -40 || this.transform.position.y <= 0){
				Vector3 arrowPosition = arrow.position;
				arrowPosition.y = -10;
				arrow.position = arrowPosition;
				Vector3 brokenLinePosition = brokenLine.position;
				brokenLinePosition.y = -10;
				brokenLine.position = brokenLinePosition;
			}
			if(this.transform.position.z > 56 ){
				//火の動きやめる
				this.audio.Pause();
			}
			
			return;
			}
			//配置とか
		else if (isMoving == false && isAIPlaying == false){
			if(adjustingPosition == true){
				// The return stops the hover check below from also moving the ball on the click
				// frame.
				if (Input.GetMouseButtonDown(0))
				{
					if(CalculateMousePosition() == true)
						AdjustDirection();
                    return;
                }

                
				//マウスボタンが押されているときは2次元の位置にも影響するから、
				//ボタンが押されてない前提でこのメソッドを呼びます
				float mouseDistance = Input.mousePosition.x - Screen.width / 2;
				if(mouseDistance >0 && mouseDistance - 50 > 0)
				{
					MoveRight();
					return;
				}
				else if(mouseDistance <0 && mouseDistance + 50 < 0)
				{
					MoveLeft();
					return;
				}
			}
			//角度の調整
			else if(adjustingDirection == true){
				if (Input.GetMouseButtonDown(0))
				{
					if(CalculateMousePosition() == true)
						AdjustPower();
                    return;
                }
                else if (Input.GetMouseButtonDown(1))
				{
					// A right click drops back to the position stage and hides the guides.
					CancelAdjusting();
                    return;
                }
            }
            //パワーの調整
            else if(adjustingPower == true){
				if (Input.GetMouseButtonDown(0))
                {
                    if(CalculateMousePosition() == true)
						ShootBall();
                    return;
                }
                else if (Input.GetMouseButtonDown(1))
                {
					CancelAdjusting();
                    return;
                }
            }
        }
        else if(isMoving == false && isAIPlaying == true)
        {
        	//位置
        	if(adjustingPosition == true)
        	{
				// The AI slides a step each frame until it reaches or passes its target, then
				// snaps x onto it exactly. For target 1.2 it moves right until x >= 1.2 and sets x
				// = 1.2.
				if(AIShootPosition > 0)
				{
					MoveRight();
					if(this.transform.position.x >= AIShootPosition)
					{
						Vector3 position = this.transform.position;
						position.x = AIShootPosition;
						this.transform.position = position;
						AdjustDirection();
					}
				}
				
				else if(AIShootPosition < 0)
				{
					MoveLeft();
					if(this.transform.position.x <= AIShootPosition)
					{
						Vector3 position = this.transform.position;
						position.x = AIShootPosition;
						this.transform.position = position;
						AdjustDirection();
					}
				}
				//０（casual）
				else
				{
					Vector3 position = this.transform.position;
					position.x = 0;
					this.transform.position = position;
					AdjustDirection();
				}
			}
			//　角度
			else if(adjustingDirection == true)
			{
				// The AI waits for the FixedUpdate sweep to reach its angle. The sweep starts at 0
				// and rises, so positive targets are met on the way up and negative ones after the
				// turn at 7.5. A target of 0 matches at once.
				if(AIShootAngle >= 0 && ang >= AIShootAngle)
				{
					ang = AIShootAngle;

                    quater = Quaternion.AngleAxis(ang, Vector3.up);
                    arrow.rotation = quater;
					if(useBrokenLine == true)
						brokenLine.rotation = quater;
					AdjustPower();
				}
				else if(AIShootAngle <= 0 && ang <= AIShootAngle)
				{
					ang = AIShootAngle;

                    quater = Quaternion.AngleAxis(ang, Vector3.up);
                    arrow.rotation = quater;
					if(useBrokenLine == true)
						brokenLine.rotation = quater;
					AdjustPower();
				}
			}
			//　強さ
			else if(adjustingPower == true)
			{
				// powerLevel starts at 0 and rises, so the AI fires on the first frame the meter
				// reaches its target.
				if(powerLevel >= AIShootPower)
				{
					powerLevel = AIShootPower;
					ShootBall();
				}
			}
		}
	}

	public void FixedUpdate(){
		//ボールの回転
		if(isMoving == true && isBallHidden == false){
			// The axis is the velocity turned 90 degrees about up, which is horizontal and across
			// the path. The step angle equals the speed, so faster balls spin faster.
			Vector3 rotaAngle =  Quaternion.AngleAxis(90, Vector3.up) * this.rigidbody.velocity;
			this.transform.RotateAround(this.transform.position,rotaAngle , this.rigidbody.velocity.magnitude);
		}
		

        //ボールが動いてないときは方向とか強さの調整とアローの動きに使う
        if (isMoving == false)
        {
            if (adjustingDirection == true)
            {
                if (angPlus == true)
                {
                    // Each fixed step adds 0.1 * dirFactor without clamping, so the angle can
                    // slightly pass ±7.5 before it turns. With dirFactor 2 it takes about 38 steps
                    // to climb from 0 to 7.5.
                    ang += 0.1f * dirFactor;
                    if (ang >= 7.5f)
                        angPlus = !angPlus;
                }
                else
                {
                    ang -= 0.1f * dirFactor;
                    if (ang <= 7.5f * (-1))
                        angPlus = !angPlus;
                }

                quater = Quaternion.AngleAxis(ang, Vector3.up);
                arrow.rotation = quater;
                if (useBrokenLine == true)
                    brokenLine.rotation = quater;
            }
            else if (adjustingPower == true)
            {
                if (powerPlus == true)
                {
                    // Each fixed step moves 0.15 * powFactor, and the level is clamped at both
                    // turns. With powFactor 1 it takes 37 steps to rise from 0 to 5.5.
                    powerLevel += 0.15f * powFactor;
                    if (powerLevel >= 5.5f)
                    {
                        powerLevel = 5.5f;
                        powerPlus = !powerPlus;
                    }
                }
                else
                {
                    powerLevel -= 0.15f * powFactor;
                    if (powerLevel <= 0)
                    {
                        powerLevel = 0;
                        powerPlus = !powerPlus;
                    }
                }
            }
        }
	}
	
	//ボールのスピードをゼロにします
	public void ResetForce(){
		// Only state is reset here: the meter empties and the stage returns to positioning.
		powerLevel = 0;
		isMoving = false;
		this.rigidbody.freezeRotation = true;
		
		//強制的に第一状態になります
		adjustingPosition = true;
		adjustingDirection = false;
		adjustingPower = false;
	}
	
	public void OnGUI() {
		//ボールが動いている時　位置、方向、強さを調整できなくするように
		if(isMoving == true)
			return;
		if(isShowingMovie == true)
			return;
		
		Rect rect = new Rect();
		
        if(adjustingPosition == true)
        {
            GUIStyle leftStyle = new GUIStyle();
            GUIStyle rightStyle = new GUIStyle();
            // The inspector textures must be Texture2D assets, or these casts throw.
            leftStyle.normal.background = (Texture2D)imageLeft;
            rightStyle.normal.background = (Texture2D)imageRight;
            // The buttons sit at 18/50 and 30/50 of the width, 14/15 down the screen. On 1000x750
            // the left box is at (360, 700) and is 40x40.
            rect = new Rect(18 * Screen.width / 50 , 14 * Screen.height / 15, Screen.width / 25, 4 * Screen.height / 75);
            GUI.Box(rect, string.Empty, leftStyle);
            rect = new Rect(30 * Screen.width / 50, 14 * Screen.height / 15, Screen.width / 25,4 * Screen.height / 75);
	    	GUI.Box(rect,string.Empty,rightStyle);
	    }
	    
		if(adjustingPower == true)
		{//Full	
			// x is about 0.45 of the screen width, while y and size are fixed pixels; width 1000
			// puts the meter at x = 450.
			rect = new Rect(Screen.width * 0.6f / 1.33333f, 450, 100, 156);
			GUIStyle emptyPower = new GUIStyle();
			emptyPower.normal.background = (Texture2D)imagePowerEmpty;
	    	GUIStyle fullPower = new GUIStyle();
			fullPower.normal.background = (Texture2D)imagePowerFull;
	    	GUI.BeginGroup(rect,string.Empty, emptyPower);
			{
				// The fill height is powerLevel/5.5 of 156 px, anchored at the bottom. The inner box is
				// shifted up by the same amount so the full texture stays fixed. Above 5 the meter
				// is drawn completely full, matching the clamp in ShootBall.
				if(powerLevel <= 5)
					rect = new Rect(0.0f, (1 - powerLevel / 5.5f) * 156,100,powerLevel / 5.5f * 156);
				else 
					rect = new Rect(0.0f, 0.0f, 100, 156);
				GUI.BeginGroup(rect);
				{
					if(powerLevel <= 5)
						rect = new Rect(0.0f, (1 - powerLevel / 5.5f) * (-1) * 156,100, 156);
					else 
					rect = new Rect(0.0f, 0.0f, 100, 156);
					GUI.Box(rect, string.Empty, fullPower);
				}
				GUI.EndGroup();
			}
			GUI.EndGroup();
		}
		
    }
	//左に移動
	public void MoveLeft(){
		//動き中ならば、リターンします
		if(isMoving == true)
			return;
			
		//壁のｘ座標より小さいならば、リターンします
		if(this.transform.position.x <= 2.45f * -1)
			return;
		
		// MoveLeft and MoveRight step buttonMoveSpeed * deltaTime and stop at the wall x = ±2.45.
		// With speed 2 and dt 0.02 a step is 0.04, so from x = -2.43 the ball snaps to -2.45.
		float dx = buttonMoveSpeed * Time.deltaTime;
		
		//壁の外に跳ねているならば、リターンする
		if(this.transform.position.x - dx <= 2.45f * -1)
		{
			Vector3 position = this.transform.position;
			position.x = 2.45f * -1;
			this.transform.position = position;
		}
		else
			this.transform.Translate(dx * -1,0,0, Space.World);
	}
	//右に移動
	public void MoveRight(){
		if(isMoving == true)
			return;
		if(this.transform.position.x >= 2.45f)
			return;
		
		float dx = buttonMoveSpeed * Time.deltaTime;
		
		//壁の外に跳ねているならば、リターンする
		if(this.transform.position.x + dx >= 2.45f)
		{
			Vector3 position = this.transform.position;
			position.x = 2.45f;
			this.transform.position = position;
		}
		else
			this.transform.Translate(dx ,0,0, Space.World);
	}
	//方向の調整を開始する
	public void AdjustDirection(){
		adjustingPosition = false;
		adjustingDirection = true;
		angPlus = true;
		// The sweep restarts at 0 and rises. Only the guide chosen by useBrokenLine is moved to
		// the ball here.
		ang = 0;
		if(useBrokenLine == false)
		{
			arrow.position = this.transform.position;
			arrow.rotation = Quaternion.AngleAxis(0, Vector3.up);
		}
		else
		{
			brokenLine.position = this.transform.position;
			brokenLine.rotation = Quaternion.AngleAxis(0, Vector3.up);
		}

	}
	//強さの調整を開始する
	public void AdjustPower(){
		adjustingDirection = false;
		adjustingPower = true;
		powerPlus = true;
		// The meter restarts empty and rises, whether entered by a player click or by the AI.
		powerLevel = 0;
	}
	//当たりだ!
	public void ShootBall(){
		// Levels from 5 to 5.5 all give the same force.
		if(powerLevel > 5)
			powerLevel = 5;
			
		adjustingPower = false;
		this.rigidbody.freezeRotation = false;
		//重力登場
		this.rigidbody.useGravity = true;
		
		
		// Force is power + powerLevel*2500. With powerLevel = 5 and power 16000, that is 28500 along the arrow.
		Vector3 moveVector = arrow.forward * (power + powerLevel * 2500);
		this.rigidbody.AddForce(moveVector);
		isMoving = true;
		isBallHidden = false;
		
		//ゲームオーバー判定を始める
		GameObject.Find("Main Camera").GetComponent<CameraFollow>().SetBallMoving();
		
		//掛け合いをスタートする
		SendMessage("Moving",SendMessageOptions.DontRequireReceiver);
		
		this.audio.volume = (float)Game.soundVolume;

		// The shot clip plays once on top of the source's own clip; Update pauses that looping
		// sound past z = 56.
		this.audio.PlayOneShot(shootBall);
		this.audio.Play();
	}
	
	//今やっているのをキャンセルします、一番初めに戻る
	public void CancelAdjusting(){
		//矢印と破線を隠す
		Vector3 arrowPosition = arrow.position;
		arrowPosition.y = -10;
		arrow.position = arrowPosition;
		Vector3 brokenLinePosition = brokenLine.position;
		brokenLinePosition.y = -10;
		brokenLine.position = brokenLinePosition;
		
		adjustingPosition = true;
		adjustingDirection = false;
		adjustingPower = false;
	}
	
	//アイアンが見えます
	public void Enable(){
		this.enabled = true;
		
		// AI targets are fetched at each enable, so AIOn must be called before Enable. The current
		// factors are passed in, so the targets can match the sweep speeds.
		if(isAIPlaying == true)
		{
			AIScript temp = GameObject.Find("Level").GetComponent<AIScript>();
			AIShootPosition = Convert.ToSingle(temp.AIPosition());
			AIShootAngle = Convert.ToSingle(temp.AIAngle(dirFactor));
			AIShootPower = Convert.ToSingle(temp.AIPower(powFactor));
		}
	}
	//アイアンは見えなくなります
	public void Disable(){
		this.enabled = false;
	}
	//方向の変化量を+
	public void AccDirFactor(){
		// Starting from 1, these four methods keep each factor at 0.5, 1 or 2. The exact float
		// comparisons work because those powers of two are exact.
		if(dirFactor == 2)
			return;
		dirFactor *= 2;
	}
	//方向の変化量を-
	public void DecDirFactor(){
		if(dirFactor == 0.5f)
			return;
		dirFactor *= 0.5f;
	}
	//パワーの変化量を+
	public void AccPowFactor(){
		if(powFactor == 2)
			return;
		powFactor *= 2;
	}
	//パワーの変化量を-
	public void DecPowFactor(){
		if(powFactor == 0.5f)
			return;
		powFactor *= 0.5f;
	}
	//補助線を付きます
	public void AssistanceLine(){
		useBrokenLine = true;
	}
	//補助線を付けるのをキャンセルします
	public void UndoAssistanceLine(){
		useBrokenLine = false;
	}
	//AIにします
	public void AIOn(){
		isAIPlaying = true;
	}
	//AIをオフにします
	public void AIOff(){
		isAIPlaying = false;
	}
	//マウスでクリックしたのはボタンではないか
	public bool CalculateMousePosition(){
		Vector3 mousePosition = Input.mousePosition;
		// Mouse y counts up from the bottom, so a click in the 74x60 px bottom-left corner returns
		// false. (50, 30) is rejected and (80, 30) is accepted.
		if(mousePosition.y < 60 && mousePosition.x < 74)
			return false;
		return true;
	}
	
	public void MovieStart(){
		isShowingMovie = true;
	}
	
	public void MovieEnd(){
		isShowingMovie = false;
	}
	
	public void BallHidden(){
        // Stops only the visual spin; ShootBall clears it again.
        isBallHidden = true;
	}
}
