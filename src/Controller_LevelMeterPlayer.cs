/*
 * Each physics step copies Controller_StaticValues.levelPlayer into this object's UISlider value.
 */
using UnityEngine;

public class Controller_LevelMeterPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		GetComponent <UISlider>().value = Controller_StaticValues.levelPlayer;
	}
}
