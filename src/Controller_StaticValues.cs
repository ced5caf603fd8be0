/*
 * Keeps a racing game's shared state in static fields and its per-class car upgrade data in
 * instance arrays, and moves both to and from PlayerPrefs. Awake loads each saved value. Where a
 * key is missing, it writes a default under that key so later launches find it, and it fills fixed
 * gold-brick and dollar price tables from constants in code. Start keeps one copy alive across
 * scene loads and destroys later copies. Update adds frame time to a shared clock while the state
 * is GAME_PLAY. Other code changes fields and then calls the public SetPrefab methods to save
 * them; CountAllStars sums saved race stars and unlocks car classes by threshold.
 */
using UnityEngine;

/// <summary>
/// The class holds two kinds of state. Static fields can be read from anywhere without a reference
/// and last for the life of the process. Instance fields, such as the per-class arrays and the
/// star_* counts, need a reference to the live component. Awake writes into the statics, and Unity
/// runs Awake before Start. So every new copy of this component reloads those statics from
/// PlayerPrefs when it wakes, including a copy that Start then destroys. Any static change not yet
/// saved is replaced at that moment.
/// </summary>
public class Controller_StaticValues : MonoBehaviour {

	/// <summary>
	/// This initializer of 3 does not survive Awake. Awake replaces both this field and
	/// currentLevel with the saved unlocked count, and that count is 1 on a first run.
	/// </summary>
	public static int totalUnlocked_Level    = 3;
	public static int currentLevel           = 1;
	public static int currentSelectedLevel   = 1;
	/// <summary>
	/// Stored as an int flag under the key "sound". Awake loads it with 1 as the first-run default,
	/// and Sound_SetPrefab writes the current value back.
	/// </summary>
	public static int isSound                = 1;
	public static int CameraPoint            = 1;
	/// <summary>
	/// The name of the class on show, which Controller_BlackBar copies into its label.
	/// </summary>
	public static string className = string.Empty;

	/// <summary>
	/// The game states are byte codes 1 to 4. In this class only GAME_PLAY is tested, in Update,
	/// where it decides whether the shared clock in currentTime advances.
	/// </summary>
	public const byte GAME_PLAY				 = 1;
	public const byte GAME_PAUSE			 = 2;
	public const byte GAME_COUNTING		 	 = 3;
	public const byte GAME_FINISHED			 = 4;

	/// <summary>
	/// Starts as GAME_PLAY, so Update advances currentTime from the first frame unless other code
	/// sets a different state first.
	/// </summary>
	public static byte currentGameState	 = GAME_PLAY;
	/// <summary>
	/// CAREER_MODE is declared further down. C# allows a constant to be used before its
	/// declaration, so this initializer compiles regardless of the order.
	/// </summary>
	public static byte currentGameMode		 = CAREER_MODE;

	public static bool playerCarSound;
	public static bool RivalCarSound;
	/// <summary>
	/// In Start, isInterestialAds and isRemoveAds are set true whenever their PlayerPrefs keys
	/// exist, whatever value is stored under them. Nothing in this class sets them back to false.
	/// </summary>
	public static bool isInterestialAds;
	public static bool isRemoveAds;

	public const byte CAREER_MODE = 1;
	public const byte QUICK_RACE_MODE = 2;

	/// <summary>
	/// These seven codes run 1 to 7 independently of the RACE_* constants declared below, which
	/// also use 1 to 7. A byte holding a race type therefore means different things depending on
	/// which group it was taken from.
	/// </summary>
	public const byte ClassicRace = 1;
	public const byte EliminationRace_LapBaseRace = 2;
	public const byte EliminationRace_TimeBaseRace = 3;
	public const byte TimeChallengeRace = 4;
	public const byte CaptureCheckPointRace = 5;
	public const byte KingOfTheHillRace = 6;
	public const byte EnduranceRace = 7;

	/// <summary>
	/// Each class has two cars, and Awake sizes each per-car array of a class from these counts.
	/// The switch-based defaults fill only indexes 0 and 1, and CarPrice_*_GetValues writes those
	/// two indexes directly. So a count below 2 makes the price writes throw. A count above 2
	/// leaves the extra switch-filled and price entries at 0, while the level arrays fill every
	/// entry with 1.
	/// </summary>
	public const byte totalCars_Class_A = 2;
	public const byte totalCars_Class_B = 2;
	public const byte totalCars_Class_C = 2;
	public const byte totalCars_Class_D = 2;
	public const byte totalCars_Class_E = 2;

	public static int currentRoundLaps = 1;
	public static int currentRoundMoney = 3000;
	public static int currentRoundExp = 3;

	public static int current_TotalCheckPoint 	= 43;
	public static int currentPosition = 2;
	public static float currentTopSpeed 			= 80f;
	public static float currentTopAcc 				= 8f;
	public static int isFirst	 = 1;
	public static float distance 			= 6.59f;
	public static Transform[] allCars;

	public static byte totalCarsToLoad = 2;

	// Stars
	public static int stars_Level_1;
	/// <summary>
	/// Each stars_Level_N is loaded in Awake from the key of the same name, with 0 as the first-run
	/// default. The matching Stars_Level_N_SetPrefab saves the static field as it stands, so assign
	/// the field before calling it.
	/// </summary>
	public static int stars_Level_2;
	public static int stars_Level_3;
	public static int stars_Level_4;
	public static int stars_Level_5;
	public static int stars_Level_6;
	public static int stars_Level_7;
	public static int stars_Level_8;
	public static int stars_Level_9;
	public static int stars_Level_10;
	
	// TIME
	public static float time_Level_1;
	/// <summary>
	/// Each time_Level_N is loaded in Awake from the key of the same name, with 0 as the default.
	/// The matching Time_Level_N_SetPrefab saves currentTimeTaken, not this field. So this field
	/// only picks up a new time on the next Awake, unless other code assigns it directly.
	/// </summary>
	public static float time_Level_2;
	public static float time_Level_3;
	public static float time_Level_4;
	public static float time_Level_5;
	public static float time_Level_6;
	public static float time_Level_7;
	public static float time_Level_8;
	public static float time_Level_9;
	public static float time_Level_10;

	/// <summary>
	/// Set only by CountAllStars, as the star total divided by 105. For example, 21 stars give 0.2.
	/// </summary>
	public static float levelPlayer;

	public static bool isgoingWrong;
	public static bool isAccPress;
	public static bool isBrakePress;
	/// <summary>
	/// The initializers of currentGold_Bricks, currentMoney_Dollar and currentXP are replaced in
	/// Awake by the saved values. On a first run the defaults written are 100, 10000 and 0, so the
	/// 5000 XP shown below does not survive Awake.
	/// </summary>
	public static int currentGold_Bricks = 100;
	public static int currentMoney_Dollar = 10000;
	public static int currentXP = 5000;
	/// <summary>
	/// This is the value that every Time_Level_N_SetPrefab stores, so it has to hold the finished
	/// time before one of those methods is called.
	/// </summary>
	public static float currentTimeTaken;
	/// <summary>
	/// Grows in Update by the frame time while the state is GAME_PLAY. Nothing in this class resets
	/// it, so resetting it between races falls to other code.
	/// </summary>
	public static float currentTime;
	/// <summary>
	/// Holds the first copy that reached Start. A later copy compares itself with this reference
	/// and destroys its own GameObject.
	/// </summary>
	private static Controller_StaticValues instance;
	/// <summary>
	/// Saved as a float under "currentExperience", with default 0. It is separate from currentXP,
	/// which is saved as an int under "currentXP".
	/// </summary>
	public static float currentExperience;
	/// <summary>
	/// Saved under the key "currentMoney", with default 0. It is kept apart from
	/// currentMoney_Dollar, which has its own key and a first-run default of 10000.
	/// </summary>
	public static int currentMoney;

	public static float currentSpeed;
	
	public static int currentCar					= 1;
	public static int currentCar_QuickRace   		= 1;
	public static int switchToCar = 1;

	public static bool isBoostPressed;

	public static int boostMeter;
	

	public static float currentSteerInput;
	public static float OriginalDistance;
	public static int type;
	/// <summary>
	/// isSoundOn and isVibOn are instance bools saved through PlayerPrefsX, and each defaults to
	/// true on the first run. They are separate from the static int isSound, which is saved under
	/// "sound".
	/// </summary>
	public bool isSoundOn;
	public bool isVibOn;

	/// <summary>
	/// The RACE_* codes run 1 to 7. currentRace starts at RACE_CCP.
	/// </summary>
	public const byte RACE_CCP		= 1; 
	public const byte RACE_CR		= 2; 
	public const byte RACE_EL		= 3; 
	public const byte RACE_ET		= 4;
	public const byte RACE_ENDU		= 5;
	public const byte RACE_KOTH		= 6;
	public const byte RACE_TT		= 7;

	public static bool isCareer;

	/// <summary>
	/// The CLASS_* codes run 1 to 5, but isClassLocked uses indexes 0 to 4. CountAllStars clears
	/// index 1 at the class B threshold, so a class code is one more than its isClassLocked index.
	/// </summary>
	public static int currentClass;
	public const byte CLASS_A		= 1;
	public const byte CLASS_B		= 2;
	public const byte CLASS_C		= 3;
	public const byte CLASS_D		= 4;
	public const byte CLASS_E		= 5;

	public static int currentClass_QuickRace;
	public static int currentClass_QuickRaceFee;

	/// <summary>
	/// Sizes every gold-brick price table. Each table's fill method writes indexes 0 to 3 directly,
	/// so a smaller value throws an index error and a larger one leaves the extra slots at 0.
	/// </summary>
	public const int totalUpgradeLevel	 	= 4;

	public const float minStep_Engine = 5f;
	public const float minStep_Brake = 1f;
	public const float minStep_Acc = 1f;
	public const float minStep_Tyre = 1f;
	
	/// <summary>
	/// CountAllStars compares totalStars against these thresholds, and they rise in steps of 14.
	/// Several class B price slots and class C caps take their values from the first two constants.
	/// Changing a threshold therefore changes those numbers as well.
	/// </summary>
	public const int TrophyReq_ForClassB = 14;
	public const int TrophyReq_ForClassC = 28;
	public const int TrophyReq_ForClassD = 42;
	public const int TrophyReq_ForClassE = 56;
	
	/// <summary>
	/// Five entries, indexed 0 to 4. On a first run index 0 is false and the rest are true.
	/// CountAllStars only ever sets entries to false, so an unlocked class stays unlocked in the
	/// saved array.
	/// </summary>
	public bool[] isClassLocked;

	/// <summary>
	/// Per-car health for class A. It is saved as a float array under "healthLevel_A", and every
	/// car starts at 100.
	/// </summary>
	public float[] healthLevel_A;

	/// <summary>
	/// In each class, the level arrays and max_*Value arrays hold one entry per car and are saved
	/// under a key equal to the field name. The gold-brick price arrays are sized by
	/// totalUpgradeLevel instead of the car count. They are rebuilt from constants on every Awake
	/// and never saved.
	/// </summary>
	public int[] engineLevel_A;
	public int[] max_EngineValue_A;
	public int[] engineGoldBrickPrice_A_1;
	public int[] engineGoldBrickPrice_A_2;

	public int[] brakeLevel_A;
	public int[] max_BrakeValue_A;

	public int[] brakeGoldBrickPrice_A_1;
	public int[] brakeGoldBrickPrice_A_2;	

	public int[] accLevel_A;
	public int[] max_AccValue_A;

	public int[] accGoldBrickPrice_A_1;
	public int[] accGoldBrickPrice_A_2;

	public int[] tyreLevel_A;
	public int[] max_TyreValue_A;
	
	public int[] tyreGoldBrickPrice_A_1;
	public int[] tyreGoldBrickPrice_A_2;


	// 0 --> Unlocked;  1 --> Locked;
	public int[] isCarLocked_A;
	/// <summary>
	/// Dollar prices are rewritten from constants on every Awake and are not saved, so editing an
	/// entry at run time lasts only until the next Awake.
	/// </summary>
	public int[] carDollarPrice_A;
	


	// CLASS B

	public float[] healthLevel_B;

	/// <summary>
	/// Classes B to E repeat class A's layout field for field. Each field is saved under its own
	/// key ending in the class letter.
	/// </summary>
	public int[] engineLevel_B;
	public int[] max_EngineValue_B;

	public int[] engineGoldBrickPrice_B_1;
	public int[] engineGoldBrickPrice_B_2;

	public int[] brakeLevel_B;
	public int[] max_BrakeValue_B;

	public int[] brakeGoldBrickPrice_B_1;
	public int[] brakeGoldBrickPrice_B_2;	

	public int[] accLevel_B;
	public int[] max_AccValue_B;

	public int[] accGoldBrickPrice_B_1;
	public int[] accGoldBrickPrice_B_2;

	public int[] tyreLevel_B;
	public int[] max_TyreValue_B;
	
	public int[] tyreGoldBrickPrice_B_1;
	public int[] tyreGoldBrickPrice_B_2;


	// 0 --> Unlocked;  1 --> Locked;
	public int[] isCarLocked_B;
	public int[] carDollarPrice_B;
	

	// CLASS C
	

	public float[] healthLevel_C;

	public int[] engineLevel_C;
	public int[] max_EngineValue_C;

	public int[] engineGoldBrickPrice_C_1;
	public int[] engineGoldBrickPrice_C_2;

	public int[] brakeLevel_C;
	public int[] max_BrakeValue_C;

	public int[] brakeGoldBrickPrice_C_1;
	public int[] brakeGoldBrickPrice_C_2;

	public int[] accLevel_C;
	public int[] max_AccValue_C;

	public int[] accGoldBrickPrice_C_1;
	public int[] accGoldBrickPrice_C_2;

	public int[] tyreLevel_C;
	public int[] max_TyreValue_C;
	
	public int[] tyreGoldBrickPrice_C_1;
	public int[] tyreGoldBrickPrice_C_2;


	// 0 --> Unlocked;  1 --> Locked;
	public int[] isCarLocked_C;
	public int[] carDollarPrice_C;
	
	// CLASS D

	public float[] healthLevel_D;
	
	public int[] engineLevel_D;
	public int[] max_EngineValue_D;
	
	public int[] engineGoldBrickPrice_D_1;
	public int[] engineGoldBrickPrice_D_2;
	
	public int[] brakeLevel_D;
	public int[] max_BrakeValue_D;
	
	public int[] brakeGoldBrickPrice_D_1;
	public int[] brakeGoldBrickPrice_D_2;	
	
	public int[] accLevel_D;
	public int[] max_AccValue_D;
	
	public int[] accGoldBrickPrice_D_1;
	public int[] accGoldBrickPrice_D_2;
	
	public int[] tyreLevel_D;
	public int[] max_TyreValue_D;
	
	public int[] tyreGoldBrickPrice_D_1;
	public int[] tyreGoldBrickPrice_D_2;
	
	
	// 0 --> Unlocked;  1 --> Locked;
	public int[] isCarLocked_D;
	public int[] carDollarPrice_D;
	

	// CLASS E
	

	public float[] healthLevel_E;

	public int[] engineLevel_E;
	public int[] max_EngineValue_E;
	public int[] engineGoldBrickPrice_E_1;
	public int[] engineGoldBrickPrice_E_2;

	public int[] brakeLevel_E;
	public int[] max_BrakeValue_E;

	public int[] brakeGoldBrickPrice_E_1;
	public int[] brakeGoldBrickPrice_E_2;	

	public int[] accLevel_E;
	public int[] max_AccValue_E;

	public int[] accGoldBrickPrice_E_1;
	public int[] accGoldBrickPrice_E_2;

	public int[] tyreLevel_E;
	public int[] max_TyreValue_E;

	public int[] tyreGoldBrickPrice_E_1;
	public int[] tyreGoldBrickPrice_E_2;


	// 0 --> Unlocked;  1 --> Locked;
	public int[] isCarLocked_E;
	public int[] carDollarPrice_E;
	
	// Updated values
	public static float CurrentEngine_Value;
	public static float CurrentAcc_Value;
	public static float CurrentBrake_Value;

	public static float currentEngine_Level;
	public static float currentMaxEngineValue;

	// Race Rewards
	
	public static int pos_1_Gold;
	public static int pos_2_Gold;
	public static int pos_3_Gold;
	
	public static float Race_CCP_TimeLimit;
	public static float Race_CCP_LapLimit;
	public static float Race_CCP_SpeedRequired;
	public static float Race_CCP_Reward;

	/// <summary>
	/// The 35 star_* instance fields (five classes times seven race codes) each mirror the
	/// PlayerPrefs key of the same name. They are loaded in Awake when the keys exist and reloaded
	/// by CountAllStars.
	/// </summary>
	public int star_A_CCP;
	public int star_A_CR;
	public int star_A_EL;
	public int star_A_ET;
	public int star_A_ENDU;
	public int star_A_KOTH;
	public int star_A_TT;
	
	public int star_B_CCP;
	public int star_B_CR;
	public int star_B_EL;
	public int star_B_ET;
	public int star_B_ENDU;
	public int star_B_KOTH;
	public int star_B_TT;
	
	public int star_C_CCP;
	public int star_C_CR;
	public int star_C_EL;
	public int star_C_ET;
	public int star_C_ENDU;
	public int star_C_KOTH;
	public int star_C_TT;

	public int star_D_CCP;
	public int star_D_CR;
	public int star_D_EL;
	public int star_D_ET;
	public int star_D_ENDU;
	public int star_D_KOTH;
	public int star_D_TT;

	public int star_E_CCP;
	public int star_E_CR;
	public int star_E_EL;
	public int star_E_ET;
	public int star_E_ENDU;
	public int star_E_KOTH;
	public int star_E_TT;
	
	/// <summary>
	/// Written only by CountAllStars, as the sum of all 35 saved star values.
	/// </summary>
	public static int totalStars;

	public static float Race_CR_TimeLimit;
	public static float Race_CR_LapLimit;
	public static float Race_CR_Reward;

	public static float Race_EL_Reward;

	public static float Race_ET_Reward;

	public static float Race_ENDU_Reward;
	public static float Race_ENDU_TimeLimit;
	public static float Race_ENDU_LapLimit;
	
	public static float Race_KOTH_Reward;
	public static float Race_KOTH_TimeLimit;
	public static float Race_KOTH_LapLimit;
	
	public static float Race_TT_Reward;
	public static float Race_TT_TimeLimit;
	public static float Race_TT_LapLimit;

	public static string currentRace_ID;
	
	public int totalCars = 10;

	/// <summary>
	/// Starts at RACE_CCP, code 1. No method in this class changes it.
	/// </summary>
	public static byte currentRace			 = RACE_CCP;

	/// <summary>
	/// Loads everything in a fixed order: race stars first, then the single values, then the arrays
	/// for classes A to E. Each array is allocated before its getter runs, because on a first run
	/// the getter fills and saves that same allocation. When a saved array exists, the getter
	/// returns it instead and the allocation is dropped. The field then takes the saved array's
	/// length, not the class count.
	/// </summary>
	void Awake ()
	{
		// Stops the device screen from sleeping. It is set again on every Awake, duplicates
		// included.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// On a first run this writes 0 under all 35 star keys. On later runs it copies the saved
		// values into the star_* fields.
		SetPrefabs_RaceEventStars();
		
		
		currentMoney_Dollar = Dollar_GetPrefab ();
		currentXP = XP_GetPrefab ();
		currentGold_Bricks = Gold_GetPrefabs ();
		isSound = Sound_GetPrefab ();
		// currentLevel starts equal to the unlocked count. For example, it is 4 when four levels
		// are saved as unlocked, and 1 on a first run.
		currentLevel = totalUnlocked_Level = TotalUnlocked_GetPrefab ();
		stars_Level_1 = Stars_Level_1_GetPrefab ();
		stars_Level_2 = Stars_Level_2_GetPrefab ();
		stars_Level_3 = Stars_Level_3_GetPrefab ();
		stars_Level_4 = Stars_Level_4_GetPrefab ();
		stars_Level_5 = Stars_Level_5_GetPrefab ();
		stars_Level_6 = Stars_Level_6_GetPrefab ();
		stars_Level_7 = Stars_Level_7_GetPrefab ();
		stars_Level_8 = Stars_Level_8_GetPrefab ();
		stars_Level_9 = Stars_Level_9_GetPrefab ();
		stars_Level_10 = Stars_Level_10_GetPrefab ();
		currentExperience = CurrentExperience_GetPrefab ();
		currentMoney = CurrentMoney_GetPrefab ();
		time_Level_1 = Time_Level_1_GetPrefab();
		time_Level_2 = Time_Level_2_GetPrefab();
		time_Level_3 = Time_Level_3_GetPrefab();
		time_Level_4 = Time_Level_4_GetPrefab();
		time_Level_5 = Time_Level_5_GetPrefab();
		time_Level_6 = Time_Level_6_GetPrefab();
		time_Level_7 = Time_Level_7_GetPrefab();
		time_Level_8 = Time_Level_8_GetPrefab();
		time_Level_9 = Time_Level_9_GetPrefab();
		time_Level_10 = Time_Level_10_GetPrefab();
		isFirst = IsFirst_GetPrefab ();
		// The default branch of IsSoundOn_GetPrefab already assigns isSoundOn. This line assigns
		// the same returned value again.
		isSoundOn = IsSoundOn_GetPrefab ();
		isVibOn = IsVibOn_GetPrefab ();

		// Class A
		isClassLocked = new bool[5];
		// The five-entry array has to exist before this call. On a first run
		// IsClassLocked_GetPrefab loops over its Length and saves it, and a null field would throw
		// there. When a saved array exists, the call returns that array and the new one is
		// discarded.
		isClassLocked = IsClassLocked_GetPrefab ();
		// Every array below follows the same two steps. First it is allocated at the class's car
		// count. Then the getter either returns the saved array, which replaces the allocation, or
		// fills the allocation with defaults, saves it and returns it. Without the allocation, the
		// field of a fresh instance is null and the default loop throws on a first run.
		engineLevel_A = new int[totalCars_Class_A];
		engineLevel_A = EngineLevel_A_GetPrefab ();
		max_EngineValue_A = new int[totalCars_Class_A];
		max_EngineValue_A = MaxEngineLevel_A_GetPrefab ();
		healthLevel_A = new float[totalCars_Class_A];
		healthLevel_A = HealthLevel_A_GetPrefab ();
		// The price tables are allocated at totalUpgradeLevel and filled in place by the GetValues
		// methods. Those methods neither read nor write PlayerPrefs, so the prices always come
		// from the code.
		engineGoldBrickPrice_A_1 = new int[totalUpgradeLevel];
		EngineGoldBrickPrice_A_1_GetValues ();
		engineGoldBrickPrice_A_2 = new int[totalUpgradeLevel];
		EngineGoldBrickPrice_A_2_GetValues ();
		
		brakeLevel_A = new int[totalCars_Class_A];
		brakeLevel_A = BrakeLevel_A_GetPrefab ();
		max_BrakeValue_A = new int[totalCars_Class_A];
		max_BrakeValue_A = MaxBrakeLevel_A_GetPrefab ();
		brakeGoldBrickPrice_A_1 = new int[totalUpgradeLevel];
		BrakeGoldBrickPrice_A_1_GetValues ();
		brakeGoldBrickPrice_A_2 = new int[totalUpgradeLevel];
		BrakeGoldBrickPrice_A_2_GetValues ();
		
		accLevel_A = new int[totalCars_Class_A];
		accLevel_A = AccLevel_A_GetPrefab ();
		max_AccValue_A = new int[totalCars_Class_A];
		max_AccValue_A = MaxAccLevel_A_GetPrefab ();
		accGoldBrickPrice_A_1 = new int[totalUpgradeLevel];
		AccGoldBrickPrice_A_1_GetValues ();
		accGoldBrickPrice_A_2 = new int[totalUpgradeLevel];
		AccGoldBrickPrice_A_2_GetValues ();
		
		
		tyreLevel_A = new int[totalCars_Class_A];
		tyreLevel_A = TyreLevel_A_GetPrefab ();
		max_TyreValue_A = new int[totalCars_Class_A];
		max_TyreValue_A = MaxTyreLevel_A_GetPrefab ();
		tyreGoldBrickPrice_A_1 = new int[totalUpgradeLevel];
		TyreGoldBrickPrice_A_1_GetValues ();
		tyreGoldBrickPrice_A_2 = new int[totalUpgradeLevel];
		TyreGoldBrickPrice_A_2_GetValues ();
		
		
		// Lock flags for class A. The saved array wins when present; otherwise car 0 starts
		// unlocked and car 1 starts locked.
		isCarLocked_A = new int[totalCars_Class_A];
		isCarLocked_A = IsCarLocked_A_GetPrefab ();
		carDollarPrice_A = new int[totalCars_Class_A];
		// Writes indexes 0 and 1 of the array allocated on the line above. The allocation must
		// stay in front of this call.
		CarPrice_A_GetValues ();


		// Class B
		engineLevel_B = new int[totalCars_Class_B];
		engineLevel_B = EngineLevel_B_GetPrefab ();
		max_EngineValue_B = new int[totalCars_Class_B];
		max_EngineValue_B = MaxEngineLevel_B_GetPrefab ();
		healthLevel_B = new float[totalCars_Class_B];
		healthLevel_B = HealthLevel_B_GetPrefab ();
		engineGoldBrickPrice_B_1 = new int[totalUpgradeLevel];
		EngineGoldBrickPrice_B_1_GetValues ();
		engineGoldBrickPrice_B_2 = new int[totalUpgradeLevel];
		EngineGoldBrickPrice_B_2_GetValues ();
		
		brakeLevel_B = new int[totalCars_Class_B];
		brakeLevel_B = BrakeLevel_B_GetPrefab ();
		max_BrakeValue_B = new int[totalCars_Class_B];
		max_BrakeValue_B = MaxBrakeLevel_B_GetPrefab ();
		brakeGoldBrickPrice_B_1 = new int[totalUpgradeLevel];
		BrakeGoldBrickPrice_B_1_GetValues ();
		brakeGoldBrickPrice_B_2 = new int[totalUpgradeLevel];
		BrakeGoldBrickPrice_B_2_GetValues ();
		
		accLevel_B = new int[totalCars_Class_B];
		accLevel_B = AccLevel_B_GetPrefab ();
		max_AccValue_B = new int[totalCars_Class_B];
		max_AccValue_B = MaxAccLevel_B_GetPrefab ();
		accGoldBrickPrice_B_1 = new int[totalUpgradeLevel];
		AccGoldBrickPrice_B_1_GetValues ();
		accGoldBrickPrice_B_2 = new int[totalUpgradeLevel];
		AccGoldBrickPrice_B_2_GetValues ();
		
		
		tyreLevel_B = new int[totalCars_Class_B];
		tyreLevel_B = TyreLevel_B_GetPrefab ();
		max_TyreValue_B = new int[totalCars_Class_B];
		max_TyreValue_B = MaxTyreLevel_B_GetPrefab ();
		tyreGoldBrickPrice_B_1 = new int[totalUpgradeLevel];
		TyreGoldBrickPrice_B_1_GetValues ();
		tyreGoldBrickPrice_B_2 = new int[totalUpgradeLevel];
		TyreGoldBrickPrice_B_2_GetValues ();
		
		
		isCarLocked_B = new int[totalCars_Class_B];
		isCarLocked_B = IsCarLocked_B_GetPrefab ();
		carDollarPrice_B = new int[totalCars_Class_B];
		CarPrice_B_GetValues ();

		// Class C
		engineLevel_C = new int[totalCars_Class_C];
		engineLevel_C = EngineLevel_C_GetPrefab ();
		max_EngineValue_C = new int[totalCars_Class_C];
		max_EngineValue_C = MaxEngineLevel_C_GetPrefab ();
		healthLevel_C = new float[totalCars_Class_C];
		healthLevel_C = HealthLevel_C_GetPrefab ();
		engineGoldBrickPrice_C_1 = new int[totalUpgradeLevel];
		EngineGoldBrickPrice_C_1_GetValues ();
		engineGoldBrickPrice_C_2 = new int[totalUpgradeLevel];
		EngineGoldBrickPrice_C_2_GetValues ();
		
		brakeLevel_C = new int[totalCars_Class_C];
		brakeLevel_C = BrakeLevel_C_GetPrefab ();
		max_BrakeValue_C = new int[totalCars_Class_C];
		max_BrakeValue_C = MaxBrakeLevel_C_GetPrefab ();
		brakeGoldBrickPrice_C_1 = new int[totalUpgradeLevel];
		BrakeGoldBrickPrice_C_1_GetValues ();
		brakeGoldBrickPrice_C_2 = new int[totalUpgradeLevel];
		BrakeGoldBrickPrice_C_2_GetValues ();
		
		accLevel_C = new int[totalCars_Class_C];
		accLevel_C = AccLevel_C_GetPrefab ();
		max_AccValue_C = new int[totalCars_Class_C];
		max_AccValue_C = MaxAccLevel_C_GetPrefab ();
		accGoldBrickPrice_C_1 = new int[totalUpgradeLevel];
		AccGoldBrickPrice_C_1_GetValues ();
		accGoldBrickPrice_C_2 = new int[totalUpgradeLevel];
		AccGoldBrickPrice_C_2_GetValues ();
		
		
		tyreLevel_C = new int[totalCars_Class_C];
		tyreLevel_C = TyreLevel_C_GetPrefab ();
		max_TyreValue_C = new int[totalCars_Class_C];
		max_TyreValue_C = MaxTyreLevel_C_GetPrefab ();
		tyreGoldBrickPrice_C_1 = new int[totalUpgradeLevel];
		TyreGoldBrickPrice_C_1_GetValues ();
		tyreGoldBrickPrice_C_2 = new int[totalUpgradeLevel];
		TyreGoldBrickPrice_C_2_GetValues ();
		
		
		isCarLocked_C = new int[totalCars_Class_C];
		isCarLocked_C = IsCarLocked_C_GetPrefab ();
		carDollarPrice_C = new int[totalCars_Class_C];
		CarPrice_C_GetValues ();

		// Class D
		engineLevel_D = new int[totalCars_Class_D];
		engineLevel_D = EngineLevel_D_GetPrefab ();
		max_EngineValue_D = new int[totalCars_Class_D];
		max_EngineValue_D = MaxEngineLevel_D_GetPrefab ();
		healthLevel_D = new float[totalCars_Class_D];
		healthLevel_D = HealthLevel_D_GetPrefab ();
		engineGoldBrickPrice_D_1 = new int[totalUpgradeLevel];
		EngineGoldBrickPrice_D_1_GetValues ();
		engineGoldBrickPrice_D_2 = new int[totalUpgradeLevel];
		EngineGoldBrickPrice_D_2_GetValues ();
		
		brakeLevel_D = new int[totalCars_Class_D];
		brakeLevel_D = BrakeLevel_D_GetPrefab ();
		max_BrakeValue_D = new int[totalCars_Class_D];
		max_BrakeValue_D = MaxBrakeLevel_D_GetPrefab ();
		brakeGoldBrickPrice_D_1 = new int[totalUpgradeLevel];
		BrakeGoldBrickPrice_D_1_GetValues ();
		brakeGoldBrickPrice_D_2 = new int[totalUpgradeLevel];
		BrakeGoldBrickPrice_D_2_GetValues ();
		
		accLevel_D = new int[totalCars_Class_D];
		accLevel_D = AccLevel_D_GetPrefab ();
		max_AccValue_D = new int[totalCars_Class_D];
		max_AccValue_D = MaxAccLevel_D_GetPrefab ();
		accGoldBrickPrice_D_1 = new int[totalUpgradeLevel];
		AccGoldBrickPrice_D_1_GetValues ();
		accGoldBrickPrice_D_2 = new int[totalUpgradeLevel];
		AccGoldBrickPrice_D_2_GetValues ();
		
		
		tyreLevel_D = new int[totalCars_Class_D];
		tyreLevel_D = TyreLevel_D_GetPrefab ();
		max_TyreValue_D = new int[totalCars_Class_D];
		max_TyreValue_D = MaxTyreLevel_D_GetPrefab ();
		tyreGoldBrickPrice_D_1 = new int[totalUpgradeLevel];
		TyreGoldBrickPrice_D_1_GetValues ();
		tyreGoldBrickPrice_D_2 = new int[totalUpgradeLevel];
		TyreGoldBrickPrice_D_2_GetValues ();
		
		
		isCarLocked_D = new int[totalCars_Class_D];
		isCarLocked_D = IsCarLocked_D_GetPrefab ();
		carDollarPrice_D = new int[totalCars_Class_D];
		CarPrice_D_GetValues ();

		// Class E
		engineLevel_E = new int[totalCars_Class_E];
		engineLevel_E = EngineLevel_E_GetPrefab ();
		max_EngineValue_E = new int[totalCars_Class_E];
		max_EngineValue_E = MaxEngineLevel_E_GetPrefab ();
		healthLevel_E = new float[totalCars_Class_E];
		healthLevel_E = HealthLevel_E_GetPrefab ();
		engineGoldBrickPrice_E_1 = new int[totalUpgradeLevel];
		EngineGoldBrickPrice_E_1_GetValues ();
		engineGoldBrickPrice_E_2 = new int[totalUpgradeLevel];
		EngineGoldBrickPrice_E_2_GetValues ();
		
		brakeLevel_E = new int[totalCars_Class_E];
		brakeLevel_E = BrakeLevel_E_GetPrefab ();
		max_BrakeValue_E = new int[totalCars_Class_E];
		max_BrakeValue_E = MaxBrakeLevel_E_GetPrefab ();
		brakeGoldBrickPrice_E_1 = new int[totalUpgradeLevel];
		BrakeGoldBrickPrice_E_1_GetValues ();
		brakeGoldBrickPrice_E_2 = new int[totalUpgradeLevel];
		BrakeGoldBrickPrice_E_2_GetValues ();
		
		accLevel_E = new int[totalCars_Class_E];
		accLevel_E = AccLevel_E_GetPrefab ();
		max_AccValue_E = new int[totalCars_Class_E];
		max_AccValue_E = MaxAccLevel_E_GetPrefab ();
		accGoldBrickPrice_E_1 = new int[totalUpgradeLevel];
		AccGoldBrickPrice_E_1_GetValues ();
		accGoldBrickPrice_E_2 = new int[totalUpgradeLevel];
		AccGoldBrickPrice_E_2_GetValues ();
		
		
		tyreLevel_E = new int[totalCars_Class_E];
		tyreLevel_E = TyreLevel_E_GetPrefab ();
		max_TyreValue_E = new int[totalCars_Class_E];
		max_TyreValue_E = MaxTyreLevel_E_GetPrefab ();
		tyreGoldBrickPrice_E_1 = new int[totalUpgradeLevel];
		TyreGoldBrickPrice_E_1_GetValues ();
		tyreGoldBrickPrice_E_2 = new int[totalUpgradeLevel];
		TyreGoldBrickPrice_E_2_GetValues ();
		
		
		isCarLocked_E = new int[totalCars_Class_E];
		isCarLocked_E = IsCarLocked_E_GetPrefab ();
		carDollarPrice_E = new int[totalCars_Class_E];
		CarPrice_E_GetValues ();
		
	}

	/// <summary>
	/// Whether "star_A_CCP" exists decides the branch for all 35 keys. On a first run, zeros are
	/// written and the fields keep their default of 0, so fields and saved values agree either way.
	/// If star_A_CCP exists but some other key does not, PlayerPrefs.GetInt returns 0 for the
	/// missing key.
	/// </summary>
	void SetPrefabs_RaceEventStars ()
	{
		if(!PlayerPrefs.HasKey("star_A_CCP"))
		{
			PlayerPrefs.SetInt("star_A_CCP",  0);
			PlayerPrefs.SetInt("star_A_CR",  0);
			PlayerPrefs.SetInt("star_A_EL",  0);
			PlayerPrefs.SetInt("star_A_ET",  0);
			PlayerPrefs.SetInt("star_A_ENDU",  0);
			PlayerPrefs.SetInt("star_A_KOTH",  0);
			PlayerPrefs.SetInt("star_A_TT",  0);
			
			PlayerPrefs.SetInt("star_B_CCP",  0);
			PlayerPrefs.SetInt("star_B_CR",  0);
			PlayerPrefs.SetInt("star_B_EL",  0);
			PlayerPrefs.SetInt("star_B_ET",  0);
			PlayerPrefs.SetInt("star_B_ENDU",  0);
			PlayerPrefs.SetInt("star_B_KOTH",  0);
			PlayerPrefs.SetInt("star_B_TT",  0);
			
			PlayerPrefs.SetInt("star_C_CCP",  0);
			PlayerPrefs.SetInt("star_C_CR",  0);
			PlayerPrefs.SetInt("star_C_EL",  0);
			PlayerPrefs.SetInt("star_C_ET",  0);
			PlayerPrefs.SetInt("star_C_ENDU",  0);
			PlayerPrefs.SetInt("star_C_KOTH",  0);
			PlayerPrefs.SetInt("star_C_TT",  0);
			
			PlayerPrefs.SetInt("star_D_CCP",  0);
			PlayerPrefs.SetInt("star_D_CR",  0);
			PlayerPrefs.SetInt("star_D_EL",  0);
			PlayerPrefs.SetInt("star_D_ET",  0);
			PlayerPrefs.SetInt("star_D_ENDU",  0);
			PlayerPrefs.SetInt("star_D_KOTH",  0);
			PlayerPrefs.SetInt("star_D_TT",  0);
			
			PlayerPrefs.SetInt("star_E_CCP",  0);
			PlayerPrefs.SetInt("star_E_CR",  0);
			PlayerPrefs.SetInt("star_E_EL",  0);
			PlayerPrefs.SetInt("star_E_ET",  0);
			PlayerPrefs.SetInt("star_E_ENDU",  0);
			PlayerPrefs.SetInt("star_E_KOTH",  0);
			PlayerPrefs.SetInt("star_E_TT",  0);
		}
		else
		{
			star_A_CCP = PlayerPrefs.GetInt("star_A_CCP");
			star_A_CR = PlayerPrefs.GetInt("star_A_CR");
			star_A_EL = PlayerPrefs.GetInt("star_A_EL");
			star_A_ET = PlayerPrefs.GetInt("star_A_ET");
			star_A_ENDU = PlayerPrefs.GetInt("star_A_ENDU");
			star_A_KOTH = PlayerPrefs.GetInt("star_A_KOTH");
			star_A_TT = PlayerPrefs.GetInt("star_A_TT");
			
			star_B_CCP = PlayerPrefs.GetInt("star_B_CCP");
			star_B_CR = PlayerPrefs.GetInt("star_B_CR");
			star_B_EL = PlayerPrefs.GetInt("star_B_EL");
			star_B_ET = PlayerPrefs.GetInt("star_B_ET");
			star_B_ENDU = PlayerPrefs.GetInt("star_B_ENDU");
			star_B_KOTH = PlayerPrefs.GetInt("star_B_KOTH");
			star_B_TT = PlayerPrefs.GetInt("star_B_TT");
			
			star_C_CCP = PlayerPrefs.GetInt("star_C_CCP");
			star_C_CR = PlayerPrefs.GetInt("star_C_CR");
			star_C_EL = PlayerPrefs.GetInt("star_C_EL");
			star_C_ET = PlayerPrefs.GetInt("star_C_ET");
			star_C_ENDU = PlayerPrefs.GetInt("star_C_ENDU");
			star_C_KOTH = PlayerPrefs.GetInt("star_C_KOTH");
			star_C_TT = PlayerPrefs.GetInt("star_C_TT");
			
			star_D_CCP = PlayerPrefs.GetInt("star_D_CCP");
			star_D_CR = PlayerPrefs.GetInt("star_D_CR");
			star_D_EL = PlayerPrefs.GetInt("star_D_EL");
			star_D_ET = PlayerPrefs.GetInt("star_D_ET");
			star_D_ENDU = PlayerPrefs.GetInt("star_D_ENDU");
			star_D_KOTH = PlayerPrefs.GetInt("star_D_KOTH");
			star_D_TT = PlayerPrefs.GetInt("star_D_TT");
						   
			star_E_CCP = PlayerPrefs.GetInt("star_E_CCP");
			star_E_CR = PlayerPrefs.GetInt("star_E_CR");
			star_E_EL = PlayerPrefs.GetInt("star_E_EL");
			star_E_ET = PlayerPrefs.GetInt("star_E_ET");
			star_E_ENDU = PlayerPrefs.GetInt("star_E_ENDU");
			star_E_KOTH = PlayerPrefs.GetInt("star_E_KOTH");
			star_E_TT = PlayerPrefs.GetInt("star_E_TT");
		}
	}


	/// <summary>
	/// On a first run, writes 10000 before returning it, so the next launch takes the HasKey branch
	/// and reads the saved amount.
	/// </summary>
	int Dollar_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("currentMoney_Dollar"))
		{
			return PlayerPrefs.GetInt("currentMoney_Dollar");
		}
		else 
		{
			PlayerPrefs.SetInt("currentMoney_Dollar", 10000);
			return 10000;
		}
	}

	/// <summary>
	/// The first-run default is 0. This is why the field initializer of 5000 never reaches a new
	/// player once Awake has run.
	/// </summary>
	int XP_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("currentXP"))
		{
			return PlayerPrefs.GetInt("currentXP");
		}
		else 
		{
			PlayerPrefs.SetInt("currentXP", 0);
			return 0;
		}
	}

	/// <summary>
	/// The first-run default is 100 gold bricks. It is written immediately so the value persists
	/// even if nothing else saves it.
	/// </summary>
	int Gold_GetPrefabs ()
	{
		if(PlayerPrefs.HasKey("currentGold_Bricks"))
		{
			return PlayerPrefs.GetInt("currentGold_Bricks");
		}
		else
		{
			PlayerPrefs.SetInt("currentGold_Bricks", 100);
			return 100;
		}
	}

	/// <summary>
	/// Existence is tested with PlayerPrefs.HasKey and the value is read through
	/// PlayerPrefsX.GetBool. On a first run the method sets isSoundOn to true, saves it and returns
	/// it.
	/// </summary>
	bool IsSoundOn_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("isSoundOn"))
		{
			return PlayerPrefsX.GetBool("isSoundOn");
		}
		else 
		{
			isSoundOn = true;
			PlayerPrefsX.SetBool("isSoundOn", isSoundOn);
			return isSoundOn;
		}
	}
	
	/// <summary>
	/// Same steps as IsSoundOn_GetPrefab under the key "isVibOn", with true as the first-run
	/// default.
	/// </summary>
	bool IsVibOn_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("isVibOn"))
		{
			return PlayerPrefsX.GetBool("isVibOn");
		}
		else 
		{
			isVibOn = true;
			PlayerPrefsX.SetBool("isVibOn", isVibOn);
			return isVibOn;
		}
	}



	/// <summary>
	/// On a first run, this builds the default from the array Awake allocated: index 0 unlocked and
	/// every other index locked. With five entries that gives false, true, true, true, true. The
	/// array is saved before it is returned.
	/// </summary>
	bool[] IsClassLocked_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("isClassLocked"))
		{
			return PlayerPrefsX.GetBoolArray("isClassLocked");
		}
		else 
		{
			for (int i = 0; i < isClassLocked.Length; i++) 
			{
				if(i == 0)
					isClassLocked[i] = false;
				else 
					isClassLocked[i] = true;
			}
			PlayerPrefsX.SetBoolArray("isClassLocked", isClassLocked);
			return isClassLocked;
		}
	}




	/// <summary>
	/// The saved array wins when present. Otherwise every car in the allocated array starts at
	/// level 1, whatever the array's length.
	/// </summary>
	int[] EngineLevel_A_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("engineLevel_A"))
		{
			return PlayerPrefsX.GetIntArray("engineLevel_A");
		}
		else 
		{
			for (int i = 0; i < engineLevel_A.Length; i++) 
			{
				engineLevel_A [i] = 1;
			}
			PlayerPrefsX.SetIntArray("engineLevel_A", engineLevel_A);
			return engineLevel_A;
		}
	}

	/// <summary>
	/// Saves engineLevel_A and then logs the engine, brake and acceleration levels for each index.
	/// It reads brakeLevel_A[i] and accLevel_A[i] for each i of engineLevel_A, so those arrays need
	/// at least as many entries, or the log throws after the save has already happened.
	/// </summary>
	public void EngineLevel_A_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("engineLevel_A", engineLevel_A);
		int i = 0;
		foreach (int items in engineLevel_A) 
		{
			Debug.Log (engineLevel_A[i] + "   " + brakeLevel_A[i] + "   " + accLevel_A[i] );
			i++;
		}
	}





	/// <summary>
	/// On a first run, car 0 gets a cap of 120 and car 1 a cap of 140. Only indexes 0 and 1 have
	/// cases, so any further entry stays 0. Engine caps rise by 20 per car and per class, from 120
	/// up to 300 in class E.
	/// </summary>
	int[] MaxEngineLevel_A_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_EngineValue_A"))
		{
			return PlayerPrefsX.GetIntArray("max_EngineValue_A");
		}
		else 
		{
			for (int i = 0; i < max_EngineValue_A.Length; i++) 
			{
				switch (i) 
				{
					case 0: max_EngineValue_A [i] = 120; break;
					case 1: max_EngineValue_A [i] = 140; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_EngineValue_A", max_EngineValue_A);
			return max_EngineValue_A;
		}
	}





	/// <summary>
	/// Both branches of the if write 100, so every car starts at 100 health whatever its index.
	/// </summary>
	float[] HealthLevel_A_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("healthLevel_A"))
		{
			return PlayerPrefsX.GetFloatArray("healthLevel_A");
		}
		else 
		{
			for (int i = 0; i < healthLevel_A.Length; i++) 
			{
				if(i == 0)
					healthLevel_A[i] = 100;
				else 
					healthLevel_A[i] = 100;
			}
			PlayerPrefsX.SetFloatArray("healthLevel_A", healthLevel_A);
			return healthLevel_A;
		}
	}

	/// <summary>
	/// Saves the whole array. Change the healthLevel_A entries first, because this reads the field
	/// as it stands.
	/// </summary>
	public void HealthLevel_A_SetPrefab ()
	{
		PlayerPrefsX.SetFloatArray("healthLevel_A", healthLevel_A);
	}


	/// <summary>
	/// Fills all four slots of the first class A table in place: 0, 5, 7, 12. Slot 0 is 0 in every
	/// price table of every class. The array must have at least totalUpgradeLevel entries, which
	/// Awake provides.
	/// </summary>
	void EngineGoldBrickPrice_A_1_GetValues ()
	{
		engineGoldBrickPrice_A_1 [0] = 0;
		engineGoldBrickPrice_A_1 [1] = 5;
		engineGoldBrickPrice_A_1 [2] = 7;
		engineGoldBrickPrice_A_1 [3] = 12;
	}

	/// <summary>
	/// The second class A table is 0, 7, 11, 18. Each nonzero slot is higher than the same slot in
	/// the first table, for example 18 against 12 in slot 3.
	/// </summary>
	void EngineGoldBrickPrice_A_2_GetValues ()
	{
		engineGoldBrickPrice_A_2 [0] = 0;
		engineGoldBrickPrice_A_2 [1] = 7;
		engineGoldBrickPrice_A_2 [2] = 11;
		engineGoldBrickPrice_A_2 [3] = 18;
	}





	/// <summary>
	/// Same steps as EngineLevel_A_GetPrefab under "brakeLevel_A". Every car starts at level 1.
	/// </summary>
	int[] BrakeLevel_A_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("brakeLevel_A"))
		{
			return PlayerPrefsX.GetIntArray("brakeLevel_A");
		}
		else 
		{
			for (int i = 0; i < brakeLevel_A.Length; i++) 
			{
				brakeLevel_A [i] = 1;
			}
			PlayerPrefsX.SetIntArray("brakeLevel_A", brakeLevel_A);
			return brakeLevel_A;
		}
	}


	/// <summary>
	/// Saves brakeLevel_A as it stands. It reads no other array, unlike EngineLevel_A_SetPrefab.
	/// </summary>
	public void BrakeLevel_A_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("brakeLevel_A", brakeLevel_A);
	}




	/// <summary>
	/// The first-run brake caps are 10 and 20. Brake caps rise by 10 per car and per class,
	/// reaching 90 and 100 in class E.
	/// </summary>
	int[] MaxBrakeLevel_A_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_BrakeValue_A"))
		{
			return PlayerPrefsX.GetIntArray("max_BrakeValue_A");
		}
		else 
		{
			for (int i = 0; i < max_BrakeValue_A.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_BrakeValue_A [i] = 10; break;
				case 1: max_BrakeValue_A [i] = 20; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_BrakeValue_A", max_BrakeValue_A);
			return max_BrakeValue_A;
		}
	}
	/// <summary>
	/// Class A brake prices repeat the class A engine prices exactly: 0, 5, 7, 12 here and 0, 7,
	/// 11, 18 in the second table.
	/// </summary>
	void BrakeGoldBrickPrice_A_1_GetValues ()
	{
		brakeGoldBrickPrice_A_1 [0] = 0;
		brakeGoldBrickPrice_A_1 [1] = 5;
		brakeGoldBrickPrice_A_1 [2] = 7;
		brakeGoldBrickPrice_A_1 [3] = 12;
	}
	
	void BrakeGoldBrickPrice_A_2_GetValues ()
	{
		brakeGoldBrickPrice_A_2 [0] = 0;
		brakeGoldBrickPrice_A_2 [1] = 7;
		brakeGoldBrickPrice_A_2 [2] = 11;
		brakeGoldBrickPrice_A_2 [3] = 18;
	}





	/// <summary>
	/// Same steps as the engine levels under "accLevel_A". Every car starts at 1.
	/// </summary>
	int[] AccLevel_A_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("accLevel_A"))
		{
			return PlayerPrefsX.GetIntArray("accLevel_A");
		}
		else 
		{
			for (int i = 0; i < accLevel_A.Length; i++) 
			{
				accLevel_A [i] = 1;
			}
			PlayerPrefsX.SetIntArray("accLevel_A", accLevel_A);
			return accLevel_A;
		}
	}


	/// <summary>
	/// Saves accLevel_A as it stands.
	/// </summary>
	public void AccLevel_A_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("accLevel_A", accLevel_A);
	}




	/// <summary>
	/// The first-run acceleration caps are 10 and 11. From class B onward the two cars of a class
	/// differ by 1.
	/// </summary>
	int[] MaxAccLevel_A_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_AccValue_A"))
		{
			return PlayerPrefsX.GetIntArray("max_AccValue_A");
		}
		else 
		{
			for (int i = 0; i < max_AccValue_A.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_AccValue_A [i] = 10; break;
				case 1: max_AccValue_A [i] = 11; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_AccValue_A", max_AccValue_A);
			return max_AccValue_A;
		}
	}
	/// <summary>
	/// Class A acceleration prices repeat the engine prices, 0, 5, 7, 12, filled in place.
	/// </summary>
	void AccGoldBrickPrice_A_1_GetValues ()
	{
		accGoldBrickPrice_A_1 [0] = 0;
		accGoldBrickPrice_A_1 [1] = 5;
		accGoldBrickPrice_A_1 [2] = 7;
		accGoldBrickPrice_A_1 [3] = 12;
	}
	
	void AccGoldBrickPrice_A_2_GetValues ()
	{
		accGoldBrickPrice_A_2 [0] = 0;
		accGoldBrickPrice_A_2 [1] = 7;
		accGoldBrickPrice_A_2 [2] = 11;
		accGoldBrickPrice_A_2 [3] = 18;
	}


	/// <summary>
	/// Same steps under "tyreLevel_A". Every car starts at 1.
	/// </summary>
	int[] TyreLevel_A_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("tyreLevel_A"))
		{
			return PlayerPrefsX.GetIntArray("tyreLevel_A");
		}
		else 
		{
			for (int i = 0; i < tyreLevel_A.Length; i++) 
			{
				tyreLevel_A [i] = 1;
			}
			PlayerPrefsX.SetIntArray("tyreLevel_A", tyreLevel_A);
			return tyreLevel_A;
		}
	}


	/// <summary>
	/// Saves tyreLevel_A as it stands.
	/// </summary>
	public void TyreLevel_A_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("tyreLevel_A", tyreLevel_A);
	}



	/// <summary>
	/// The first-run tyre caps are 10 and 11, the same as the acceleration caps of class A.
	/// </summary>
	int[] MaxTyreLevel_A_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_TyreValue_A"))
		{
			return PlayerPrefsX.GetIntArray("max_TyreValue_A");
		}
		else 
		{
			for (int i = 0; i < max_TyreValue_A.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_TyreValue_A [i] = 10; break;
				case 1: max_TyreValue_A [i] = 11; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_TyreValue_A", max_TyreValue_A);
			return max_TyreValue_A;
		}
	}


	/// <summary>
	/// Class A tyre prices repeat the engine prices, 0, 5, 7, 12.
	/// </summary>
	void TyreGoldBrickPrice_A_1_GetValues ()
	{
		tyreGoldBrickPrice_A_1 [0] = 0;
		tyreGoldBrickPrice_A_1 [1] = 5;
		tyreGoldBrickPrice_A_1 [2] = 7;
		tyreGoldBrickPrice_A_1 [3] = 12;
	}

	void TyreGoldBrickPrice_A_2_GetValues ()
	{
		tyreGoldBrickPrice_A_2 [0] = 0;
		tyreGoldBrickPrice_A_2 [1] = 7;
		tyreGoldBrickPrice_A_2 [2] = 11;
		tyreGoldBrickPrice_A_2 [3] = 18;
	}



	/// <summary>
	/// On a first run, car 0 gets 0 (unlocked) and car 1 gets 1 (locked), using the meaning in the
	/// field comment. The saved array wins when present.
	/// </summary>
	int[] IsCarLocked_A_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("isCarLocked_A"))
		{
			return PlayerPrefsX.GetIntArray("isCarLocked_A");
		}
		else 
		{
			for (int i = 0; i < isCarLocked_A.Length; i++) 
			{
				switch (i) 
				{
				case 0: isCarLocked_A [i] = 0; break;
				case 1: isCarLocked_A [i] = 1; break;
				}
			}
			PlayerPrefsX.SetIntArray("isCarLocked_A", isCarLocked_A);
			return isCarLocked_A;
		}
	}
	/// <summary>
	/// Saves isCarLocked_A. Lock changes made to the array are lost at the next Awake unless this
	/// runs.
	/// </summary>
	public void IsCarLocked_A_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("isCarLocked_A", isCarLocked_A);
	}

	/// <summary>
	/// The class A dollar prices are 10000 and 13000. They are rewritten on every Awake and never
	/// saved.
	/// </summary>
	void CarPrice_A_GetValues ()
	{
		carDollarPrice_A [0] = 10000;
		carDollarPrice_A [1] = 13000;
	}



	/// <summary>
	/// Same steps as class A under "engineLevel_B". Every car starts at 1.
	/// </summary>
	int[] EngineLevel_B_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("engineLevel_B"))
		{
			return PlayerPrefsX.GetIntArray("engineLevel_B");
		}
		else 
		{
			for (int i = 0; i < engineLevel_B.Length; i++) 
			{
				engineLevel_B [i] = 1;
			}
			PlayerPrefsX.SetIntArray("engineLevel_B", engineLevel_B);
			return engineLevel_B;
		}
	}

	/// <summary>
	/// Saves engineLevel_B. Unlike the class A and C versions it logs nothing, so it places no
	/// length requirement on the brake and acceleration arrays.
	/// </summary>
	public void EngineLevel_B_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("engineLevel_B", engineLevel_B);
		int i = 0;
		foreach (int items in engineLevel_B) 
		{
			i++;
		}
	}
	
	
	/// <summary>
	/// The first-run engine caps for class B are 160 and 180.
	/// </summary>
	int[] MaxEngineLevel_B_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_EngineValue_B"))
		{
			return PlayerPrefsX.GetIntArray("max_EngineValue_B");
		}
		else 
		{
			for (int i = 0; i < max_EngineValue_B.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_EngineValue_B [i] = 160; break;
				case 1: max_EngineValue_B [i] = 180; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_EngineValue_B", max_EngineValue_B);
			return max_EngineValue_B;
		}
	}
	
	
	/// <summary>
	/// Both branches write 100, so every class B car starts at full health.
	/// </summary>
	float[] HealthLevel_B_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("healthLevel_B"))
		{
			return PlayerPrefsX.GetFloatArray("healthLevel_B");
		}
		else 
		{
			for (int i = 0; i < healthLevel_B.Length; i++) 
			{
				if(i == 0)
					healthLevel_B[i] = 100;
				else 
					healthLevel_B[i] = 100;
			}
			PlayerPrefsX.SetFloatArray("healthLevel_B", healthLevel_B);
			return healthLevel_B;
		}
	}
	
	/// <summary>
	/// Saves healthLevel_B as it stands.
	/// </summary>
	public void HealthLevel_B_SetPrefab ()
	{
		PlayerPrefsX.SetFloatArray("healthLevel_B", healthLevel_B);
	}
	
	
	/// <summary>
	/// For class B, slot 3 takes the value of TrophyReq_ForClassC, which is 28. Raising that
	/// threshold raises this price with it.
	/// </summary>
	void EngineGoldBrickPrice_B_1_GetValues ()
	{
		engineGoldBrickPrice_B_1 [0] = 0;
		engineGoldBrickPrice_B_1 [1] = 11;
		engineGoldBrickPrice_B_1 [2] = 17;
		engineGoldBrickPrice_B_1 [3] = TrophyReq_ForClassC;
	}
	
	/// <summary>
	/// Slot 1 here takes the value of TrophyReq_ForClassB, which is 14, so it follows that
	/// constant.
	/// </summary>
	void EngineGoldBrickPrice_B_2_GetValues ()
	{
		engineGoldBrickPrice_B_2 [0] = 0;
		engineGoldBrickPrice_B_2 [1] = TrophyReq_ForClassB;
		engineGoldBrickPrice_B_2 [2] = 22;
		engineGoldBrickPrice_B_2 [3] = 37;
	}
	
	
	
	
	
	/// <summary>
	/// Same steps under "brakeLevel_B". Every car starts at 1.
	/// </summary>
	int[] BrakeLevel_B_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("brakeLevel_B"))
		{
			return PlayerPrefsX.GetIntArray("brakeLevel_B");
		}
		else 
		{
			for (int i = 0; i < brakeLevel_B.Length; i++) 
			{
				brakeLevel_B [i] = 1;
			}
			PlayerPrefsX.SetIntArray("brakeLevel_B", brakeLevel_B);
			return brakeLevel_B;
		}
	}
	
	
	/// <summary>
	/// Saves brakeLevel_B as it stands.
	/// </summary>
	public void BrakeLevel_B_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("brakeLevel_B", brakeLevel_B);
	}
	
	
	
	
	/// <summary>
	/// The first-run brake caps for class B are 30 and 40.
	/// </summary>
	int[] MaxBrakeLevel_B_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_BrakeValue_B"))
		{
			return PlayerPrefsX.GetIntArray("max_BrakeValue_B");
		}
		else 
		{
			for (int i = 0; i < max_BrakeValue_B.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_BrakeValue_B [i] = 30; break;
				case 1: max_BrakeValue_B [i] = 40; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_BrakeValue_B", max_BrakeValue_B);
			return max_BrakeValue_B;
		}
	}
	/// <summary>
	/// Same layout as the engine tables. Slot 3 follows TrophyReq_ForClassC, which is 28.
	/// </summary>
	void BrakeGoldBrickPrice_B_1_GetValues ()
	{
		brakeGoldBrickPrice_B_1 [0] = 0;
		brakeGoldBrickPrice_B_1 [1] = 11;
		brakeGoldBrickPrice_B_1 [2] = 17;
		brakeGoldBrickPrice_B_1 [3] = TrophyReq_ForClassC;
	}
	
	/// <summary>
	/// Slot 1 follows TrophyReq_ForClassB, which is 14.
	/// </summary>
	void BrakeGoldBrickPrice_B_2_GetValues ()
	{
		brakeGoldBrickPrice_B_2 [0] = 0;
		brakeGoldBrickPrice_B_2 [1] = TrophyReq_ForClassB;
		brakeGoldBrickPrice_B_2 [2] = 22;
		brakeGoldBrickPrice_B_2 [3] = 37;
	}
	
	
	
	
	
	/// <summary>
	/// Same steps under "accLevel_B". Every car starts at 1.
	/// </summary>
	int[] AccLevel_B_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("accLevel_B"))
		{
			return PlayerPrefsX.GetIntArray("accLevel_B");
		}
		else 
		{
			for (int i = 0; i < accLevel_B.Length; i++) 
			{
				accLevel_B [i] = 1;
			}
			PlayerPrefsX.SetIntArray("accLevel_B", accLevel_B);
			return accLevel_B;
		}
	}
	
	
	/// <summary>
	/// Saves accLevel_B as it stands.
	/// </summary>
	public void AccLevel_B_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("accLevel_B", accLevel_B);
	}
	
	
	
	
	/// <summary>
	/// The first-run acceleration caps for class B are 12 and 13.
	/// </summary>
	int[] MaxAccLevel_B_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_AccValue_B"))
		{
			return PlayerPrefsX.GetIntArray("max_AccValue_B");
		}
		else 
		{
			for (int i = 0; i < max_AccValue_B.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_AccValue_B [i] = 12; break;
				case 1: max_AccValue_B [i] = 13; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_AccValue_B", max_AccValue_B);
			return max_AccValue_B;
		}
	}
	/// <summary>
	/// Slot 3 follows TrophyReq_ForClassC, which is 28.
	/// </summary>
	void AccGoldBrickPrice_B_1_GetValues ()
	{
		accGoldBrickPrice_B_1 [0] = 0;
		accGoldBrickPrice_B_1 [1] = 11;
		accGoldBrickPrice_B_1 [2] = 17;
		accGoldBrickPrice_B_1 [3] = TrophyReq_ForClassC;
	}
	
	/// <summary>
	/// Slot 1 follows TrophyReq_ForClassB, which is 14.
	/// </summary>
	void AccGoldBrickPrice_B_2_GetValues ()
	{
		accGoldBrickPrice_B_2 [0] = 0;
		accGoldBrickPrice_B_2 [1] = TrophyReq_ForClassB;
		accGoldBrickPrice_B_2 [2] = 22;
		accGoldBrickPrice_B_2 [3] = 37;
	}
	
	
	/// <summary>
	/// Same steps under "tyreLevel_B". Every car starts at 1.
	/// </summary>
	int[] TyreLevel_B_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("tyreLevel_B"))
		{
			return PlayerPrefsX.GetIntArray("tyreLevel_B");
		}
		else 
		{
			for (int i = 0; i < tyreLevel_B.Length; i++) 
			{
				tyreLevel_B [i] = 1;
			}
			PlayerPrefsX.SetIntArray("tyreLevel_B", tyreLevel_B);
			return tyreLevel_B;
		}
	}
	
	
	/// <summary>
	/// Saves tyreLevel_B as it stands.
	/// </summary>
	public void TyreLevel_B_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("tyreLevel_B", tyreLevel_B);
	}
	
	
	
	/// <summary>
	/// The first-run tyre caps for class B are 12 and 13, matching its acceleration caps.
	/// </summary>
	int[] MaxTyreLevel_B_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_TyreValue_B"))
		{
			return PlayerPrefsX.GetIntArray("max_TyreValue_B");
		}
		else 
		{
			for (int i = 0; i < max_TyreValue_B.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_TyreValue_B [i] = 12; break;
				case 1: max_TyreValue_B [i] = 13; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_TyreValue_B", max_TyreValue_B);
			return max_TyreValue_B;
		}
	}
	
	
	/// <summary>
	/// Slot 3 follows TrophyReq_ForClassC, which is 28.
	/// </summary>
	void TyreGoldBrickPrice_B_1_GetValues ()
	{
		tyreGoldBrickPrice_B_1 [0] = 0;
		tyreGoldBrickPrice_B_1 [1] = 11;
		tyreGoldBrickPrice_B_1 [2] = 17;
		tyreGoldBrickPrice_B_1 [3] = TrophyReq_ForClassC;
	}
	
	/// <summary>
	/// Slot 1 follows TrophyReq_ForClassB, which is 14.
	/// </summary>
	void TyreGoldBrickPrice_B_2_GetValues ()
	{
		tyreGoldBrickPrice_B_2 [0] = 0;
		tyreGoldBrickPrice_B_2 [1] = TrophyReq_ForClassB;
		tyreGoldBrickPrice_B_2 [2] = 22;
		tyreGoldBrickPrice_B_2 [3] = 37;
	}
	
	
	
	/// <summary>
	/// Both class B cars start locked. The same holds for classes C, D and E, so class A car 0 is
	/// the only car unlocked by default.
	/// </summary>
	int[] IsCarLocked_B_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("isCarLocked_B"))
		{
			return PlayerPrefsX.GetIntArray("isCarLocked_B");
		}
		else 
		{
			for (int i = 0; i < isCarLocked_B.Length; i++) 
			{
				switch (i) 
				{
				case 0: isCarLocked_B [i] = 1; break;
				case 1: isCarLocked_B [i] = 1; break;
				}
			}
			PlayerPrefsX.SetIntArray("isCarLocked_B", isCarLocked_B);
			return isCarLocked_B;
		}
	}
	/// <summary>
	/// Saves isCarLocked_B as it stands.
	/// </summary>
	public void IsCarLocked_B_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("isCarLocked_B", isCarLocked_B);
	}
	
	/// <summary>
	/// The class B dollar prices are 23000 and 29900, rewritten on every Awake.
	/// </summary>
	void CarPrice_B_GetValues ()
	{
		carDollarPrice_B [0] = 23000;
		carDollarPrice_B [1] = 29900;
	}




	/// <summary>
	/// Same steps under "engineLevel_C". Every car starts at 1.
	/// </summary>
	int[] EngineLevel_C_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("engineLevel_C"))
		{
			return PlayerPrefsX.GetIntArray("engineLevel_C");
		}
		else 
		{
			for (int i = 0; i < engineLevel_C.Length; i++) 
			{
				engineLevel_C [i] = 1;
			}
			PlayerPrefsX.SetIntArray("engineLevel_C", engineLevel_C);
			return engineLevel_C;
		}
	}
	
	/// <summary>
	/// Saves and then logs like the class A version. brakeLevel_C and accLevel_C must have at least
	/// as many entries as engineLevel_C, or the log line throws after the save.
	/// </summary>
	public void EngineLevel_C_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("engineLevel_C", engineLevel_C);
		int i = 0;
		foreach (int items in engineLevel_C) 
		{
			Debug.Log (engineLevel_C[i] + "   " + brakeLevel_C[i] + "   " + accLevel_C[i] );
			i++;
		}
	}
	
	
	/// <summary>
	/// The first-run engine caps for class C are 200 and 220.
	/// </summary>
	int[] MaxEngineLevel_C_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_EngineValue_C"))
		{
			return PlayerPrefsX.GetIntArray("max_EngineValue_C");
		}
		else 
		{
			for (int i = 0; i < max_EngineValue_C.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_EngineValue_C [i] = 200; break;
				case 1: max_EngineValue_C [i] = 220; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_EngineValue_C", max_EngineValue_C);
			return max_EngineValue_C;
		}
	}
	
	
	/// <summary>
	/// Both branches write 100, so every class C car starts at 100.
	/// </summary>
	float[] HealthLevel_C_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("healthLevel_C"))
		{
			return PlayerPrefsX.GetFloatArray("healthLevel_C");
		}
		else 
		{
			for (int i = 0; i < healthLevel_C.Length; i++) 
			{
				if(i == 0)
					healthLevel_C[i] = 100;
				else 
					healthLevel_C[i] = 100;
			}
			PlayerPrefsX.SetFloatArray("healthLevel_C", healthLevel_C);
			return healthLevel_C;
		}
	}
	
	/// <summary>
	/// Saves healthLevel_C as it stands.
	/// </summary>
	public void HealthLevel_C_SetPrefab ()
	{
		PlayerPrefsX.SetFloatArray("healthLevel_C", healthLevel_C);
	}
	
	
	/// <summary>
	/// The first class C table is 0, 26, 39, 66. The brake, acceleration and tyre tables of class C
	/// use the same numbers.
	/// </summary>
	void EngineGoldBrickPrice_C_1_GetValues ()
	{
		engineGoldBrickPrice_C_1 [0] = 0;
		engineGoldBrickPrice_C_1 [1] = 26;
		engineGoldBrickPrice_C_1 [2] = 39;
		engineGoldBrickPrice_C_1 [3] = 66;
	}
	
	/// <summary>
	/// The second class C table is 0, 34, 51, 86, repeated by the other three upgrade kinds of
	/// class C.
	/// </summary>
	void EngineGoldBrickPrice_C_2_GetValues ()
	{
		engineGoldBrickPrice_C_2 [0] = 0;
		engineGoldBrickPrice_C_2 [1] = 34;
		engineGoldBrickPrice_C_2 [2] = 51;
		engineGoldBrickPrice_C_2 [3] = 86;
	}
	
	
	
	
	
	/// <summary>
	/// Same steps under "brakeLevel_C". Every car starts at 1.
	/// </summary>
	int[] BrakeLevel_C_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("brakeLevel_C"))
		{
			return PlayerPrefsX.GetIntArray("brakeLevel_C");
		}
		else 
		{
			for (int i = 0; i < brakeLevel_C.Length; i++) 
			{
				brakeLevel_C [i] = 1;
			}
			PlayerPrefsX.SetIntArray("brakeLevel_C", brakeLevel_C);
			return brakeLevel_C;
		}
	}
	
	
	/// <summary>
	/// Saves brakeLevel_C as it stands.
	/// </summary>
	public void BrakeLevel_C_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("brakeLevel_C", brakeLevel_C);
	}
	
	
	
	
	/// <summary>
	/// The first-run brake caps for class C are 50 and 60.
	/// </summary>
	int[] MaxBrakeLevel_C_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_BrakeValue_C"))
		{
			return PlayerPrefsX.GetIntArray("max_BrakeValue_C");
		}
		else 
		{
			for (int i = 0; i < max_BrakeValue_C.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_BrakeValue_C [i] = 50; break;
				case 1: max_BrakeValue_C [i] = 60; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_BrakeValue_C", max_BrakeValue_C);
			return max_BrakeValue_C;
		}
	}
	void BrakeGoldBrickPrice_C_1_GetValues ()
	{
		brakeGoldBrickPrice_C_1 [0] = 0;
		brakeGoldBrickPrice_C_1 [1] = 26;
		brakeGoldBrickPrice_C_1 [2] = 39;
		brakeGoldBrickPrice_C_1 [3] = 66;
	}
	
	void BrakeGoldBrickPrice_C_2_GetValues ()
	{
		brakeGoldBrickPrice_C_2 [0] = 0;
		brakeGoldBrickPrice_C_2 [1] = 34;
		brakeGoldBrickPrice_C_2 [2] = 51;
		brakeGoldBrickPrice_C_2 [3] = 86;
	}
	
	
	
	
	
	/// <summary>
	/// Same steps under "accLevel_C". Every car starts at 1.
	/// </summary>
	int[] AccLevel_C_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("accLevel_C"))
		{
			return PlayerPrefsX.GetIntArray("accLevel_C");
		}
		else 
		{
			for (int i = 0; i < accLevel_C.Length; i++) 
			{
				accLevel_C [i] = 1;
			}
			PlayerPrefsX.SetIntArray("accLevel_C", accLevel_C);
			return accLevel_C;
		}
	}
	
	
	/// <summary>
	/// Saves accLevel_C as it stands.
	/// </summary>
	public void AccLevel_C_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("accLevel_C", accLevel_C);
	}
	
	
	
	
	/// <summary>
	/// Car 0's acceleration cap takes the value of TrophyReq_ForClassB, which is 14. Car 1's cap
	/// is 15.
	/// </summary>
	int[] MaxAccLevel_C_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_AccValue_C"))
		{
			return PlayerPrefsX.GetIntArray("max_AccValue_C");
		}
		else 
		{
			for (int i = 0; i < max_AccValue_C.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_AccValue_C [i] = TrophyReq_ForClassB; break;
				case 1: max_AccValue_C [i] = 15; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_AccValue_C", max_AccValue_C);
			return max_AccValue_C;
		}
	}
	void AccGoldBrickPrice_C_1_GetValues ()
	{
		accGoldBrickPrice_C_1 [0] = 0;
		accGoldBrickPrice_C_1 [1] = 26;
		accGoldBrickPrice_C_1 [2] = 39;
		accGoldBrickPrice_C_1 [3] = 66;
	}
	
	void AccGoldBrickPrice_C_2_GetValues ()
	{
		accGoldBrickPrice_C_2 [0] = 0;
		accGoldBrickPrice_C_2 [1] = 34;
		accGoldBrickPrice_C_2 [2] = 51;
		accGoldBrickPrice_C_2 [3] = 86;
	}
	
	
	/// <summary>
	/// Same steps under "tyreLevel_C". Every car starts at 1.
	/// </summary>
	int[] TyreLevel_C_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("tyreLevel_C"))
		{
			return PlayerPrefsX.GetIntArray("tyreLevel_C");
		}
		else 
		{
			for (int i = 0; i < tyreLevel_C.Length; i++) 
			{
				tyreLevel_C [i] = 1;
			}
			PlayerPrefsX.SetIntArray("tyreLevel_C", tyreLevel_C);
			return tyreLevel_C;
		}
	}
	
	
	/// <summary>
	/// Saves tyreLevel_C as it stands.
	/// </summary>
	public void TyreLevel_C_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("tyreLevel_C", tyreLevel_C);
	}
	
	
	
	/// <summary>
	/// Same rule as the acceleration cap: car 0 gets 14 from TrophyReq_ForClassB, and car 1 gets
	/// 15.
	/// </summary>
	int[] MaxTyreLevel_C_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_TyreValue_C"))
		{
			return PlayerPrefsX.GetIntArray("max_TyreValue_C");
		}
		else 
		{
			for (int i = 0; i < max_TyreValue_C.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_TyreValue_C [i] = TrophyReq_ForClassB; break;
				case 1: max_TyreValue_C [i] = 15; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_TyreValue_C", max_TyreValue_C);
			return max_TyreValue_C;
		}
	}
	
	
	void TyreGoldBrickPrice_C_1_GetValues ()
	{
		tyreGoldBrickPrice_C_1 [0] = 0;
		tyreGoldBrickPrice_C_1 [1] = 26;
		tyreGoldBrickPrice_C_1 [2] = 39;
		tyreGoldBrickPrice_C_1 [3] = 66;
	}
	
	void TyreGoldBrickPrice_C_2_GetValues ()
	{
		tyreGoldBrickPrice_C_2 [0] = 0;
		tyreGoldBrickPrice_C_2 [1] = 34;
		tyreGoldBrickPrice_C_2 [2] = 51;
		tyreGoldBrickPrice_C_2 [3] = 86;
	}
	
	
	
	/// <summary>
	/// Both class C cars start locked on a first run.
	/// </summary>
	int[] IsCarLocked_C_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("isCarLocked_C"))
		{
			return PlayerPrefsX.GetIntArray("isCarLocked_C");
		}
		else 
		{
			for (int i = 0; i < isCarLocked_C.Length; i++) 
			{
				switch (i) 
				{
				case 0: isCarLocked_C [i] = 1; break;
				case 1: isCarLocked_C [i] = 1; break;
				}
			}
			PlayerPrefsX.SetIntArray("isCarLocked_C", isCarLocked_C);
			return isCarLocked_C;
		}
	}
	/// <summary>
	/// Saves isCarLocked_C as it stands.
	/// </summary>
	public void IsCarLocked_C_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("isCarLocked_C", isCarLocked_C);
	}
	
	/// <summary>
	/// The class C dollar prices are 52900 and 68770, rewritten on every Awake.
	/// </summary>
	void CarPrice_C_GetValues ()
	{
		carDollarPrice_C [0] = 52900;
		carDollarPrice_C [1] = 68770;
	}


	/// <summary>
	/// Same steps under "engineLevel_D". Every car starts at 1.
	/// </summary>
	int[] EngineLevel_D_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("engineLevel_D"))
		{
			return PlayerPrefsX.GetIntArray("engineLevel_D");
		}
		else 
		{
			for (int i = 0; i < engineLevel_D.Length; i++) 
			{
				engineLevel_D [i] = 1;
			}
			PlayerPrefsX.SetIntArray("engineLevel_D", engineLevel_D);
			return engineLevel_D;
		}
	}

	/// <summary>
	/// Saves engineLevel_D with no logging, so it reads no other array.
	/// </summary>
	public void EngineLevel_D_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("engineLevel_D", engineLevel_D);
	}
	
	
	/// <summary>
	/// The first-run engine caps for class D are 240 and 260.
	/// </summary>
	int[] MaxEngineLevel_D_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_EngineValue_D"))
		{
			return PlayerPrefsX.GetIntArray("max_EngineValue_D");
		}
		else 
		{
			for (int i = 0; i < max_EngineValue_D.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_EngineValue_D [i] = 240; break;
				case 1: max_EngineValue_D [i] = 260; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_EngineValue_D", max_EngineValue_D);
			return max_EngineValue_D;
		}
	}
	
	
	/// <summary>
	/// Both branches write 100, so every class D car starts at 100.
	/// </summary>
	float[] HealthLevel_D_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("healthLevel_D"))
		{
			return PlayerPrefsX.GetFloatArray("healthLevel_D");
		}
		else 
		{
			for (int i = 0; i < healthLevel_D.Length; i++) 
			{
				if(i == 0)
					healthLevel_D[i] = 100;
				else 
					healthLevel_D[i] = 100;
			}
			PlayerPrefsX.SetFloatArray("healthLevel_D", healthLevel_D);
			return healthLevel_D;
		}
	}
	
	/// <summary>
	/// Saves healthLevel_D as it stands.
	/// </summary>
	public void HealthLevel_D_SetPrefab ()
	{
		PlayerPrefsX.SetFloatArray("healthLevel_D", healthLevel_D);
	}
	
	
	/// <summary>
	/// The first class D table is 0, 60, 91, 152. Class D brake, acceleration and tyre tables use
	/// the same numbers.
	/// </summary>
	void EngineGoldBrickPrice_D_1_GetValues ()
	{
		engineGoldBrickPrice_D_1 [0] = 0;
		engineGoldBrickPrice_D_1 [1] = 60;
		engineGoldBrickPrice_D_1 [2] = 91;
		engineGoldBrickPrice_D_1 [3] = 152;
	}
	
	/// <summary>
	/// The second class D table is 0, 79, 118, 198, shared by all four upgrade kinds of class D.
	/// </summary>
	void EngineGoldBrickPrice_D_2_GetValues ()
	{
		engineGoldBrickPrice_D_2 [0] = 0;
		engineGoldBrickPrice_D_2 [1] = 79;
		engineGoldBrickPrice_D_2 [2] = 118;
		engineGoldBrickPrice_D_2 [3] = 198;
	}
	
	
	
	
	
	/// <summary>
	/// Same steps under "brakeLevel_D". Every car starts at 1.
	/// </summary>
	int[] BrakeLevel_D_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("brakeLevel_D"))
		{
			return PlayerPrefsX.GetIntArray("brakeLevel_D");
		}
		else 
		{
			for (int i = 0; i < brakeLevel_D.Length; i++) 
			{
				brakeLevel_D [i] = 1;
			}
			PlayerPrefsX.SetIntArray("brakeLevel_D", brakeLevel_D);
			return brakeLevel_D;
		}
	}
	
	
	/// <summary>
	/// Saves brakeLevel_D as it stands.
	/// </summary>
	public void BrakeLevel_D_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("brakeLevel_D", brakeLevel_D);
	}
	
	
	
	
	/// <summary>
	/// The first-run brake caps for class D are 70 and 80.
	/// </summary>
	int[] MaxBrakeLevel_D_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_BrakeValue_D"))
		{
			return PlayerPrefsX.GetIntArray("max_BrakeValue_D");
		}
		else 
		{
			for (int i = 0; i < max_BrakeValue_D.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_BrakeValue_D [i] = 70; break;
				case 1: max_BrakeValue_D [i] = 80; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_BrakeValue_D", max_BrakeValue_D);
			return max_BrakeValue_D;
		}
	}
	void BrakeGoldBrickPrice_D_1_GetValues ()
	{
		brakeGoldBrickPrice_D_1 [0] = 0;
		brakeGoldBrickPrice_D_1 [1] = 60;
		brakeGoldBrickPrice_D_1 [2] = 91;
		brakeGoldBrickPrice_D_1 [3] = 152;
	}
	
	void BrakeGoldBrickPrice_D_2_GetValues ()
	{
		brakeGoldBrickPrice_D_2 [0] = 0;
		brakeGoldBrickPrice_D_2 [1] = 79;
		brakeGoldBrickPrice_D_2 [2] = 118;
		brakeGoldBrickPrice_D_2 [3] = 198;
	}
	
	
	
	
	
	/// <summary>
	/// Same steps under "accLevel_D". Every car starts at 1.
	/// </summary>
	int[] AccLevel_D_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("accLevel_D"))
		{
			return PlayerPrefsX.GetIntArray("accLevel_D");
		}
		else 
		{
			for (int i = 0; i < accLevel_D.Length; i++) 
			{
				accLevel_D [i] = 1;
			}
			PlayerPrefsX.SetIntArray("accLevel_D", accLevel_D);
			return accLevel_D;
		}
	}
	
	
	/// <summary>
	/// Saves accLevel_D as it stands.
	/// </summary>
	public void AccLevel_D_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("accLevel_D", accLevel_D);
	}
	
	
	
	
	/// <summary>
	/// The first-run acceleration caps for class D are 16 and 17.
	/// </summary>
	int[] MaxAccLevel_D_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_AccValue_D"))
		{
			return PlayerPrefsX.GetIntArray("max_AccValue_D");
		}
		else 
		{
			for (int i = 0; i < max_AccValue_D.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_AccValue_D [i] = 16; break;
				case 1: max_AccValue_D [i] = 17; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_AccValue_D", max_AccValue_D);
			return max_AccValue_D;
		}
	}
	void AccGoldBrickPrice_D_1_GetValues ()
	{
		accGoldBrickPrice_D_1 [0] = 0;
		accGoldBrickPrice_D_1 [1] = 60;
		accGoldBrickPrice_D_1 [2] = 91;
		accGoldBrickPrice_D_1 [3] = 152;
	}
	
	void AccGoldBrickPrice_D_2_GetValues ()
	{
		accGoldBrickPrice_D_2 [0] = 0;
		accGoldBrickPrice_D_2 [1] = 79;
		accGoldBrickPrice_D_2 [2] = 118;
		accGoldBrickPrice_D_2 [3] = 198;
	}
	
	
	/// <summary>
	/// Same steps under "tyreLevel_D". Every car starts at 1.
	/// </summary>
	int[] TyreLevel_D_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("tyreLevel_D"))
		{
			return PlayerPrefsX.GetIntArray("tyreLevel_D");
		}
		else 
		{
			for (int i = 0; i < tyreLevel_D.Length; i++) 
			{
				tyreLevel_D [i] = 1;
			}
			PlayerPrefsX.SetIntArray("tyreLevel_D", tyreLevel_D);
			return tyreLevel_D;
		}
	}
	
	
	/// <summary>
	/// Saves tyreLevel_D as it stands.
	/// </summary>
	public void TyreLevel_D_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("tyreLevel_D", tyreLevel_D);
	}
	
	
	
	/// <summary>
	/// The first-run tyre caps for class D are 16 and 17, matching its acceleration caps.
	/// </summary>
	int[] MaxTyreLevel_D_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_TyreValue_D"))
		{
			return PlayerPrefsX.GetIntArray("max_TyreValue_D");
		}
		else 
		{
			for (int i = 0; i < max_TyreValue_D.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_TyreValue_D [i] = 16; break;
				case 1: max_TyreValue_D [i] = 17; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_TyreValue_D", max_TyreValue_D);
			return max_TyreValue_D;
		}
	}
	
	
	void TyreGoldBrickPrice_D_1_GetValues ()
	{
		tyreGoldBrickPrice_D_1 [0] = 0;
		tyreGoldBrickPrice_D_1 [1] = 60;
		tyreGoldBrickPrice_D_1 [2] = 91;
		tyreGoldBrickPrice_D_1 [3] = 152;
	}
	
	void TyreGoldBrickPrice_D_2_GetValues ()
	{
		tyreGoldBrickPrice_D_2 [0] = 0;
		tyreGoldBrickPrice_D_2 [1] = 79;
		tyreGoldBrickPrice_D_2 [2] = 118;
		tyreGoldBrickPrice_D_2 [3] = 198;
	}
	
	
	
	/// <summary>
	/// Both class D cars start locked on a first run.
	/// </summary>
	int[] IsCarLocked_D_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("isCarLocked_D"))
		{
			return PlayerPrefsX.GetIntArray("isCarLocked_D");
		}
		else 
		{
			for (int i = 0; i < isCarLocked_D.Length; i++) 
			{
				switch (i) 
				{
				case 0: isCarLocked_D [i] = 1; break;
				case 1: isCarLocked_D [i] = 1; break;
				}
			}
			PlayerPrefsX.SetIntArray("isCarLocked_D", isCarLocked_D);
			return isCarLocked_D;
		}
	}
	/// <summary>
	/// Saves isCarLocked_D as it stands.
	/// </summary>
	public void IsCarLocked_D_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("isCarLocked_D", isCarLocked_D);
	}
	
	/// <summary>
	/// The class D dollar prices are 121670 and 158171, rewritten on every Awake.
	/// </summary>
	void CarPrice_D_GetValues ()
	{
		carDollarPrice_D [0] = 121670;
		carDollarPrice_D [1] = 158171;
	}


	/// <summary>
	/// Same steps under "engineLevel_E". Every car starts at 1.
	/// </summary>
	int[] EngineLevel_E_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("engineLevel_E"))
		{
			return PlayerPrefsX.GetIntArray("engineLevel_E");
		}
		else 
		{
			for (int i = 0; i < engineLevel_E.Length; i++) 
			{
				engineLevel_E [i] = 1;
			}
			PlayerPrefsX.SetIntArray("engineLevel_E", engineLevel_E);
			return engineLevel_E;
		}
	}

	/// <summary>
	/// Saves engineLevel_E with no logging.
	/// </summary>
	public void EngineLevel_E_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("engineLevel_E", engineLevel_E);
	}
	
	
	
	/// <summary>
	/// The first-run engine caps for class E are 280 and 300, the highest of the five classes.
	/// </summary>
	int[] MaxEngineLevel_E_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_EngineValue_E"))
		{
			return PlayerPrefsX.GetIntArray("max_EngineValue_E");
		}
		else 
		{
			for (int i = 0; i < max_EngineValue_E.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_EngineValue_E [i] = 280; break;
				case 1: max_EngineValue_E [i] = 300; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_EngineValue_E", max_EngineValue_E);
			return max_EngineValue_E;
		}
	}
	
	
	/// <summary>
	/// Both branches write 100, so every class E car starts at 100.
	/// </summary>
	float[] HealthLevel_E_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("healthLevel_E"))
		{
			return PlayerPrefsX.GetFloatArray("healthLevel_E");
		}
		else 
		{
			for (int i = 0; i < healthLevel_E.Length; i++) 
			{
				if(i == 0)
					healthLevel_E[i] = 100;
				else 
					healthLevel_E[i] = 100;
			}
			PlayerPrefsX.SetFloatArray("healthLevel_E", healthLevel_E);
			return healthLevel_E;
		}
	}
	
	/// <summary>
	/// Saves healthLevel_E as it stands.
	/// </summary>
	public void HealthLevel_E_SetPrefab ()
	{
		PlayerPrefsX.SetFloatArray("healthLevel_E", healthLevel_E);
	}
	
	
	/// <summary>
	/// The first class E table is 0, 68, 204, 340. Class E brake, acceleration and tyre tables use
	/// the same numbers.
	/// </summary>
	void EngineGoldBrickPrice_E_1_GetValues ()
	{
		engineGoldBrickPrice_E_1 [0] = 0;
		engineGoldBrickPrice_E_1 [1] = 68;
		engineGoldBrickPrice_E_1 [2] = 204;
		engineGoldBrickPrice_E_1 [3] = 340;
	}
	
	/// <summary>
	/// The second class E table is 0, 181, 272, 454, shared by all four upgrade kinds of class E.
	/// </summary>
	void EngineGoldBrickPrice_E_2_GetValues ()
	{
		engineGoldBrickPrice_E_2 [0] = 0;
		engineGoldBrickPrice_E_2 [1] = 181;
		engineGoldBrickPrice_E_2 [2] = 272;
		engineGoldBrickPrice_E_2 [3] = 454;
	}
	
	
	
	
	
	/// <summary>
	/// Same steps under "brakeLevel_E". Every car starts at 1.
	/// </summary>
	int[] BrakeLevel_E_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("brakeLevel_E"))
		{
			return PlayerPrefsX.GetIntArray("brakeLevel_E");
		}
		else 
		{
			for (int i = 0; i < brakeLevel_E.Length; i++) 
			{
				brakeLevel_E [i] = 1;
			}
			PlayerPrefsX.SetIntArray("brakeLevel_E", brakeLevel_E);
			return brakeLevel_E;
		}
	}
	
	
	/// <summary>
	/// Saves brakeLevel_E as it stands.
	/// </summary>
	public void BrakeLevel_E_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("brakeLevel_E", brakeLevel_E);
	}
	
	
	
	
	/// <summary>
	/// The first-run brake caps for class E are 90 and 100.
	/// </summary>
	int[] MaxBrakeLevel_E_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_BrakeValue_E"))
		{
			return PlayerPrefsX.GetIntArray("max_BrakeValue_E");
		}
		else 
		{
			for (int i = 0; i < max_BrakeValue_E.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_BrakeValue_E [i] = 90; break;
				case 1: max_BrakeValue_E [i] = 100; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_BrakeValue_E", max_BrakeValue_E);
			return max_BrakeValue_E;
		}
	}
	void BrakeGoldBrickPrice_E_1_GetValues ()
	{
		brakeGoldBrickPrice_E_1 [0] = 0;
		brakeGoldBrickPrice_E_1 [1] = 68;
		brakeGoldBrickPrice_E_1 [2] = 204;
		brakeGoldBrickPrice_E_1 [3] = 340;
	}
	
	void BrakeGoldBrickPrice_E_2_GetValues ()
	{
		brakeGoldBrickPrice_E_2 [0] = 0;
		brakeGoldBrickPrice_E_2 [1] = 181;
		brakeGoldBrickPrice_E_2 [2] = 272;
		brakeGoldBrickPrice_E_2 [3] = 454;
	}
	
	
	
	
	
	/// <summary>
	/// Same steps under "accLevel_E". Every car starts at 1.
	/// </summary>
	int[] AccLevel_E_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("accLevel_E"))
		{
			return PlayerPrefsX.GetIntArray("accLevel_E");
		}
		else 
		{
			for (int i = 0; i < accLevel_E.Length; i++) 
			{
				accLevel_E [i] = 1;
			}
			PlayerPrefsX.SetIntArray("accLevel_E", accLevel_E);
			return accLevel_E;
		}
	}
	
	
	/// <summary>
	/// Saves accLevel_E as it stands.
	/// </summary>
	public void AccLevel_E_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("accLevel_E", accLevel_E);
	}
	
	
	
	
	/// <summary>
	/// The first-run acceleration caps for class E are 18 and 19.
	/// </summary>
	int[] MaxAccLevel_E_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_AccValue_E"))
		{
			return PlayerPrefsX.GetIntArray("max_AccValue_E");
		}
		else 
		{
			for (int i = 0; i < max_AccValue_E.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_AccValue_E [i] = 18; break;
				case 1: max_AccValue_E [i] = 19; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_AccValue_E", max_AccValue_E);
			return max_AccValue_E;
		}
	}
	void AccGoldBrickPrice_E_1_GetValues ()
	{
		accGoldBrickPrice_E_1 [0] = 0;
		accGoldBrickPrice_E_1 [1] = 68;
		accGoldBrickPrice_E_1 [2] = 204;
		accGoldBrickPrice_E_1 [3] = 340;
	}
	
	void AccGoldBrickPrice_E_2_GetValues ()
	{
		accGoldBrickPrice_E_2 [0] = 0;
		accGoldBrickPrice_E_2 [1] = 181;
		accGoldBrickPrice_E_2 [2] = 272;
		accGoldBrickPrice_E_2 [3] = 454;
	}
	
	
	/// <summary>
	/// Same steps under "tyreLevel_E". Every car starts at 1.
	/// </summary>
	int[] TyreLevel_E_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("tyreLevel_E"))
		{
			return PlayerPrefsX.GetIntArray("tyreLevel_E");
		}
		else 
		{
			for (int i = 0; i < tyreLevel_E.Length; i++) 
			{
				tyreLevel_E [i] = 1;
			}
			PlayerPrefsX.SetIntArray("tyreLevel_E", tyreLevel_E);
			return tyreLevel_E;
		}
	}
	
	
	/// <summary>
	/// Saves tyreLevel_E as it stands.
	/// </summary>
	public void TyreLevel_E_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("tyreLevel_E", tyreLevel_E);
	}
	
	
	
	/// <summary>
	/// The first-run tyre caps for class E are 18 and 19, matching its acceleration caps.
	/// </summary>
	int[] MaxTyreLevel_E_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("max_TyreValue_E"))
		{
			return PlayerPrefsX.GetIntArray("max_TyreValue_E");
		}
		else 
		{
			for (int i = 0; i < max_TyreValue_E.Length; i++) 
			{
				switch (i) 
				{
				case 0: max_TyreValue_E [i] = 18; break;
				case 1: max_TyreValue_E [i] = 19; break;
				}
			}
			PlayerPrefsX.SetIntArray("max_TyreValue_E", max_TyreValue_E);
			return max_TyreValue_E;
		}
	}
	
	
	void TyreGoldBrickPrice_E_1_GetValues ()
	{
		tyreGoldBrickPrice_E_1 [0] = 0;
		tyreGoldBrickPrice_E_1 [1] = 68;
		tyreGoldBrickPrice_E_1 [2] = 204;
		tyreGoldBrickPrice_E_1 [3] = 340;
	}
	
	void TyreGoldBrickPrice_E_2_GetValues ()
	{
		tyreGoldBrickPrice_E_2 [0] = 0;
		tyreGoldBrickPrice_E_2 [1] = 181;
		tyreGoldBrickPrice_E_2 [2] = 272;
		tyreGoldBrickPrice_E_2 [3] = 454;
	}
	
	
	
	/// <summary>
	/// Both class E cars start locked on a first run.
	/// </summary>
	int[] IsCarLocked_E_GetPrefab ()
	{
		
		if(PlayerPrefs.HasKey("isCarLocked_E"))
		{
			return PlayerPrefsX.GetIntArray("isCarLocked_E");
		}
		else 
		{
			for (int i = 0; i < isCarLocked_E.Length; i++) 
			{
				switch (i) 
				{
				case 0: isCarLocked_E [i] = 1; break;
				case 1: isCarLocked_E [i] = 1; break;
				}
			}
			PlayerPrefsX.SetIntArray("isCarLocked_E", isCarLocked_E);
			return isCarLocked_E;
		}
	}
	/// <summary>
	/// Saves isCarLocked_E as it stands.
	/// </summary>
	public void IsCarLocked_E_SetPrefab ()
	{
		PlayerPrefsX.SetIntArray("isCarLocked_E", isCarLocked_E);
	}
	
	/// <summary>
	/// The class E dollar prices are 279841 and 363793, rewritten on every Awake.
	/// </summary>
	void CarPrice_E_GetValues ()
	{
		carDollarPrice_E [0] = 279841;
		carDollarPrice_E [1] = 363793;
	}

	/// <summary>
	/// Runs after Awake, so a duplicate has already reloaded the statics from PlayerPrefs by the
	/// time it is destroyed here. The surviving copy keeps its arrays for later scenes.
	/// </summary>
	void Start () {
	
		// A second copy, made when the scene holding this object is loaded again, leaves at once,
		// so only one instance advances the shared timer.
		if (instance && instance != this)
		{
			Destroy (gameObject);
			return;
		}
		// Only the first copy to get past the guard is recorded. Unity treats a destroyed object
		// as false in the test above, so a new copy takes over if the recorded one is gone.
		instance = this;
		// Keeps this GameObject, with its instance arrays, alive when a new scene is loaded.
		DontDestroyOnLoad (gameObject);

		// Only the existence of the key is checked, not its stored value.
		if(PlayerPrefs.HasKey("isInterestialAds"))
		{
			isInterestialAds = true;
		}
		if(PlayerPrefs.HasKey("isRemoveAds"))
		{
			isRemoveAds = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
				
		// The clock runs only in GAME_PLAY. Pause, counting and finished states leave currentTime
		// where it was.
		if(currentGameState == GAME_PLAY)
		{
			// Time.deltaTime is the seconds since the last frame. For example, 120 frames at 60
			// frames per second add about 2 to currentTime.
			currentTime += Time.deltaTime;
			UpdateLabels();
		}
		
	} 
	
	void UpdateLabels ()
	{
	}

	/// <summary>
	/// Writes the static isSound under "sound". Set isSound before calling.
	/// </summary>
	public void Sound_SetPrefab ()
	{
		PlayerPrefs.SetInt("sound", isSound);
	}

	/// <summary>
	/// Returns the saved flag, or writes and returns 1 on a first run.
	/// </summary>
	public int Sound_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("sound"))
		{
			return PlayerPrefs.GetInt("sound");
		}
		else 
		{
			PlayerPrefs.SetInt("sound", 1);
			return 1;
		}
	}

	/// <summary>
	/// Saves the static totalUnlocked_Level. It has to be raised before this call for a new unlock
	/// to persist.
	/// </summary>
	public void TotalUnlocked_SetPrefab ()
	{
		PlayerPrefs.SetInt("totalUnlocked_Level", totalUnlocked_Level);
	}

	/// <summary>
	/// Returns the saved count, or writes and returns 1 on a first run.
	/// </summary>
	public int TotalUnlocked_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("totalUnlocked_Level"))
		{
			return PlayerPrefs.GetInt("totalUnlocked_Level");
		}
		else 
		{
			PlayerPrefs.SetInt("totalUnlocked_Level", 1);
			return 1;
		}
	}
	
	/// <summary>
	/// Each Stars_Level_N_SetPrefab writes its static field under the key of the same name. A lower
	/// value overwrites a higher saved one, because nothing here compares them.
	/// </summary>
	public void Stars_Level_1_SetPrefab ()
	{
		PlayerPrefs.SetInt("stars_Level_1", stars_Level_1);
	}
	
	/// <summary>
	/// Each Stars_Level_N_GetPrefab returns the saved count, or writes and returns 0 when the key
	/// is absent.
	/// </summary>
	public int Stars_Level_1_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("stars_Level_1"))
		{
			return PlayerPrefs.GetInt("stars_Level_1");
		}
		else 
		{
			PlayerPrefs.SetInt("stars_Level_1", 0);
			return 0;
		}
	}
	
	public void Stars_Level_2_SetPrefab ()
	{
		PlayerPrefs.SetInt("stars_Level_2", stars_Level_2);
	}
	
	public int Stars_Level_2_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("stars_Level_2"))
		{
			return PlayerPrefs.GetInt("stars_Level_2");
		}
		else 
		{
			PlayerPrefs.SetInt("stars_Level_2", 0);
			return 0;
		}
	}
	
	public void Stars_Level_3_SetPrefab ()
	{
		PlayerPrefs.SetInt("stars_Level_3", stars_Level_3);
	}
	
	public int Stars_Level_3_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("stars_Level_3"))
		{
			return PlayerPrefs.GetInt("stars_Level_3");
		}
		else 
		{
			PlayerPrefs.SetInt("stars_Level_3", 0);
			return 0;
		}
	}
	
	public void Stars_Level_4_SetPrefab ()
	{
		PlayerPrefs.SetInt("stars_Level_4", stars_Level_4);
	}
	
	public int Stars_Level_4_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("stars_Level_4"))
		{
			return PlayerPrefs.GetInt("stars_Level_4");
		}
		else 
		{
			PlayerPrefs.SetInt("stars_Level_4", 0);
			return 0;
		}
	}
	
	public void Stars_Level_5_SetPrefab ()
	{
		PlayerPrefs.SetInt("stars_Level_5", stars_Level_5);
	}
	
	public int Stars_Level_5_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("stars_Level_5"))
		{
			return PlayerPrefs.GetInt("stars_Level_5");
		}
		else 
		{
			PlayerPrefs.SetInt("stars_Level_5", 0);
			return 0;
		}
	}
	
	public void Stars_Level_6_SetPrefab ()
	{
		PlayerPrefs.SetInt("stars_Level_6", stars_Level_6);
	}
	
	public int Stars_Level_6_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("stars_Level_6"))
		{
			return PlayerPrefs.GetInt("stars_Level_6");
		}
		else 
		{
			PlayerPrefs.SetInt("stars_Level_6", 0);
			return 0;
		}
	}
	
	public void Stars_Level_7_SetPrefab ()
	{
		PlayerPrefs.SetInt("stars_Level_7", stars_Level_7);
	}
	
	public int Stars_Level_7_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("stars_Level_7"))
		{
			return PlayerPrefs.GetInt("stars_Level_7");
		}
		else 
		{
			PlayerPrefs.SetInt("stars_Level_7", 0);
			return 0;
		}
	}
	
	public void Stars_Level_8_SetPrefab ()
	{
		PlayerPrefs.SetInt("stars_Level_8", stars_Level_8);
	}
	
	public int Stars_Level_8_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("stars_Level_8"))
		{
			return PlayerPrefs.GetInt("stars_Level_8");
		}
		else 
		{
			PlayerPrefs.SetInt("stars_Level_8", 0);
			return 0;
		}
	}
	
	public void Stars_Level_9_SetPrefab ()
	{
		PlayerPrefs.SetInt("stars_Level_9", stars_Level_9);
	}
	
	public int Stars_Level_9_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("stars_Level_9"))
		{
			return PlayerPrefs.GetInt("stars_Level_9");
		}
		else 
		{
			PlayerPrefs.SetInt("stars_Level_9", 0);
			return 0;
		}
	}
	
	public void Stars_Level_10_SetPrefab ()
	{
		PlayerPrefs.SetInt("stars_Level_10", stars_Level_10);
	}
	
	public int Stars_Level_10_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("stars_Level_10"))
		{
			return PlayerPrefs.GetInt("stars_Level_10");
		}
		else 
		{
			PlayerPrefs.SetInt("stars_Level_10", 0);
			return 0;
		}
	}

	/// <summary>
	/// Saves currentExperience as a float under "currentExperience".
	/// </summary>
	public void CurrentExperience_SetPrefab ()
	{
		PlayerPrefs.SetFloat("currentExperience", currentExperience);
	}

	/// <summary>
	/// Returns the saved float, or writes and returns 0 on a first run.
	/// </summary>
	public float CurrentExperience_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("currentExperience"))
		{
			return PlayerPrefs.GetFloat("currentExperience");
		}
		else 
		{
			PlayerPrefs.SetFloat("currentExperience", 0);
			return 0;
		}
	}
	
	
	/// <summary>
	/// Each Time_Level_N_SetPrefab stores currentTimeTaken under its own key. It replaces the saved
	/// time unconditionally, so a slower time written here overwrites a faster one.
	/// </summary>
	public void Time_Level_1_SetPrefab ()
	{
		PlayerPrefs.SetFloat("time_Level_1", currentTimeTaken);
	}
	
	/// <summary>
	/// Each Time_Level_N_GetPrefab returns the saved time, or writes and returns 0 when the key is
	/// absent.
	/// </summary>
	public float Time_Level_1_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("time_Level_1"))
		{
			return PlayerPrefs.GetFloat("time_Level_1");
		}
		else 
		{
			PlayerPrefs.SetFloat("time_Level_1", 0);
			return 0;
		}
	}
	
	public void Time_Level_2_SetPrefab ()
	{
		PlayerPrefs.SetFloat("time_Level_2", currentTimeTaken);
	}
	
	public float Time_Level_2_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("time_Level_2"))
		{
			return PlayerPrefs.GetFloat("time_Level_2");
		}
		else 
		{
			PlayerPrefs.SetFloat("time_Level_2", 0);
			return 0;
		}
	}
	
	public void Time_Level_3_SetPrefab ()
	{
		PlayerPrefs.SetFloat("time_Level_3", currentTimeTaken);
	}
	
	public float Time_Level_3_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("time_Level_3"))
		{
			return PlayerPrefs.GetFloat("time_Level_3");
		}
		else 
		{
			PlayerPrefs.SetFloat("time_Level_3", 0);
			return 0;
		}
	}
	
	public void Time_Level_4_SetPrefab ()
	{
		PlayerPrefs.SetFloat("time_Level_4", currentTimeTaken);
	}
	
	public float Time_Level_4_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("time_Level_4"))
		{
			return PlayerPrefs.GetFloat("time_Level_4");
		}
		else 
		{
			PlayerPrefs.SetFloat("time_Level_4", 0);
			return 0;
		}
	}
	
	public void Time_Level_5_SetPrefab ()
	{
		PlayerPrefs.SetFloat("time_Level_5", currentTimeTaken);
	}
	
	public float Time_Level_5_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("time_Level_5"))
		{
			return PlayerPrefs.GetFloat("time_Level_5");
		}
		else 
		{
			PlayerPrefs.SetFloat("time_Level_5", 0);
			return 0;
		}
	}
	
	public void Time_Level_6_SetPrefab ()
	{
		PlayerPrefs.SetFloat("time_Level_6", currentTimeTaken);
	}
	
	public float Time_Level_6_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("time_Level_6"))
		{
			return PlayerPrefs.GetFloat("time_Level_6");
		}
		else 
		{
			PlayerPrefs.SetFloat("time_Level_6", 0);
			return 0;
		}
	}
	
	public void Time_Level_7_SetPrefab ()
	{
		PlayerPrefs.SetFloat("time_Level_7", currentTimeTaken);
	}
	
	public float Time_Level_7_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("time_Level_7"))
		{
			return PlayerPrefs.GetFloat("time_Level_7");
		}
		else 
		{
			PlayerPrefs.SetFloat("time_Level_7", 0);
			return 0;
		}
	}
	
	public void Time_Level_8_SetPrefab ()
	{
		PlayerPrefs.SetFloat("time_Level_8", currentTimeTaken);
	}
	
	public float Time_Level_8_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("time_Level_8"))
		{
			return PlayerPrefs.GetFloat("time_Level_8");
		}
		else 
		{
			PlayerPrefs.SetFloat("time_Level_8", 0);
			return 0;
		}
	}
	
	public void Time_Level_9_SetPrefab ()
	{
		PlayerPrefs.SetFloat("time_Level_9", currentTimeTaken);
	}
	
	public float Time_Level_9_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("time_Level_9"))
		{
			return PlayerPrefs.GetFloat("time_Level_9");
		}
		else 
		{
			PlayerPrefs.SetFloat("time_Level_9", 0);
			return 0;
		}
	}
	
	public void Time_Level_10_SetPrefab ()
	{
		PlayerPrefs.SetFloat("time_Level_10", currentTimeTaken);
	}
	
	public float Time_Level_10_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("time_Level_10"))
		{
			return PlayerPrefs.GetFloat("time_Level_10");
		}
		else 
		{
			PlayerPrefs.SetFloat("time_Level_10", 0);
			return 0;
		}
	}
	
	/// <summary>
	/// Saves the static currentMoney under "currentMoney".
	/// </summary>
	public void CurrentMoney_SetPrefab ()
	{
		PlayerPrefs.SetInt("currentMoney", currentMoney);
	}
	
	/// <summary>
	/// Returns the saved value, or writes and returns 0 on a first run.
	/// </summary>
	public int CurrentMoney_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("currentMoney"))
		{
			return PlayerPrefs.GetInt("currentMoney");
		}
		else 
		{
			PlayerPrefs.SetInt("currentMoney", 0);
			return 0;
		}
	}

	/// <summary>
	/// Saves the static isFirst. Awake replaces the field initializer of 1 with the saved value,
	/// which is 0 on a first run.
	/// </summary>
	public void IsFirst_SetPrefab ()
	{
		PlayerPrefs.SetInt("isFirst", isFirst);
	}

	/// <summary>
	/// Returns the saved flag, or writes and returns 0 when the key is absent.
	/// </summary>
	public int IsFirst_GetPrefab ()
	{
		if(PlayerPrefs.HasKey("isFirst"))
		{
			return PlayerPrefs.GetInt("isFirst");
		}
		else 
		{
			PlayerPrefs.SetInt("isFirst", 0);
			return 0;
		}
	}

	/// <summary>
	/// Re-reads all 35 star keys before summing, so the total reflects what is saved rather than
	/// what the fields held. A star value written to PlayerPrefs by other code counts as soon as
	/// this runs.
	/// </summary>
	public void CountAllStars ()
	{
			star_A_CCP = PlayerPrefs.GetInt("star_A_CCP");
			star_A_CR = PlayerPrefs.GetInt("star_A_CR");
			star_A_EL = PlayerPrefs.GetInt("star_A_EL");
			star_A_ET = PlayerPrefs.GetInt("star_A_ET");
			star_A_ENDU = PlayerPrefs.GetInt("star_A_ENDU");
			star_A_KOTH = PlayerPrefs.GetInt("star_A_KOTH");
			star_A_TT = PlayerPrefs.GetInt("star_A_TT");
			
			star_B_CCP = PlayerPrefs.GetInt("star_B_CCP");
			star_B_CR = PlayerPrefs.GetInt("star_B_CR");
			star_B_EL = PlayerPrefs.GetInt("star_B_EL");
			star_B_ET = PlayerPrefs.GetInt("star_B_ET");
			star_B_ENDU = PlayerPrefs.GetInt("star_B_ENDU");
			star_B_KOTH = PlayerPrefs.GetInt("star_B_KOTH");
			star_B_TT = PlayerPrefs.GetInt("star_B_TT");
			
			star_C_CCP = PlayerPrefs.GetInt("star_C_CCP");
			star_C_CR = PlayerPrefs.GetInt("star_C_CR");
			star_C_EL = PlayerPrefs.GetInt("star_C_EL");
			star_C_ET = PlayerPrefs.GetInt("star_C_ET");
			star_C_ENDU = PlayerPrefs.GetInt("star_C_ENDU");
			star_C_KOTH = PlayerPrefs.GetInt("star_C_KOTH");
			star_C_TT = PlayerPrefs.GetInt("star_C_TT");
			
			star_D_CCP = PlayerPrefs.GetInt("star_D_CCP");
			star_D_CR = PlayerPrefs.GetInt("star_D_CR");
			star_D_EL = PlayerPrefs.GetInt("star_D_EL");
			star_D_ET = PlayerPrefs.GetInt("star_D_ET");
			star_D_ENDU = PlayerPrefs.GetInt("star_D_ENDU");
			star_D_KOTH = PlayerPrefs.GetInt("star_D_KOTH");
			star_D_TT = PlayerPrefs.GetInt("star_D_TT");
			
			star_E_CCP = PlayerPrefs.GetInt("star_E_CCP");
			star_E_CR = PlayerPrefs.GetInt("star_E_CR");
			star_E_EL = PlayerPrefs.GetInt("star_E_EL");
			star_E_ET = PlayerPrefs.GetInt("star_E_ET");
			star_E_ENDU = PlayerPrefs.GetInt("star_E_ENDU");
			star_E_KOTH = PlayerPrefs.GetInt("star_E_KOTH");
			star_E_TT = PlayerPrefs.GetInt("star_E_TT");


		
		// Adds the seven race codes of each of the five classes. For example, three stars in every
		// class A race and none elsewhere give 21.
		totalStars = star_A_CCP + star_A_CR + star_A_EL + star_A_ET + star_A_ENDU + star_A_KOTH + star_A_TT +
		star_B_CCP + star_B_CR + star_B_EL + star_B_ET + star_B_ENDU + star_B_KOTH + star_B_TT +
					star_C_CCP + star_C_CR + star_C_EL + star_C_ET + star_C_ENDU + star_C_KOTH + star_C_TT +
					star_D_CCP + star_D_CR + star_D_EL + star_D_ET + star_D_ENDU + star_D_KOTH + star_D_TT +
					star_E_CCP + star_E_CR + star_E_EL + star_E_ET + star_E_ENDU + star_E_KOTH + star_E_TT;

			// Each threshold only clears a lock and never sets one. With 30 stars, 30 is at least
			// 14 and 28, so entries 1 and 2 become false while entries 3 and 4 keep their earlier
			// values.
			if(totalStars >= TrophyReq_ForClassB)
				isClassLocked[1] = false;
			if(totalStars >= TrophyReq_ForClassC)
				isClassLocked[2] = false;
			if(totalStars >= TrophyReq_ForClassD)
				isClassLocked[3] = false;
			if(totalStars >= TrophyReq_ForClassE)
				isClassLocked[4] = false;

			// The float literal makes this a float division. With an int 105, 21 stars would give
			// 0; with 105f they give 0.2.
			levelPlayer =  totalStars/105f;

			// Saves the updated locks. isClassLocked needs at least five entries, or the index
			// writes above throw first.
			PlayerPrefsX.SetBoolArray("isClassLocked", isClassLocked);
	}


	
	
}
