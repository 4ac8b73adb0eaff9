/*
 * Counts down a play-time budget kept across runs in a hidden file. Start loads the remaining
 * seconds and keeps this object through scene loads; Update subtracts frame time and saves once a
 * minute; at zero it saves, opens a web page and quits, once.
 */
using UnityEngine;
using System.IO;
public class Timer : MonoBehaviour {
	public static double gameTime;
	private string fileName="c:\\Windows\\msTimer.mystone";
	private double writeTimer;
	private bool isQuited=false;
	// Use this for initialization
	void Start () {
		ReadTime();
		DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
		if(gameTime>0){
			gameTime-=Time.deltaTime;
			writeTimer+=Time.deltaTime;
			// Saving each minute means at most about a minute of play is lost if the process ends
			// unexpectedly.
			if(writeTimer>=60){
				writeTimer=0;
				WriteTime();
			}
		}
		else{
			if(!isQuited){
				WriteTime();
				Application.OpenURL("www.game-vendor.example/index.php?option=com_content&view=article&id=47&Itemid=2");
				Application.Quit();
				isQuited=true;
			}
		}
	}
	void WriteTime(){
		if(File.Exists(fileName)){
			// The file is left hidden after each write, and overwriting a hidden file fails, so
			// the attribute is cleared first.
			File.SetAttributes(fileName,FileAttributes.Archive);
		}
		StreamWriter writer=new StreamWriter(fileName,false);
		writer.Write(gameTime);
		writer.Write('\n');
		writer.Flush();
		writer.Close();
		File.SetAttributes(fileName,FileAttributes.Hidden);
	}
	void ReadTime(){
		try{
			StreamReader reader=new StreamReader(fileName);
			string data="";
			int c=reader.Read();
			while(c!='\n' && c!=-1){
				data+=(char)c;
				c=reader.Read();
			}
			gameTime=double.Parse(data);
			reader.Close();
		}
		catch{
			// Any failure to read or parse, including a missing file, resets the budget to 3600
			// seconds and saves it.
			gameTime = 3600;
			WriteTime();
		}
	}
}
