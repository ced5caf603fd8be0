/*
 * Copies the shared static class name into this object's UILabel every fixed step.
 */
using UnityEngine;

public class Controller_BlackBar : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Requires a UILabel on this same GameObject.
		label = transform.GetComponent<UILabel>();
	}
	
	UILabel label;
	
	void FixedUpdate () {
		label.text = Controller_StaticValues.className;
	}
}
