/*
 * A bonus pickup that turns about world up and bobs between y 0.75 and 1.5. SetType picks its
 * textures and display name by index, and that index is later passed to LevelBonuses.AddBonus when
 * any collider enters its trigger. If the bonus is accepted, a sound plays and the pickup destroys
 * itself. While the mouse hovers over it, OnGUI draws its name beside the cursor.
 */
using System;
using UnityEngine;

[Serializable]
public class BonusScript : MonoBehaviour {
	public GameObject level;
	/// <summary>
	/// Stays 0 until SetType runs. Values 0 to 14 select textures, and any other value only takes
	/// name slot 15.
	/// </summary>
	private int itype;
	public Font textFont;
	public Texture[] rendererImages = new Texture[15];
	
	//上下動線の動画
	private bool uporDown = true;
	
	private bool turnBack = false;
	
	private bool showName = false;
	private string bonusName;
	public void FixedUpdate () {
	    // Turns 90 degrees per second and moves one unit per second, so each half of the bob lasts
	    // about 0.75 s.
	    transform.Rotate(-Vector3.up * Time.fixedDeltaTime * 90, Space.World);
		if(uporDown == true)
		{
	    	transform.Translate(Vector3.up * Time.fixedDeltaTime, Space.World);
	    	if(transform.position.y>=1.5f)
	    		uporDown = false;
	    }
	    else
	    {
	    	transform.Translate(-Vector3.up * Time.fixedDeltaTime, Space.World);
	    	if(transform.position.y<=0.75f)
	    		uporDown = true;
	    }

	}
	
	public void OnTriggerEnter(Collider other)
	{
    	// Any collider counts. If AddBonus returns false, the pickup stays and another entry can
    	// try again.
    	bool ok = Convert.ToBoolean(level.GetComponent<LevelBonuses>().AddBonus(itype));
	    if(ok)
	    {
	   	GameObject.Find("SoundEffect").GetComponent<SoundEffect>().PlayBonus();
	    	Destroy(this.gameObject);
	    }
	}
	
	//ボーナスタイプを設定
	public void SetType(int type)
	{
		itype = type;
		// Each listed type uses the same texture as both the main map and the bump map. The
		// default case leaves the material unchanged.
		switch (type) {
			case 0:
				GetComponent<Renderer>().material.mainTexture = rendererImages[0];//he brown
	    		GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[0] );
	    		bonusName = Illuminates.bonusNames[0];
	    		break;
	    	case 1:
	    		GetComponent<Renderer>().material.mainTexture = rendererImages[1];//wo naver
				GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[1] );
	    		bonusName = Illuminates.bonusNames[1];
	    		break;
    		case 2:
    			GetComponent<Renderer>().material.mainTexture = rendererImages[2];//infinite
	    		GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[2] );
	    		bonusName = Illuminates.bonusNames[2];
	    		break;
    		case 3:
    			GetComponent<Renderer>().material.mainTexture = rendererImages[3];//he seagreen
	    		GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[3] );
	    		bonusName = Illuminates.bonusNames[3];
	    		break;
    		case 4:
    			GetComponent<Renderer>().material.mainTexture = rendererImages[4];//wo violet
	    		GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[4] );
	    		bonusName = Illuminates.bonusNames[4];
	    		break;
	    	case 5:
    			GetComponent<Renderer>().material.mainTexture = rendererImages[5];//7777
	    		GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[5] );
	    		bonusName = Illuminates.bonusNames[5];
	    		break;	
	    	case 6:
    			GetComponent<Renderer>().material.mainTexture = rendererImages[6];//usagi
	    		GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[6] );
	    		bonusName = Illuminates.bonusNames[6];
	    		break;	
	    	case 7:
    			GetComponent<Renderer>().material.mainTexture = rendererImages[7];//robot
	    		GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[7] );
	    		bonusName = Illuminates.bonusNames[7];
	    		break;	
    		case 8:
    			GetComponent<Renderer>().material.mainTexture = rendererImages[8];//odd
	    		GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[8] );
	    		bonusName = Illuminates.bonusNames[8];
	    		break;
	    	case 9:
    			GetComponent<Renderer>().material.mainTexture = rendererImages[9];//even
	    		GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[9] );
	    		bonusName = Illuminates.bonusNames[9];
	    		break;
	    	case 10:
    			GetComponent<Renderer>().material.mainTexture = rendererImages[10];//50
	    		GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[10] );
	    		bonusName = Illuminates.bonusNames[10];
	    		break;
	    	case 11:
    			GetComponent<Renderer>().material.mainTexture = rendererImages[11];//100
	    		GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[11] );
	    		bonusName = Illuminates.bonusNames[11];
	    		break;
	    	case 12:
    			GetComponent<Renderer>().material.mainTexture = rendererImages[12];//500
	    		GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[12] );
	    		bonusName = Illuminates.bonusNames[12];
	    		break;
	    	case 13:
    			GetComponent<Renderer>().material.mainTexture = rendererImages[13];//1000
	    		GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[13] );
	    		bonusName = Illuminates.bonusNames[13];
	    		break;
	    	case 14:
    			GetComponent<Renderer>().material.mainTexture = rendererImages[14];//grid
	    		GetComponent<Renderer>().material.SetTexture( "_BumpMap", rendererImages[14] );
	    		bonusName = Illuminates.bonusNames[14];
	    		break;
	    	default:

	    		bonusName = Illuminates.bonusNames[15];
	    		break;
		}
	}
	
	public void OnMouseEnter(){
		showName = true;
	}
	
	public void OnMouseExit(){
		showName = false;
	}
	
	public void OnGUI(){
		if(showName == false)
			return;
		
		GUIStyle style = new GUIStyle();
		style.font = textFont;
		// Even and odd type numbers get different label colours.
		if (itype % 2 == 0)
			style.normal.textColor =new Color(0.7f,0.87f,0.415f);
		else
			style.normal.textColor =new Color(0.945f,0.5f,0.674f);
		
		// GUI y runs down from the top while mouse y runs up, so y is flipped. On 800x600 with the
		// mouse at (400, 100), the label box sits at (410, 500) and is 200x30.
		float fx = Input.mousePosition.x+ Screen.width / 80;
		float fy = Screen.height - Input.mousePosition.y;
		Rect rect = new Rect(fx
						,fy
						,Screen.width /4
						, Screen.height / 20);//Screen.width /80 幅は離す、fontsizeまで
		GUI.Box (rect, bonusName, style); 			
	}
}
