using UnityEngine;

/// <summary>
/// The current main menu: its panel, the part upgrades that rewarded videos grant, and the reflection
/// effect on its menu buttons.
/// </summary>
public class Controller_MainMenu_2 : MonoBehaviour {
	public GameObject mainMenu_2;
	public GameObject career_Button;
	public GameObject quickRace_Button;
	public GameObject leaderBoard_Button;
	
	public void Career_ButtonReflection_Start () {
		career_Button.animation.Play ("Button_Reflection");
	}
	
	public void QuickRace_ButtonReflection_Start () {
		quickRace_Button.animation.Play ("Button_Reflection");
	}
	
	public void LeaderBoard_ButtonReflection_Start () {
		leaderBoard_Button.animation.Play ("Button_Reflection");
	}
	
	/// <summary>
	/// Raises the tyre level of the current car in the current class by one, up to
	/// totalUpgradeLevel, and saves it.
	/// </summary>
	public void UpgradeTyre () {
		Controller_StaticValues staticClass = GameObject.Find ("Controller_StaticValues").GetComponent<Controller_StaticValues>();
		switch (Controller_StaticValues.currentClass) {
			case Controller_StaticValues.CLASS_A: if (RaiseLevel (staticClass.tyreLevel_A)) staticClass.TyreLevel_A_SetPrefab (); break;
			case Controller_StaticValues.CLASS_B: if (RaiseLevel (staticClass.tyreLevel_B)) staticClass.TyreLevel_B_SetPrefab (); break;
			case Controller_StaticValues.CLASS_C: if (RaiseLevel (staticClass.tyreLevel_C)) staticClass.TyreLevel_C_SetPrefab (); break;
			case Controller_StaticValues.CLASS_D: if (RaiseLevel (staticClass.tyreLevel_D)) staticClass.TyreLevel_D_SetPrefab (); break;
			case Controller_StaticValues.CLASS_E: if (RaiseLevel (staticClass.tyreLevel_E)) staticClass.TyreLevel_E_SetPrefab (); break;
		}
	}
	
	/// <summary>
	/// Raises the acc level of the current car in the current class by one, up to
	/// totalUpgradeLevel, and saves it.
	/// </summary>
	public void UpgradeAcc () {
		Controller_StaticValues staticClass = GameObject.Find ("Controller_StaticValues").GetComponent<Controller_StaticValues>();
		switch (Controller_StaticValues.currentClass) {
			case Controller_StaticValues.CLASS_A: if (RaiseLevel (staticClass.accLevel_A)) staticClass.AccLevel_A_SetPrefab (); break;
			case Controller_StaticValues.CLASS_B: if (RaiseLevel (staticClass.accLevel_B)) staticClass.AccLevel_B_SetPrefab (); break;
			case Controller_StaticValues.CLASS_C: if (RaiseLevel (staticClass.accLevel_C)) staticClass.AccLevel_C_SetPrefab (); break;
			case Controller_StaticValues.CLASS_D: if (RaiseLevel (staticClass.accLevel_D)) staticClass.AccLevel_D_SetPrefab (); break;
			case Controller_StaticValues.CLASS_E: if (RaiseLevel (staticClass.accLevel_E)) staticClass.AccLevel_E_SetPrefab (); break;
		}
	}
	
	/// <summary>
	/// Raises the engine level of the current car in the current class by one, up to
	/// totalUpgradeLevel, and saves it.
	/// </summary>
	public void UpgradeEngine () {
		Controller_StaticValues staticClass = GameObject.Find ("Controller_StaticValues").GetComponent<Controller_StaticValues>();
		switch (Controller_StaticValues.currentClass) {
			case Controller_StaticValues.CLASS_A: if (RaiseLevel (staticClass.engineLevel_A)) staticClass.EngineLevel_A_SetPrefab (); break;
			case Controller_StaticValues.CLASS_B: if (RaiseLevel (staticClass.engineLevel_B)) staticClass.EngineLevel_B_SetPrefab (); break;
			case Controller_StaticValues.CLASS_C: if (RaiseLevel (staticClass.engineLevel_C)) staticClass.EngineLevel_C_SetPrefab (); break;
			case Controller_StaticValues.CLASS_D: if (RaiseLevel (staticClass.engineLevel_D)) staticClass.EngineLevel_D_SetPrefab (); break;
			case Controller_StaticValues.CLASS_E: if (RaiseLevel (staticClass.engineLevel_E)) staticClass.EngineLevel_E_SetPrefab (); break;
		}
	}
	
	/// <summary>
	/// Raises the brake level of the current car in the current class by one, up to
	/// totalUpgradeLevel, and saves it.
	/// </summary>
	public void UpgradeBrake () {
		Controller_StaticValues staticClass = GameObject.Find ("Controller_StaticValues").GetComponent<Controller_StaticValues>();
		switch (Controller_StaticValues.currentClass) {
			case Controller_StaticValues.CLASS_A: if (RaiseLevel (staticClass.brakeLevel_A)) staticClass.BrakeLevel_A_SetPrefab (); break;
			case Controller_StaticValues.CLASS_B: if (RaiseLevel (staticClass.brakeLevel_B)) staticClass.BrakeLevel_B_SetPrefab (); break;
			case Controller_StaticValues.CLASS_C: if (RaiseLevel (staticClass.brakeLevel_C)) staticClass.BrakeLevel_C_SetPrefab (); break;
			case Controller_StaticValues.CLASS_D: if (RaiseLevel (staticClass.brakeLevel_D)) staticClass.BrakeLevel_D_SetPrefab (); break;
			case Controller_StaticValues.CLASS_E: if (RaiseLevel (staticClass.brakeLevel_E)) staticClass.BrakeLevel_E_SetPrefab (); break;
		}
	}
	
	/// <summary>
	/// currentCar is 1-based; a level already at totalUpgradeLevel stays there.
	/// </summary>
	bool RaiseLevel (int[] levels) {
		int car = Controller_StaticValues.currentCar - 1;
		if (levels[car] >= Controller_StaticValues.totalUpgradeLevel)
			return false;
		levels[car]++;
		return true;
	}
}
