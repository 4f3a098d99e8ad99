using UnityEngine;

public class ObjTrigger : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Plays the blow animation that matches the flower's tag. Colliders with other tags are
	/// ignored.
	/// </summary>
	void OnTriggerEnter(Collider col){
		
			if(col.tag == "flower1")
			{
				col.animation.Play("flowerBlow1");
			}
			if(col.tag == "flower2")
			{
				col.animation.Play("flowerBlow2");
			}
		
		}
}
