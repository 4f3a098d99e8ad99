/*
 * Clicking this object loads the Menu scene asynchronously after 0.3 seconds.
 */
using UnityEngine;

public class HomeOnDown : MonoBehaviour {
	private void Start () {
	
	}

	void OnMouseDown(){
	
		// Invoke finds loadLevel by its name string, so renaming that method breaks this call.
		Invoke ("loadLevel", 0.3F);
		
	}
	
	void loadLevel(){
		Application.LoadLevelAsync ("Menu");	
	}
}
