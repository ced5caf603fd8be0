/*
 * Empty component whose Start does nothing, so it adds no behaviour.
 */
using UnityEngine;

public class Controller_CarStates : MonoBehaviour {
	
	void Start () {
	
	}
	
}
