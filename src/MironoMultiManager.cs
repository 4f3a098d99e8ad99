using UnityEngine;

public class MironoMultiManager : MonoBehaviour {

	public static MironoMultiManager mee;
	public static int requiredPlayerstoStart;

	void Awake () {
		mee = this;
	}

	public void allPagesStart(){
		GPGSMultiplayerEventListener.alreadyCheckingInvitation = false;
	}

	public void gotoCharSel(){
		Application.LoadLevel("characterSelection");
	}
}
