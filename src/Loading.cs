using UnityEngine;

/// <summary>
/// The loading scene: loads the level named before it was entered.
/// </summary>
public class Loading : MonoBehaviour {

	public static string levelName;

	void Start () {
		Application.LoadLevelAsync(levelName);
	}
}
