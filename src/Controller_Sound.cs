using UnityEngine;

/// <summary>
/// Kept object "Controller_Sound": button clicks and prompts play once, the two game musics loop. The
/// source stays muted while Controller_StaticValues.isSound is not 1, so the sound button acts at once.
/// </summary>
public class Controller_Sound : MonoBehaviour {
	public AudioClip buttonClick;
	public AudioClip promptIn;
	public AudioClip gameMusic_1;
	public AudioClip gameMusic_2;
	
	void Awake () {
		DontDestroyOnLoad (gameObject);
	}
	
	void Update () {
		audio.mute = Controller_StaticValues.isSound != 1;
	}
	
	public void Sound_ButtonClick () {
		audio.PlayOneShot (buttonClick);
	}
	
	public void Sound_PromptIn () {
		audio.PlayOneShot (promptIn);
	}
	
	public void Sound_GameMusic_1 () {
		PlayMusic (gameMusic_1);
	}
	
	public void Sound_GameMusic_2 () {
		PlayMusic (gameMusic_2);
	}
	
	void PlayMusic (AudioClip music) {
		audio.clip = music;
		audio.loop = true;
		audio.Play ();
	}
}
