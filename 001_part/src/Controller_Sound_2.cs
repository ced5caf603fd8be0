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
		audio.clip = menuMusic;
		audio.loop = true;
		audio.Play ();
	}
	
	public void Play_InGameMusic () {
		audio.clip = inGameMusic;
		audio.loop = true;
		audio.Play ();
	}
	
	public void Stop_MenuMusic () {
		audio.Stop ();
	}
}
