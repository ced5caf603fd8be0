/*
 * Ends the manager's slide-in by showing the text box and first message through the object named
 * Controller_LevelIntro.
 */
using UnityEngine;

public class Controller_LevelIntro_ManagerSlidesIn_Anim : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	public void AnimComplete_SlideIn () {
		GameObject.Find ("Controller_LevelIntro").transform.GetComponent<Controller_LevelIntro>().TextBox_SetActive ();
		GameObject.Find ("Controller_LevelIntro").transform.GetComponent<Controller_LevelIntro>().Message_1_SetActive ();
	}
}
