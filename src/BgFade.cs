/*
 * Stretches its GUI texture over the whole screen, fades it to transparent on start, and FadeOut,
 * reached through the static mee, fades it back to opaque.
 */
using UnityEngine;

public class BgFade : MonoBehaviour {

	public static BgFade mee;

	// Use this for initialization
	void Start () {
		mee=this;
		gameObject.guiTexture.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
	FadeIn();
	}
	
	void FadeIn(){
		
		iTween.FadeTo(gameObject, iTween.Hash("alpha",0,"time",1.5f, "delay",0, "easetype","linear"));
	}
	public void FadeOut(){
		iTween.FadeTo(gameObject, iTween.Hash("alpha",1,"time",1.5f, "delay",0, "easetype","linear"));
	}
}
