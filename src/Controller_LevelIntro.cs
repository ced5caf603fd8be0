/*
 * Shows the level intro. Start hides the text box, message and button and plays the manager's
 * slide-in animation. The animation's end handler in Controller_LevelIntro_ManagerSlidesIn_Anim
 * then shows the text box and message. Button 1 plays a click and fades the screen out; after
 * fadespeed plus 0.3 seconds it loads the scene chosen by
 * Controller_StaticValues.currentSelectedLevel.
 */
using UnityEngine;
using System.Collections;

public class Controller_LevelIntro : MonoBehaviour {
	
	public GameObject manager;
	public GameObject textBox;
	
	public GameObject message_1;
	public GameObject button_1;
	
	// Use this for initialization
	void Start () {
		TextBox_SetDeactive ();
		Message_1_SetDeactive ();
		Button_1_SetDeactive ();
		Manager_SendIn ();
	}
	
	public void Manger_SetActive () {
		NGUITools.SetActive (manager, true);
	}
	
	public void Manager_SetDeactive () {
		NGUITools.SetActive (manager, false);
	}
	
	void Manager_SendIn () {
		manager.animation.Play ("ManagerLevelIntro_GoIn");
	}
	
	public void TextBox_SetActive () {
		NGUITools.SetActive (textBox, true);
	}
	
	public void TextBox_SetDeactive () {
		NGUITools.SetActive (textBox, false);
	}
	
	public void Message_1_SetActive () {
		NGUITools.SetActive (message_1, true);
	}
	
	public void Message_1_SetDeactive () {
		NGUITools.SetActive (message_1, false);
	}
	
	public void Button_1_SetActive () {
		NGUITools.SetActive (button_1, true);
	}
	
	public void Button_1_SetDeactive () {
		NGUITools.SetActive (button_1, false);
	}
	
	public void Clicked_Button_1 () {
		GameObject.Find ("Controller_Sound").GetComponent<Controller_Sound>().Sound_ButtonClick();
		Controller_Fading.BeginFade (1); // Call the BeginFade function and pass a direction of 1 for fading out.
		// Started by name, so the string must match the Load_GameScene method.
		StartCoroutine ("Load_GameScene");
	}
	
	IEnumerator Load_GameScene ()
	{
		yield return new WaitForSeconds(Controller_Fading.fadespeed + 0.3f);
		// Level 1 maps to the Example_Track scene.
		switch (Controller_StaticValues.currentSelectedLevel) {
			case 1:
				Application.LoadLevel("Example_Track"); // Load next level after wait time ends.
				break;
			case 2:
				break;
			case 3:
				break;
			case 4:
				break;
			case 5:
				break;
			case 6:
				break;
			case 7:
				break;
			case 8:
				break;
			case 9:
				break;
			case 10:
				break;
		}
	}
}
