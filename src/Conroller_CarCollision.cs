using UnityEngine;

/// <summary>
/// Has no behaviour; attaching it changes nothing.
/// </summary>
public class Conroller_CarCollision : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
}
