using UnityEngine;

public class gameConfigs : MonoBehaviour {

	public static gameConfigs mee;
	// PlayerPrefs key, "true" once no-ads is bought.
	public static string NoAdsDone = "NoAdsDone";
	public static string MENU_page = "MENU_page";
	const string MORE_GAMES_URL = "YOUR_MORE_GAMES_URL";

	void Awake () {
		mee = this;
	}

	/// <summary>
	/// Shows the ad network's interstitial for the page unless no-ads was bought.
	/// </summary>
	public void runActions(string page){
		if(PlayerPrefs.GetString(NoAdsDone) != "true")
		{
			AdNetwork.showInterstitial(page);
		}
	}

	public static void moreGames(){
		Application.OpenURL(MORE_GAMES_URL);
	}
}
