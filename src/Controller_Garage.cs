/*
 * Runs the car-select screen: the player steps through five cars with arrow buttons or horizontal
 * swipes, and each step redraws the stat meters, price and lock state for that car. Unlock flags
 * live in a five-slot array, indexed by car number minus one, which is loaded from and saved to
 * PlayerPrefs through PlayerPrefsX. Buying deducts the price from
 * Controller_StaticValues.currentMoney, marks the car unlocked, saves both and redraws. The Go
 * button fades the screen out and loads the level-select scene.
 */
using UnityEngine;
using System.Collections;

public class Controller_Garage : MonoBehaviour {
	
	public GameObject locked;
	public GameObject button_Buy;
	public GameObject button_Go;
	public GameObject prompt_buy;
	public GameObject dontHaveMoney;
	
	public UISprite topSpeed_meter;
	public UISprite acc_meter;
	public UISprite handling_meter;
	public UISprite brake_meter;
	
	public UILabel label_CarValue;
	public UILabel label_Money;
	public UILabel label_Exp;
	
	/// <summary>
	/// 1 marks an unlocked car and 0 a locked one; slot 0 is car 1.
	/// </summary>
	private int[] totalCarUnlocked = new int[5];
	
	private int topSpeed_Value;
	private int acc_Value;
	private int handling_Value;
	private int brake_Value;
	
	/// <summary>
	/// Car shown, 1 to 5; the arrow handlers wrap it at both ends.
	/// </summary>
	private int currentCar = 1;
	/// <summary>
	/// Price of the shown car, set by ShowCar and checked by Clicked_Buy.
	/// </summary>
	private int currentCarCost;
	
	private Vector2 touchStartPos;
	private Vector2 touchEndPos;
	
	/// <summary>
	/// Car 1 starts unlocked; GetPrefab then replaces these defaults with saved flags, or saves
	/// them if none exist, before ShowCar draws car 1.
	/// </summary>
	void Start () {
		totalCarUnlocked[0] = 1;
		totalCarUnlocked[1] = 0;
		totalCarUnlocked[2] = 0;
		totalCarUnlocked[3] = 0;
		totalCarUnlocked[4] = 0;
		GetPrefab ();
		ShowCar ();
	}
	
	void Update () {
		// Labels are refreshed every frame, so money spent in Clicked_Buy appears on the next
		// frame.
		label_Money.text = Controller_StaticValues.currentMoney.ToString();
		label_Exp.text = Controller_StaticValues.currentExperience.ToString();
		
		// Only the first touch is read. A swipe counts when its horizontal travel between Began
		// and Ended exceeds a tenth of the screen width: on a 1080 px screen, a 200 px leftward
		// drag calls Clicked_LeftArrow, while a 100 px drag does nothing.
		if (Input.touchCount > 0) {
	        Touch touch = Input.GetTouch(0);
	        switch (touch.phase) {
	            case TouchPhase.Began:
	                touchStartPos = touch.position;
	                break;
	            case TouchPhase.Ended:
	                touchEndPos = touch.position;
	                float x = touchEndPos.x - touchStartPos.x;
	                if (x < 0 && Mathf.Abs (x) > (Screen.width * 0.1f)) {
	                    Clicked_LeftArrow ();
	                    break;
	                }
	                else if (x > 0 && Mathf.Abs (x) > (Screen.width * 0.1f)) {
	                    Clicked_RightArrow ();
	                    break;
	                }
					
	                break;
	        }
	    }
	}
	
	public void Go_Clicked () {
		GameObject.Find ("Controller_Sound").GetComponent<Controller_Sound>().Sound_ButtonClick();
		
		Controller_Fading.BeginFade (1); // Call the BeginFade function and pass a direction of 1 for fading out.
		// The coroutine is started by name, so this string must match the Load_LevelScene method.
		StartCoroutine ("Load_LevelScene");
	}
	
	IEnumerator Load_LevelScene ()
	{
		// Waits fadespeed seconds so the fade-out runs before the scene changes.
		yield return new WaitForSeconds(Controller_Fading.fadespeed);
		Application.LoadLevel("Scene_Levels"); // Load next level after wait time ends.
	}
	
	/// <summary>
	/// Locked view shows the lock overlay, the Buy button and the price prompt and hides Go;
	/// Locked_SetDeactive is the exact reverse.
	/// </summary>
	void Locked_SetActive () {
		NGUITools.SetActive (locked, true);
		Button_Go_SetDeactive ();
		Button_Buy_SetActive ();
		Prompt_CarValue_SetActive ();
	}
	void Locked_SetDeactive () {
		NGUITools.SetActive (locked, false);
		Button_Go_SetActive ();
		Button_Buy_SetDeactive ();
		Prompt_CarValue_SetDeactive ();
	}
	
	void Button_Go_SetActive () {
		NGUITools.SetActive (button_Go, true);
	}
	void Button_Go_SetDeactive () {
		NGUITools.SetActive (button_Go, false);
	}
	
	void Button_Buy_SetActive () {
		NGUITools.SetActive (button_Buy, true);
	}
	void Button_Buy_SetDeactive () {
		NGUITools.SetActive (button_Buy, false);
	}
	
	void Prompt_CarValue_SetActive () {
		NGUITools.SetActive (prompt_buy, true);
	}
	void Prompt_CarValue_SetDeactive () {
		NGUITools.SetActive (prompt_buy, false);
	}
	
	public void Clicked_LeftArrow () {
		GameObject.Find ("Controller_Sound").GetComponent<Controller_Sound>().Sound_ButtonClick();
		currentCar--;
		if (currentCar < 1)
			currentCar = 5;
		ShowCar ();
	}
	
	public void Clicked_RightArrow () {
		GameObject.Find ("Controller_Sound").GetComponent<Controller_Sound>().Sound_ButtonClick();
		currentCar++;
		if (currentCar > 5)
			currentCar = 1;
		ShowCar ();
	}
	
	/// <summary>
	/// ShowCar hides the Buy button for unlocked cars, so this runs for the locked car on screen.
	/// </summary>
	public void Clicked_Buy () {	
		GameObject.Find ("Controller_Sound").GetComponent<Controller_Sound>().Sound_ButtonClick();
		// Money equal to the price is enough: with 10000 in hand and car 1 priced at 10000, the
		// purchase succeeds and leaves 0.
		if (Controller_StaticValues.currentMoney >= currentCarCost) {
			Controller_StaticValues.currentMoney -= currentCarCost;
			switch (currentCar) {
				case 1:
					totalCarUnlocked[0] = 1;
					break;
				case 2:
					totalCarUnlocked[1] = 1;
					break;
				case 3:
					totalCarUnlocked[2] = 1;
					break;
				case 4:
					totalCarUnlocked[3] = 1;
					break;
				case 5:
					totalCarUnlocked[4] = 1;
					break;
			}
			// Saves the whole flag array, then asks Controller_StaticValues to save the reduced
			// money, so both values persist.
			PlayerPrefsX.SetIntArray ("totalCarUnlocked" , totalCarUnlocked);
			GameObject.Find ("Controller_StaticValues").GetComponent<Controller_StaticValues>().CurrentMoney_SetPrefab ();
			ShowCar ();
		}
		else {
			// Not enough money: plays the prompt sound and the DontHaveMoney animation, and
			// nothing else changes.
			GameObject.Find ("Controller_Sound").GetComponent<Controller_Sound>().Sound_PromptIn();
			dontHaveMoney.animation.Play ("DontHaveMoney");
		}
	}
	
	/// <summary>
	/// Meter values are fill fractions from 0 to 1 on NGUI sprites; each label string repeats
	/// currentCarCost by hand, so change both together.
	/// </summary>
	void ShowCar () {
		switch (currentCar) {
			case 1:
				TopSpeed_SetValue (0.2f);
				Acc_SetValue (0.4f);
				Handling_SetValue (0.4f);
				Brake_SetValue (0.6f);
				currentCarCost = 10000;
				LabelCarValue_SetValue ("10000");
				if (totalCarUnlocked[0] == 1)
					Locked_SetDeactive ();
				else
					Locked_SetActive ();
				break;
			case 2:
				TopSpeed_SetValue (0.5f);
				Acc_SetValue (0.4f);
				Handling_SetValue (0.6f);
				Brake_SetValue (0.2f);
				currentCarCost = 11000;
				LabelCarValue_SetValue ("11000");
				if (totalCarUnlocked[1] == 1) 
					Locked_SetDeactive ();
				else
					Locked_SetActive ();
				break;
			case 3:
				TopSpeed_SetValue (0.7f);
				Acc_SetValue (0.5f);
				Handling_SetValue (0.4f);
				Brake_SetValue (0.6f);
				currentCarCost = 12000;
				LabelCarValue_SetValue ("12000");
				if (totalCarUnlocked[2] == 1) 
					Locked_SetDeactive ();
				else
					Locked_SetActive ();
				break;
			case 4:
				TopSpeed_SetValue (0.8f);
				Acc_SetValue (0.6f);
				Handling_SetValue (0.5f);
				Brake_SetValue (0.4f);
				currentCarCost = 13000;
				LabelCarValue_SetValue ("13000");
				if (totalCarUnlocked[3] == 1) 
					Locked_SetDeactive ();
				else
					Locked_SetActive ();
				break;
			case 5:
				TopSpeed_SetValue (0.5f);
				Acc_SetValue (0.8f);
				Handling_SetValue (0.6f);
				Brake_SetValue (0.8f);
				currentCarCost = 14000;
				LabelCarValue_SetValue ("14000");
				if (totalCarUnlocked[4] == 1)
					Locked_SetDeactive ();
				else
					Locked_SetActive ();
				break;
			case 6:
				break;
			case 7:
				break;
		}
	}
	
	void GetPrefab () {
		// Loads the saved array, whatever its length, when the key exists; otherwise saves the
		// defaults. ShowCar reads slots 0 to 4.
		if (PlayerPrefs.HasKey ("totalCarUnlocked"))
			totalCarUnlocked = PlayerPrefsX.GetIntArray ("totalCarUnlocked");	
		else
			PlayerPrefsX.SetIntArray ("totalCarUnlocked" , totalCarUnlocked);
	}
	
	void LabelCarValue_SetValue (string value) {
		label_CarValue.text = value;
	}
	
	void TopSpeed_SetValue (float value) {
		topSpeed_meter.fillAmount = value;
	}
	void Acc_SetValue (float value) {
		acc_meter.fillAmount = value;
	}
	void Handling_SetValue (float value) {
		handling_meter.fillAmount = value;
	}
	void Brake_SetValue (float value) {
		brake_meter.fillAmount = value;
	}
}
