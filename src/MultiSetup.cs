/*
 * Handles the multiplayer mode screen. Start sets the default mode to "invitations", turns off
 * Play Games debug logging, resets the manager's pages and hides all popups. Update raycasts on
 * each press and acts on a named button only while the popup blur board is inactive. Multiplayer
 * choices need Play Games sign-in: when signed out they only call authenticate, and otherwise they
 * go on to character selection. The choice is passed on through static fields such as myWorkIs,
 * MenuPage.isSinglePlayer and MironoMultiManager.requiredPlayerstoStart.
 */
using UnityEngine;
using Prime31;


public class MultiSetup : MonoBehaviourGUI
{
	
	/// <summary>
	/// Holds the chosen mode: "invitations", "runWithFriends" or "quickRun", as set in this class.
	/// </summary>
	public static string myWorkIs;
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();

	void Start () {
		myWorkIs = "invitations";
		 PlayGameServices.enableDebugLog( false );
		MironoMultiManager.mee.allPagesStart();
		PopupManager.mee.hideAllPopups();
		print(" multisetup start should not come on menu");
	}
	

	void Update () {
	
	
	
	if (Input.GetMouseButtonDown(0)) {       
	
			         //Cast ray in the direction of the touch. 
	        ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
	         if (Physics.Raycast(ray, out hit)) {	
	
	
	if(hit.transform.name == "back" && !PopupManager.mee.blurBoard.activeInHierarchy){
		// Stores the target scene in Loading.levelName, then loads "LoadingScene" after 0.5 s.
		Loading.levelName = "Menu";        
		Invoke("LoadLevelWithDelay", .5f);
		print("this is back button");
	}
	if(hit.transform.name == "missions" && !PopupManager.mee.blurBoard.activeInHierarchy){
		missionsScript.missionsEnabled = true;
		MenuPage.isSinglePlayer = true;
		Loading.levelName = "LevelSelection";        
		Invoke("LoadLevelWithDelay", .5f);
		print("this is missions button");
	}
	
	
	if(hit.transform.name == "invitations" && !PopupManager.mee.blurBoard.activeInHierarchy){
		if(!PlayGameServices.isSignedIn()){
			
			PlayGameServices.authenticate();
		}else{
			// Set before the inbox opens; GPGSMultiplayerEventListener reads this flag.
			GPGSMultiplayerEventListener.alreadyCheckingInvitation = true;
			myWorkIs = "invitations";
			MenuPage.isSinglePlayer = false;
			PopupManager.mee.showLoadAnimBlur();
			GPGMultiplayer.showInvitationInbox();
			
		}
		
	}
	
	if(hit.transform.name == "runWithFriends" && !PopupManager.mee.blurBoard.activeInHierarchy){
	myWorkIs = "runWithFriends";
		// Set before the sign-in check, so the count of 2, or 4 below, is in place whether this
		// press signs in or starts the race.
		MironoMultiManager.requiredPlayerstoStart = 2;
		if(!PlayGameServices.isSignedIn()){
		PlayGameServices.authenticate();
		}else{
			runwithFrndsFun();
		}
		MenuPage.isSinglePlayer = false;
		
		
		// Sent whether or not the player is signed in, but only when an Analytics instance exists.
		if(Analytics.Instance){
			Analytics.gua.sendEventHit("pages", "MultiPlayer Race With 2", null, -1);
		}
		
	}
	if(hit.transform.name == "runWithFriends4" && !PopupManager.mee.blurBoard.activeInHierarchy){
		myWorkIs = "runWithFriends";
		MenuPage.isSinglePlayer = false;
		MironoMultiManager.requiredPlayerstoStart = 4;
		if(!PlayGameServices.isSignedIn()){
		PlayGameServices.authenticate();
		}else{
			runwithFrndsFun();
		}

			if(Analytics.Instance){
			Analytics.gua.sendEventHit("pages", "MultiPlayer Race With 4", null, -1);
		}
		
	}
	
	// Quick run does not set requiredPlayerstoStart, so it keeps whatever value was set before.
	if(hit.transform.name == "quickRun" && !PopupManager.mee.blurBoard.activeInHierarchy){
			MenuPage.isSinglePlayer = false;
		myWorkIs = "quickRun";
		if(!PlayGameServices.isSignedIn()){
		PlayGameServices.authenticate();
		}else{
			runwithFrndsFun();
		}
			if(Analytics.Instance){
			Analytics.gua.sendEventHit("pages", "MultiPlayer Quick Race", null, -1);
		}
	
		
	}
	
	
	
	
	// Single player skips sign-in, turns missions off and goes to character selection after 0.5 s.
	if(hit.transform.name == "singlePlayer" && !PopupManager.mee.blurBoard.activeInHierarchy){
			MenuPage.isSinglePlayer = true;
			missionsScript.missionsEnabled = false;
		Invoke("_gotoCharSel",.5f);
	}
}
}
}
/// <summary>
/// Static so other code can start the same flow; it forces multiplayer mode, shows the loading blur
/// and then moves to character selection.
/// </summary>
public static void runwithFrndsFun(){
	
	
	MenuPage.isSinglePlayer = false;
	
	PopupManager.mee.showLoadAnimBlur();
	MironoMultiManager.mee.gotoCharSel();
	
}

void LoadLevelWithDelay(){
Application.LoadLevel("LoadingScene");
}
void _gotoCharSel(){
	MironoMultiManager.mee.gotoCharSel();
}
}
