/*
 * When the slide-in animation completes, this shows the intro text box and then its first message
 * on the Controller_Intro object, in that order.
 */
using UnityEngine;

public class Controller_ManagerSlidesIn_Anim : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void AnimComplete_SlideIn() {
		GameObject.Find("Controller_Intro").transform.GetComponent<Controller_Intro>().TextBox_SetActive();
		GameObject.Find("Controller_Intro").transform.GetComponent<Controller_Intro>().Message_1_SetActive();
	}
}
