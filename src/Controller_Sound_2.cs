using UnityEngine;

/// <summary>
/// Kept object "Controller_Sound_2": the looping music of the current menus and races, which
/// Controller_Fading starts after each load. Muted while Controller_StaticValues.isSound is not 1.
/// </summary>
public class Controller_Sound_2 : MonoBehaviour {
	public AudioClip menuMusic;
	public AudioClip inGameMusic;
	
	void Awake () {
		DontDestroyOnLoad (gameObject);
	}
	
	void Update () {
		audio.mute = Controller_StaticValues.isSound != 1;
	}
	
	public void Play_MenuMusic () {
		PlayMusic (menuMusic);
	}
	
	public void Play_InGameMusic () {
		PlayMusic (inGameMusic);
	}
	
	public void Stop_MenuMusic () {
		audio.Stop ();
	}
	
	void PlayMusic (AudioClip music) {
		audio.clip = music;
		audio.loop = true;
		audio.Play ();
	}
}
