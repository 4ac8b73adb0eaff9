using UnityEngine;

public class GameStart : MonoBehaviour {

	public Texture logo;
	public GameObject timer;
	private double logoTime;

	void Awake(){
		// Only the first load reads data and spawns the timer. Later loads skip the logo and go
		// straight to the welcome screen.
		if(Game.isStarting){
			Game.ReadData();
			Illuminates.Init();
			Game.isStarting=false;
			GameObject newTimer=(GameObject)Instantiate(timer,Vector3.zero,Quaternion.identity);
			logoTime = 3;
			((MonoBehaviour)GetComponent("WelcomeGUI")).enabled=false;
			enabled=true;
		}
		else{
			((MonoBehaviour)GetComponent("WelcomeGUI")).enabled=true;
			enabled=false;
		}
	}

	void OnGUI(){
		// The logo counts down by frame time, once a frame on the repaint event, so it ends on the
		// first frame after the 3 seconds run out.
		if(logoTime>0){
			GUIStyle guiStyle=new GUIStyle();
			guiStyle.normal.background=(Texture2D)logo;
			if(Event.current.type==EventType.Repaint) logoTime-=Time.deltaTime;
			Rect position=new Rect(0,0,800,600);
			GUI.Box(position,"",guiStyle);
		}
		else{
			enabled=false;
			((MonoBehaviour)GetComponent("WelcomeGUI")).enabled = true;
		}
	}
}
