/*
 * Runs a menu built from 3D objects. Start runs the menu-page config actions when gameConfigs.mee
 * exists, starts background music, stretches the background and calls MenuTween. MenuTween scales
 * the title and buttons in with staggered delays and pop sounds, then slides the Facebook and
 * settings buttons sideways. Update raycasts from the main camera on each press and dispatches on
 * the hit collider's name. Most handlers run after 0.2 s and load scenes, open Google Play Games
 * views or show more games. The Facebook button opens a feed dialog URL at once.
 */
using UnityEngine;

public class MenuUiPlanes : MonoBehaviour
{
	

	const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
	const string FACEBOOK_URL    = "http://www.facebook.com/dialog/feed";

	public AudioClip btnPopUps;
	/// <summary>
	/// Overwritten on every press in Update; kept as fields so Raycast can write into hit.
	/// </summary>
	RaycastHit hit = new RaycastHit(); 
  Ray ray = new Ray();
 public GUITexture Bg;
 public AudioClip Menu_BG;

	
	public GameObject cam;
	public GameObject title;
	 
	public GameObject playBtn;
	public GameObject fbBtn;
	public GameObject lbBtn;
	public GameObject achBtn;
	public GameObject settingsBtn;
	public GameObject storeBtn;
	public GameObject mgBtn;
		 /// <summary>
		 /// Only the x of fbPos and settingPos is used, as MoveTo targets. The pre-positions are
		 /// read before any tween moves the buttons.
		 /// </summary>
		 private Vector3 fbPos;	
	 private Vector3 fbPrePos;
	 

	 private Vector3 settingPos;		
	 private Vector3 settingPrePos;

	// Use this for initialization
	void Start ()
	{
		        if(gameConfigs.mee)
        {
            gameConfigs.mee.runActions(gameConfigs.MENU_page);
        }
		BGSoundManager.Instance.PlayAudioClip(Menu_BG);
		//facebook section  
		  fbPos = new Vector3 (0.98f,-1.78f,3.44f);
		 settingPos = new Vector3 (-0.96f,-1.78f,3.44f);
		 fbPrePos = fbBtn.transform.position;
		  settingPrePos = settingsBtn.transform.position;
		Bg.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		MenuTween ();

	}
	
	void playPopUp (){
	AudioSource.PlayClipAtPoint(btnPopUps, Camera.main.transform.position); 
		
	}
	

	void MenuTween ()
	{
	 
		// Five pops: one at 0.1 s, then four at 0.5–0.8 s, matching the start delays of the
		// achievement, leaderboard, more-games and store scale tweens.
		Invoke("playPopUp",.1f);
		Invoke("playPopUp",0.5f);
		Invoke("playPopUp",0.6f);
		Invoke("playPopUp",0.7f);
		Invoke("playPopUp",0.8f);

		iTween.FadeTo(title.gameObject, iTween.Hash("alpha",1f,"time",.5f, "delay",0, "easetype","linear"));
		iTween.ScaleTo(title.gameObject, iTween.Hash("x",14.56f,"y",1f,"z",7.27f, "time",1.2,"delay",0, "easetype","easeOutElastic"));
		
		iTween.ScaleTo(playBtn.gameObject, iTween.Hash("x",4.68f,"y",0.001f,"z",4.78f, "time",1.2,"delay",0, "easetype","easeOutElastic"));
		iTween.ScaleTo(achBtn.gameObject, iTween.Hash("x",2,"y",.01f,"z",2.1f, "time",1.2,"delay",0.5, "easetype","easeOutElastic"));
		iTween.ScaleTo(lbBtn.gameObject, iTween.Hash("x",2,"y",.01f,"z",2.1f, "time",1.2,"delay",0.6, "easetype","easeOutElastic"));
		iTween.ScaleTo(mgBtn.gameObject, iTween.Hash("x",2,"y",.01f,"z",2.2f, "time",1.2,"delay",0.7, "easetype","easeOutElastic"));
		iTween.ScaleTo(storeBtn.gameObject, iTween.Hash("x",2,"y",.01f,"z",2.2f, "time",1.2,"delay",0.8, "easetype","easeOutElastic"));
	// Passing only x moves the button sideways and leaves y and z where they are; both moves begin
	// after a 1 s delay.
	iTween.MoveTo(fbBtn.gameObject, iTween.Hash("x",fbPos.x,"time",0.5, "delay",1, "easetype","spring"));
		iTween.MoveTo(settingsBtn.gameObject, iTween.Hash("x",settingPos.x,"time",0.5, "delay",1, "easetype","spring"));
	}
	void LoadOnPlay(){
		Application.LoadLevel("characterSelection");
	}
	void LoadSettings(){
		Application.LoadLevel("Settings");
	}
	void LoadStore(){
		Application.LoadLevel("StorePage");
	}
void LoadAchiv(){
	
	// When signed out, this press only starts authentication, and a later press is needed to show
	// achievements; LoadOnLb works the same way.
	if(!PlayGameServices.isSignedIn()){
	
	PlayGameServices.authenticate();
	}else{
	  PlayGameServices.showAchievements();
	}
	print("achievemtn");	
	}
	void LoadOnLb(){
		if(!PlayGameServices.isSignedIn()){
	
	PlayGameServices.authenticate();
	}else{
		PlayGameServices.showLeaderboard( GSConfig.LB_1 );//show the leader board with lid
	}
	print("lb");
	}
	void LoadOnMg(){
		gameConfigs.moreGames();
		print("mg");
	}
	void Update() {
		if(Input.GetMouseButtonDown(0)) { 
	 ray = 	Camera.main.ScreenPointToRay(Input.mousePosition); 	
		
     // Only colliders can be hit, and the handlers below match on the collider's object name.
     if(Physics.Raycast(ray, out hit)){
	if(hit.collider != null){

		// The names are compared case-sensitively and must match the scene objects exactly,
		// including the lowercase "achbtn".
		if(hit.collider.name =="playBtn"){
			Invoke("LoadOnPlay",.2f);
		}
		
		if(hit.collider.name=="settingsBtn"){

			
			Invoke("LoadSettings",.2f);
				
		}
		if(hit.collider.name=="storeBtn"){
			
			Invoke("LoadStore",.2f);
		}
		if(hit.collider.name=="achbtn"){
		
			Invoke("LoadAchiv",.2f);
		}
		if(hit.collider.name=="lbBtn"){
		Invoke("LoadOnLb",.2f);
		}
		if(hit.collider.name=="mgBtn"){
		Invoke("LoadOnMg",.2f);
		}
		
		// Unlike the other buttons this runs without a delay and leaves the scene loaded.
		if(hit.collider.name=="fbBtn"){
	 ShareToFacebook("https://play.google.com/store/apps/details?id=com.daldalor.runkimrun",
		 "Run Kim Run",
		  "Play the Best running game..",
		   "https://play.google.com/store/apps/details?id=com.daldalor.runkimrun",
		   "https://files.example/htmlfiles/images/icons/runkimrun.jpg",
		   "https://www.facebook.com/");
		}
		
	}
	 }//ray if cond closing
	
    }//input n
}//void

	void ShareToFacebook(
		string linkParameter,
		string nameParameter,
		string captionParameter,
		string descriptionParameter,
		string pictureParameter,
		string redirectParameter)
	{
	
		Application.OpenURL(FACEBOOK_URL +
		              "?app_id="      + FACEBOOK_APP_ID +
		              "&link="        + WWW.EscapeURL(linkParameter) +
		              "&name="        + WWW.EscapeURL(nameParameter) +
		              "&caption="     + WWW.EscapeURL(captionParameter) +
		              "&description=" + WWW.EscapeURL(descriptionParameter) +
		              "&picture="     + WWW.EscapeURL(pictureParameter) +
		              "&redirect_uri="     + WWW.EscapeURL(redirectParameter));
	
	}


}
