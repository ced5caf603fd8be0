/*
 * Drives the first-run intro as a chain of panels: after a scene load the manager character slides
 * in, and the Next buttons step from message 1 to message 2 with the map, then on to message 3.
 * The last Next records in Controller_StaticValues that the intro has been seen, saves that, fades
 * out and loads the garage scene. Start hides every panel, so each one appears only when something
 * calls its public setter or a Next handler reveals it.
 */
using UnityEngine;
using System.Collections;

public class Controller_Intro : MonoBehaviour {
	
	public GameObject manager;
	public GameObject textBox;
	
	public GameObject message_1;
	public GameObject next_1;
	
	public GameObject message_2;
	public GameObject next_2;
	public GameObject map;
	
	public GameObject message_3;
	public GameObject next_3;
	
	// Use this for initialization
	void Start () {
		TextBox_SetDeactive ();
		Message_1_SetDeactive ();
		Message_2_SetDeactive ();
		Message_3_SetDeactive ();
		Next_1_SetDeactive ();
		Next_2_SetDeactive ();
		Next_3_SetDeactive ();
		Map_SetDeactive ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void Manger_SetActive () {
		NGUITools.SetActive (manager, true);
	}
	
	public void Manager_SetDeactive () {
		NGUITools.SetActive (manager, false);
	}
	
	/// <summary>
	/// Plays the slide-in animation on the manager object; OnLevelWasLoaded calls this after a
	/// delay.
	/// </summary>
	void Manager_SendIn () {
		manager.animation.Play ("ManagerIntro_GoIn");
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
	
	public void Next_1_SetActive () {
		NGUITools.SetActive (next_1, true);
	}
	
	public void Next_1_SetDeactive () {
		NGUITools.SetActive (next_1, false);
	}
	
	/// <summary>
	/// Swaps message 1 for message 2 and shows the map beside it.
	/// </summary>
	public void Next_1_Clicked () {
		GameObject.Find ("Controller_Sound").GetComponent<Controller_Sound>().Sound_ButtonClick();
		Next_1_SetDeactive ();
		Message_1_SetDeactive ();
		Message_2_SetActive ();
		Map_SetActive ();
	}
	
	public void Message_2_SetActive () {
		NGUITools.SetActive (message_2, true);
	}
	
	public void Message_2_SetDeactive () {
		NGUITools.SetActive (message_2, false);
	}
	
	public void Message_3_SetActive () {
		NGUITools.SetActive (message_3, true);
	}
	
	public void Message_3_SetDeactive () {
		NGUITools.SetActive (message_3, false);
	}
	
	public void Map_SetActive () {
		NGUITools.SetActive (map, true);
	}
	
	public void Map_SetDeactive () {
		NGUITools.SetActive (map, false);
	}
	
	public void Next_2_SetActive () {
		NGUITools.SetActive (next_2, true);
	}
	
	public void Next_2_SetDeactive () {
		NGUITools.SetActive (next_2, false);
	}
	
	/// <summary>
	/// Hides the map together with message 2 before showing message 3.
	/// </summary>
	public void Next_2_Clicked () {
		GameObject.Find ("Controller_Sound").GetComponent<Controller_Sound>().Sound_ButtonClick();
		Next_2_SetDeactive ();
		Map_SetDeactive ();
		Message_2_SetDeactive ();
		Message_3_SetActive ();
	}
	
	public void Next_3_SetActive () {
		NGUITools.SetActive (next_3, true);
	}
	
	public void Next_3_SetDeactive () {
		NGUITools.SetActive (next_3, false);
	}
	
	public void Next_3_Clicked () {
		GameObject.Find ("Controller_Sound").GetComponent<Controller_Sound>().Sound_ButtonClick();
		Next_3_SetDeactive ();
		Message_3_SetDeactive ();
		// Setting isFirst to 1 and saving it records that the intro has been seen.
		Controller_StaticValues.isFirst = 1;
		GameObject.Find ("Controller_StaticValues").GetComponent<Controller_StaticValues>().IsFirst_SetPrefab ();
		Controller_Fading.BeginFade (1); // Call the BeginFade function and pass a direction of 1 for fading out.
		// Started by name, so the string must match the Load_Garage method.
		StartCoroutine ("Load_Garage");
	}
	
	IEnumerator Load_Garage ()
	{
		// Waits 0.2 seconds beyond fadespeed so the fade can finish before the garage loads.
		yield return new WaitForSeconds(Controller_Fading.fadespeed + 0.2f);
		Application.LoadLevel("Scene_Garage"); // Load next level after wait time ends.
	}
	
	void OnLevelWasLoaded () {
		// Delays the manager's entrance by 1.2 seconds after the scene loads.
		Invoke ("Manager_SendIn", 1.2f);
	}
}
