using UnityEngine;

public class PopupManager : MonoBehaviour {

	public static PopupManager mee;
	public GameObject blurBoard;
	public GameObject loadingAnim;

	void Awake () {
		mee = this;
	}

	public void hideAllPopups(){
		blurBoard.SetActive(false);
		loadingAnim.SetActive(false);
	}

	public void showLoadAnimBlur(){
		blurBoard.SetActive(true);
		loadingAnim.SetActive(true);
	}
}
