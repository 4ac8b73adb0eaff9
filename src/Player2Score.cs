/*
 * Keeps player 2's bowling score sheet. RecordScore2 appends each ball to bottlesArray, adds it to
 * the current frame, adds it as a bonus to earlier frames still owed balls in strikeArray, and
 * marks strikes "X" and spares "/". OnGUI draws the ball results, the finished frame totals and
 * the running total. Start and Reset take the arrays from Level, and GameIndex must set the
 * current frame before balls are recorded.
 */
using UnityEngine;

[System.Serializable]
public class Player2Score : MonoBehaviour {

	static public int totalScore=0;									//初始化 分数=0
	int [] scoreArray;
	int [] strikeArray;
	/// <summary>
	/// Holds 21 slots: two per frame for nine frames plus three for the tenth.
	/// </summary>
	string [] bottlesArray=new string[21];
	int index=-1;
	Vector2 scoreOffset;
	int gameIndex=0;												//当前第几局
	public Texture imageRecorder;									//外部定制记录框
	public Font textFont;											//外部定制字体
	public Font smallFont;											//小分计数器的字体
	bool isCurrentPlay;
	public void Start () {
		scoreArray=(int [])Level.score2Array;
		strikeArray=(int [])Level.strike2Array;
		isCurrentPlay=(Level.whosPlaying==1);
		scoreOffset=new Vector2(11,0);
		totalScore=0;
		for(var i=0;i<=20;i++){										//初始化记录盒数据记录盒 储存数据阵列
			bottlesArray[i]=string.Empty;
		}
		index=-1;
	}
	
	public void Reset () {
		scoreArray=(int [])Level.score2Array;
		strikeArray=(int[])Level.strike2Array;
		totalScore=(int)Level.totalScore2;
		gameIndex=(int)Level.gameIndex;
		index=-1;
		
		for(var i=0;i<=20;i++){
			bottlesArray[i]=string.Empty;
		}
	}
	
	
	public void RecordScore2(int score) {						//记录成绩
		 
		// The pre-increment puts the first ball in slot 0.
		bottlesArray[++index]=score+string.Empty;				//箱子计数器 +1
		
		if (gameIndex==0) {
			scoreArray[0]+=score;
			totalScore +=score;
		}else if (gameIndex==1) {
			if (strikeArray[0]>0) {								
				scoreArray[0]+=score;
				totalScore +=score;
				strikeArray[0]--;
			} 
			scoreArray[1]+=score; 
			totalScore +=score; 
		} else {
			// From the third frame on, both earlier frames may still be owed balls, so after two
			// strikes in a row one ball counts three times.
			if (strikeArray[gameIndex-2]>0) {
				strikeArray[gameIndex-2]--;
				scoreArray[gameIndex-2]+=score;
				totalScore +=score;
			}
			if (strikeArray[gameIndex-1]>0) { 
				strikeArray[gameIndex-1]--;
				scoreArray[gameIndex-1]+=score;
				totalScore +=score;
			}
			scoreArray[gameIndex]+=score; 
			totalScore +=score; 
		}
		
		if (gameIndex==9) {
			// A 10 on a full rack (the first ball, or after a strike or spare) is a strike.
			if (score==10 && (index==18 || bottlesArray[index-1]=="X" || bottlesArray[index-1]=="/")) {
				bottlesArray[index]="X";//strike
			}else{
				// Slot 19 is the tenth frame's second ball; a frame total of 10 here, as with 7
				// then 3, is a spare.
				if (index==19 && scoreArray[9]==10 && score>0) {
					bottlesArray[index]="/";
				}
				// Slot 20 reaching 20, as with a strike then 4 then 6, makes the last two balls a
				// spare.
				if (index==20 && scoreArray[9]==20 && score>0) {
					bottlesArray[index]="/";
				}
			}
		} else {					
			// An even slot is a frame's first ball, so a 10 there is a strike and the skipped
			// second slot keeps the next frame on an even slot.
			if(scoreArray[gameIndex]==10){
					if (index%2==0) {
						bottlesArray[index]="X";//strike
						index++;
					} else bottlesArray[index]="/";
			}
		}
	}
	
	public void OnGUI () {
		Rect rect=new Rect(0,0,0,0);
		Rect levelText = new Rect(345, 6, 35, 30);				//c 总分框固定位置
		GUIStyle rectStyle = new GUIStyle();					//d1 定义分数记录矩形属性
		GUIStyle bottlesStyle=new GUIStyle();					//d2 定义本轮10小箱的背景窗参数
		GUIStyle labelStyle=new GUIStyle();						//d3 定义分数显示格式参数
		
		rectStyle.normal.background = (Texture2D)imageRecorder;	//e  外定义图片替代分数记录矩形的背景
		bottlesStyle.alignment=TextAnchor.MiddleCenter;			//f1 定义参数对齐样式
		labelStyle.normal.textColor=Color.white;				//f2 定义当前分数框文本色
		labelStyle.alignment=TextAnchor.MiddleCenter;			//f3 定义参数对齐样式
		
		int i;
		
		rect=new Rect(405,Screen.height*1/60, 77*Screen.width/160, 7*Screen.height/100); 		//a  分数窗口
		GUI.BeginGroup(rect,string.Empty,rectStyle);			//b 开始设置组件组 小分计数框窗口
			
			rect=new Rect(11,6,10,10);							//i 重置点位置
			for (i=0; i<=index;i++){							//j 逐框显示结果
				GUI.Box(rect,bottlesArray[i],labelStyle);		//g 在计数器窗口显示每球的结果
				rect=CalcRect(rect,i);							//h 计算10数箱的横竖面位置
			}
			
			rect=new Rect(2,18,30,20);		//l 确定当前所在位置 间距				
			bottlesStyle.font=smallFont;						//l2 小分计数器的字体
			
			// Stops at the first frame still owed bonus balls, since its total is not final yet.
			for (i=0; i<gameIndex; i++) {
				if (strikeArray[i]>0) break;
				GUI.Box(rect,scoreArray[i]+string.Empty,bottlesStyle);		//每局的小分
				rect=new Rect(rect.x+33,rect.y,rect.width,rect.height);	//间距
			}
			
			// The total is shown only once at least one ball has been recorded.
			if (index>=0) {														//分数总值框
				bottlesStyle.font=textFont;
				GUI.Box(levelText,totalScore+string.Empty,bottlesStyle);		//再打印大分计数框 c 创建矩形分数框
			}
		GUI.EndGroup();															//结束所有设置组件组
	}
	
	/// <summary>
	/// Returns the box after slot i, shifted 11 px after a first ball or any tenth-frame ball and
	/// 22 px after a second ball: slot 0 at x=11 gives 22, then 44.
	/// </summary>
	public Rect CalcRect (Rect rect, int i) {
		Rect value=new Rect(0,0,0,0);
		
		if (i>=18||i%2==0) {			
			rect=new Rect(rect.x+scoreOffset.x,rect.y+scoreOffset.y,rect.width,rect.height); 	//统一箱框的横竖面尺寸的逐步计算
			value=rect; 
		}
		else if (i % 2==1) {
			rect=new Rect(rect.x + 2 * scoreOffset.x, rect.y + scoreOffset.y, rect.width, rect.height);
			value=rect;
		}
		
		return value;
	}
	
	public void GameIndex (int index) { gameIndex=index; }				//设置当前局数
	public void Enable () { enabled=true; }
	public void Disable () { enabled=false; }
}
