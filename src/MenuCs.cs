/*
 * Builds a GUITexture menu screen and animates it in. Start stretches the three backgrounds to the
 * screen, hides the settings background, and rescales every child GUITexture from the
 * ScreenWidth/ScreenHeight layout to the real screen. UiTween then fades the title in and scales
 * the buttons, while Invoke timers switch the disabled buttons back on partway through. Update
 * turns each mouse release into a hit test on the play and settings buttons while currentPage is
 * "menu". A hit plays a short squeeze and loads the next scene 0.2 s later.
 */
using UnityEngine;

public class MenuCs : MonoBehaviour
{
	
	public  GUITexture dumyBg;
	

	public GameObject menuPage;
	
	public GUITexture playBtn; 
	public GUITexture fbConnect;
	public GUITexture title;
	public GUITexture settingBtn;
	public GUITexture achBtn;
	public GUITexture lbBtn;
	public GUITexture mgBtn;
	public GUITexture storeBtn;
	public GUITexture settingsBg;

	public GUITexture menuBg;
	
	 private Vector3 playPos;	
	 private Vector3 playPrePos;

	 private Vector3 fbPos;	
	 private Vector3 FbPrePos;

	 private Vector3 bgSetPos;		
	 private Vector3 bgSetPrePos;
	
	 private Vector3 soundBtnPos;	
	 private Vector3 soundBtnPrePos;
	
	private Vector3 mgBtnSetPos;	
	private Vector3 mgBtnSetPrePos;
	
	private Vector3 shareBtnPos;
	private Vector3 shareBtnPrePos;
/// <summary>
/// Per-texture ratios between the layout size and one texture's authored inset, overwritten for
/// each texture inside SetUIResolution.
/// </summary>
float DivideX;
float DivideY;
float DivideWidth;
float DivideHeight;
/// <summary>
/// The screen size that the children's pixel insets were laid out for; SetUIResolution divides by
/// these, so they must match that layout.
/// </summary>
public float ScreenWidth;
public float ScreenHeight;
	public GUITexture[] allTextures;
	// Use this for initialization
	
	
	public static string currentPage;
	
	void Start ()
	{
	settingsBg.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
	menuBg.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
	dumyBg.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		settingsBg.enabled = false;

		 //facebook section 
		  playPos = new Vector3 (0.29f,0.54f,1f); 
		  fbPos = new Vector3 (0.3f,0.41f,1f);
	
		//	ShareBtn section 
		bgSetPos = new Vector3 (0.12f,0.25f,1f);
		soundBtnPos = new Vector3 (0.17f,0.285f,2f);
		mgBtnSetPos = new Vector3 (0.51f,0.285f,2f);
		shareBtnPos = new Vector3 (0.315f,0.18f,2f);
		  // Captured before any tween runs; UiTweenBack slides the play button back to this x.
		  playPrePos = playBtn.transform.position;

		

			FbPrePos = fbConnect.transform.position;
			currentPage = "menu";
			
			
			// Must be filled before SetUIResolution, which walks this array; the search includes
			// this object's own GUITexture if it has one.
			allTextures = this.transform.GetComponentsInChildren<GUITexture>(); 
			SetUIResolution ();
			// UiTween only schedules its Invoke calls, so the disables below run in the same
			// frame; the buttons start hidden and reappear when the 1.1 s and 1.6 s timers fire.
			UiTween ();
			playBtn.enabled = false;
		AllBtnsInvisible();

	}
	void AllBtnsVisible(){
		fbConnect.enabled = true;
		settingBtn.enabled = true;
		achBtn.enabled = true;
		lbBtn.enabled = true;
		mgBtn.enabled = true;
		storeBtn.enabled = true;
	}
	void AllBtnsInvisible(){
	fbConnect.enabled = false;
		settingBtn.enabled = false;
		achBtn.enabled = false;
		lbBtn.enabled = false;
		mgBtn.enabled = false;
		storeBtn.enabled = false;
				
	}
	void BtnsPlayVisible(){
		playBtn.enabled = true;
	}
/// <summary>
/// Timeline: the title fades in from 0.5 s to 1.5 s. The play button scales from 1 s to 1.8 s and
/// is enabled at 1.1 s. The six other buttons scale from 1.5 s to 2.5 s and are enabled at 1.6 s,
/// the same six that AllBtnsVisible turns on.
/// </summary>
void UiTween(){
		iTween.FadeTo(title.gameObject, iTween.Hash("alpha",1f,"time",1f, "delay",0.5, "easetype","linear"));
		
	
		Invoke("BtnsPlayVisible",1.1f);
		iTween.ScaleTo(playBtn.gameObject, iTween.Hash("x",0.001f,"y",0.001f,"z",0.001f, "time",0.8,"delay",1, "easetype","easeOutElastic"));
		
	Invoke("AllBtnsVisible",1.6f);
		iTween.ScaleTo(settingBtn.gameObject, iTween.Hash("x",0.001f,"y",0.001f,"z",0.001f, "time",1,"delay",1.5, "easetype","easeOutElastic"));
		iTween.ScaleTo(lbBtn.gameObject, iTween.Hash("x",0.001f,"y",0.001f,"z",0.001f, "time",1,"delay",1.5, "easetype","easeOutElastic"));
		iTween.ScaleTo(achBtn.gameObject, iTween.Hash("x",0.001f,"y",0.001f,"z",0.001f, "time",1,"delay",1.5, "easetype","easeOutElastic"));
		iTween.ScaleTo(mgBtn.gameObject, iTween.Hash("x",0.001f,"y",0.001f,"z",0.001f, "time",1,"delay",1.5, "easetype","easeOutElastic"));
		iTween.ScaleTo(storeBtn.gameObject, iTween.Hash("x",0.001f,"y",0.001f,"z",0.001f, "time",1,"delay",1.5, "easetype","easeOutElastic"));
		iTween.ScaleTo(fbConnect.gameObject, iTween.Hash("x",0.001f,"y",0.001f,"z",0.001f, "time",1,"delay",1.5, "easetype","easeOutElastic"));
		
}
/// <summary>
/// Moves the play button back to its recorded x in 0.5 s and fades the title and five buttons to
/// transparent in 0.1 s.
/// </summary>
void UiTweenBack(){
	iTween.MoveTo(playBtn.gameObject, iTween.Hash("x",playPrePos.x, "time",.5f,"delay",0, "easetype","easeOutElastic"));
	
	iTween.FadeTo(title.gameObject, iTween.Hash("alpha",0f,"time",.1f, "delay",0, "easetype","linear"));
	iTween.FadeTo(fbConnect.gameObject, iTween.Hash("alpha",0f,"time",0.1f, "delay",0, "easetype","linear"));
		iTween.FadeTo(settingBtn.gameObject, iTween.Hash("alpha",0f,"time",0.1f, "delay",0, "easetype","linear"));
		iTween.FadeTo(lbBtn.gameObject, iTween.Hash("alpha",0f,"time",0.1f, "delay",0, "easetype","linear"));
		iTween.FadeTo(achBtn.gameObject, iTween.Hash("alpha",0f,"time",0.1f, "delay",0, "easetype","linear"));
		iTween.FadeTo(mgBtn.gameObject, iTween.Hash("alpha",0f,"time",0.1f, "delay",0, "easetype","linear"));
}
void LoadOnPlay(){
	Application.LoadLevel("characterSelection");
}

// Update is called once per frame
	void Update() {
		// Fires once per release, so holding the button down triggers nothing until it is let go.
		if (Input.GetMouseButtonUp(0)) {
			MouseClicked(Input.mousePosition);
		}
	
	}
	void SetUIResolution(){
			foreach(GUITexture g in allTextures){
			
			// Worked example: with ScreenWidth 800 and inset x 200, DivideX is 4, so on a 1280 px
			// screen the new x is 320. Each rect keeps the same fraction of the screen.
			DivideX = ScreenWidth/g.pixelInset.x;
			DivideY = ScreenHeight/g.pixelInset.y;
			DivideWidth = ScreenWidth/g.pixelInset.width; 
			DivideHeight = ScreenHeight/g.pixelInset.height;
			g.pixelInset = new Rect(Screen.width/DivideX,Screen.height/DivideY,Screen.width/DivideWidth,Screen.height/DivideHeight);
			}
		}
	void LoadSettings(){
		Application.LoadLevel("Settings");
	}
	void MouseClicked(Vector3 pos) {
		if (currentPage == "menu") {
			// GetScreenRect and Input.mousePosition both use screen pixels from the bottom-left,
			// so Contains compares them directly.
			if(playBtn.GetScreenRect().Contains(pos))
			{

			// The button squeezes to -0.01 and returns to 0.001 after 0.1 s. The scene loads at
			// 0.2 s so the press animation can be seen first.
			iTween.ScaleTo(playBtn.gameObject, iTween.Hash("x",-0.01f,"y",-0.01f,"z",0.001f, "time",.15,"delay",0, "easetype","easeOutElastic"));
			iTween.ScaleTo(playBtn.gameObject, iTween.Hash("x",0.001,"y",0.001f,"z",0.001f, "time",.15,"delay",.1, "easetype","easeOutElastic"));
				
					Invoke("LoadOnPlay",.2f);
				}
			// This is checked on its own rather than as an else branch, so a point inside both
			// rects would start both loads.
			if(settingBtn.GetScreenRect().Contains(pos))
		
				{ 
				
				iTween.ScaleTo(settingBtn.gameObject, iTween.Hash("x",-0.01f,"y",-0.01f,"z",0.001f, "time",.1,"delay",0, "easetype","easeOutElastic"));
				iTween.ScaleTo(settingBtn.gameObject, iTween.Hash("x",0.001,"y",0.001f,"z",0.001f, "time",.1,"delay",.1, "easetype","easeOutElastic"));
					
					Invoke("LoadSettings",.2f);
					
				} 

		
			
		}
	}
}
