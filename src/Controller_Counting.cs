using UnityEngine;

public class Controller_Counting : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Sets the shared game state to GAME_PLAY, the state in which lap counters start timing.
	/// </summary>
	public void After_Counting () {
		Controller_StaticValues.currentGameState = Controller_StaticValues.GAME_PLAY;
	}
}
