using UnityEngine;

/// <summary>
/// Background music. The manager, an object with an AudioSource, is made on first use.
/// </summary>
public class BGSoundManager : MonoBehaviour {

	static BGSoundManager instance;
	AudioSource source;

	public static BGSoundManager Instance {
		get {
			if(!instance)
			{
				instance = new GameObject("BGSoundManager").AddComponent<BGSoundManager>();
			}
			return instance;
		}
	}

	void Awake () {
		source = gameObject.AddComponent<AudioSource>();
	}

	public void PlayAudioClip(AudioClip clip){
		source.clip = clip;
		source.loop = true;
		source.Play();
	}
}
