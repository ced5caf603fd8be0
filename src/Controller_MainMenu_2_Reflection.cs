/*
 * Relays reflection animation events from this object to the scene's Controller_MainMenu_2
 * component. It also plays the combined reflection clip on this object's own Animation component.
 */
using UnityEngine;

public class Controller_MainMenu_2_Reflection : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void Start_Reflection_Anim()
	{
		animation.Play("Main_Menu_2_Reflection_All");
	}
	
	/// <summary>
	/// Each relay looks up the object by name on every call. An object named Controller_MainMenu_2
	/// with that component must exist, or the chained call throws.
	/// </summary>
	public void Career_ButtonReflection_Start()
	{
		GameObject.Find("Controller_MainMenu_2").transform.GetComponent<Controller_MainMenu_2>().Career_ButtonReflection_Start();
	}
	
	public void QuickRace_ButtonReflection_Start()
	{
		GameObject.Find("Controller_MainMenu_2").transform.GetComponent<Controller_MainMenu_2>().QuickRace_ButtonReflection_Start();
	}
	
	public void LeaderBoard_ButtonReflection_Start()
	{
		GameObject.Find("Controller_MainMenu_2").transform.GetComponent<Controller_MainMenu_2>().LeaderBoard_ButtonReflection_Start();
	}	
}
