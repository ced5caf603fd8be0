/*
 * Builds race identifier strings from a class, a car, an engine level and a race type. ShowName
 * joins the four CurrentX pieces, read from Controller_StaticValues, into currentRace_ID.
 * SetPrefabs_Class runs four nested loops over classes, cars, engines and races and writes 0 to
 * PlayerPrefs under each combined key. The fields s1 to s4 carry each loop level's prefix down to
 * the innermost loop. The object is kept alive across scene loads.
 */
using UnityEngine;

public class Controller_RaceIds : MonoBehaviour {
	public string s1 = string.Empty;
	public string s2 = string.Empty;
	public string s3 = string.Empty;
	public string s4 = string.Empty;
	
	private Controller_StaticValues staticClass;
	private int z;
	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
		staticClass = GameObject.Find("Controller_StaticValues").GetComponent<Controller_StaticValues>();
		
		// Seeding runs only when this key is absent. The seed itself writes this key, so later
		// starts skip it.
		if(!PlayerPrefs.HasKey("A_CAR_A_ENG_A_CCP")){
			SetPrefabs_Class();
		}
	}
	
	public void ShowName(){
		// Example: class B, car 2, engine level 3 and race KOTH give "B_CAR_2_ENG_3_KOTH". Any
		// part with no match adds an empty string.
		Controller_StaticValues.currentRace_ID = CurrentClass() + CurrentCar() + CurrentEngine() + currentRace();
	}
	
	public string CurrentClass(){
		switch(Controller_StaticValues.currentClass){
			case Controller_StaticValues.CLASS_A: return "A_";				
			case Controller_StaticValues.CLASS_B: return "B_";				
			case Controller_StaticValues.CLASS_C: return "C_";				
			case Controller_StaticValues.CLASS_D: return "D_";
			case Controller_StaticValues.CLASS_E: return "E_";
			default : return string.Empty;
		}
	}

	public string CurrentCar(){
		switch(Controller_StaticValues.currentCar){
			case 1 : return "CAR_1_";				
			case 2 : return "CAR_2_";				
			default : return string.Empty;
		}
	}
	
	public string CurrentEngine(){
		int level = 0;
		switch(Controller_StaticValues.currentClass){
			// Reads the current class's level array at index currentCar-1, so car 1 uses index 0.
			// A class outside A to E leaves level at 0, which returns an empty string.
			case Controller_StaticValues.CLASS_A: level = staticClass.engineLevel_A[Controller_StaticValues.currentCar-1]; break;				
			case Controller_StaticValues.CLASS_B: level = staticClass.engineLevel_B[Controller_StaticValues.currentCar-1]; break;				
			case Controller_StaticValues.CLASS_C: level = staticClass.engineLevel_C[Controller_StaticValues.currentCar-1]; break;				
			case Controller_StaticValues.CLASS_D: level = staticClass.engineLevel_D[Controller_StaticValues.currentCar-1]; break;
			case Controller_StaticValues.CLASS_E: level = staticClass.engineLevel_E[Controller_StaticValues.currentCar-1]; break;
		}
		
		switch(level){
			case 1 : return "ENG_1_";				
			case 2 : return "ENG_2_";				
			case 3 : return "ENG_3_";				
			case 4 : return "ENG_4_";				
			default : return string.Empty;
		}
	}
	
	public string currentRace(){
		switch(Controller_StaticValues.currentRace){
			case Controller_StaticValues.RACE_CCP: return "CCP";				
			case Controller_StaticValues.RACE_CR: return "CR";				
			case Controller_StaticValues.RACE_EL: return "EL";				
			case Controller_StaticValues.RACE_ET: return "ET";				
			case Controller_StaticValues.RACE_ENDU: return "ENDU";				
			case Controller_StaticValues.RACE_KOTH: return "KOTH";				
			case Controller_StaticValues.RACE_TT: return "TT";				
			default : return string.Empty;				
		}
	}
	
	/// <summary>
	/// Seeds PlayerPrefs with 0 for every class, car, engine and race key combination.
	/// </summary>
	public void SetPrefabs_Class(){
		// Writes 5 classes × 2 cars × 4 engines × 7 races = 280 keys. Each loop sets its own field
		// before calling the next level down.
		int i = 0;
		for(i = 1; i <= 5; i ++)
		{
			s1 = string.Empty;
			switch(i){
				case 1 : s1 = "A_"; SetPrefab_Car(); break;
				case 2 : s1 = "B_"; SetPrefab_Car(); break;
				case 3 : s1 = "C_"; SetPrefab_Car(); break;
				case 4 : s1 = "D_"; SetPrefab_Car(); break;
				case 5 : s1 = "E_"; SetPrefab_Car(); break;
			}
		}
	}
	
	private void SetPrefab_Car(){
		int i = 0;
		for(i = 1; i <= 2; i ++)
		{
			s2 = string.Empty;
			switch(i){
				case 1 : s2 = "CAR_A_"; SetPrefab_Eng(); break;
				case 2 : s2 = "CAR_B_"; SetPrefab_Eng(); break;
			}
		}
	}
	
	private void SetPrefab_Eng(){
		int i = 0;
		for(i = 1; i <= 4; i ++)
		{
			s3 = string.Empty;
			switch(i){
				case 1 : s3 = "ENG_A_"; SetPrefab_Race(); break;
				case 2 : s3 = "ENG_B_"; SetPrefab_Race(); break;
				case 3 : s3 = "ENG_C_"; SetPrefab_Race(); break;
				case 4 : s3 = "ENG_D_"; SetPrefab_Race(); break;
			}
		}
	}
	
	private void SetPrefab_Race(){
		int i = 0;
		s4 = string.Empty;
		for(i = 1; i <= 7; i ++)
		{
			s4 = string.Empty;
			switch(i){
				case 1 : s4+="CCP" ; break;
				case 2 : s4+="CR"; break;
				case 3 : s4+="EL"; break;
				case 4 : s4+="ET"; break;
				case 5 : s4+="ENDU"; break;
				case 6 : s4+="KOTH"; break;
				case 7 : s4+="TT"; break;
			}
			// The innermost loop joins all four prefixes; the first key written is
			// "A_CAR_A_ENG_A_CCP".
			PlayerPrefs.SetInt(s1+s2+s3+s4, 0);
		} 
	}
}
