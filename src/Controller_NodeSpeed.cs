using UnityEngine;

/// <summary>
/// Sits on each waypoint of "Path": the speed limit, in mph, of the stretch after it, which RivalCarAI
/// reads when it reaches the waypoint.
/// </summary>
public class Controller_NodeSpeed : MonoBehaviour {
	public float targetSpeed = 200;
}
