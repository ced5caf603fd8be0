/*
 * Runs the HUD and flow of a race scene. Awake resets the shared race values in
 * Controller_StaticValues. Update copies position, laps, speed, experience and money into labels
 * and counts race time during play, and FixedUpdate ranks cars by score. Button handlers for
 * pause, resume, replay, menu and camera each check currentGameState, and scene loads are delayed
 * with Invoke so a menu exit clip can start first. SetGameComplete finishes the race, shows
 * results, saves best stars, time and unlock progress, then animates experience and then money
 * toward their targets before saving each.
 */
using UnityEngine;

public class Controller_RaceManager : MonoBehaviour {
	public const byte CAMERA_POS_ABOVE = 1;
	public const byte CAMERA_POS_IN = 2;
	public static byte currentCameraPos = CAMERA_POS_ABOVE;
	/// <summary>
	/// Reordered in place each physics step during play, so array order is race order after
	/// FixedUpdate.
	/// </summary>
	public Controller_LapCounter[] carLapCounter;
	public Controller_LapCounter playerCar_LapCounter;
	public RivalCarAI[] enemyCars;
	public RivalCarAI playerCar;
	public UILabel currentPosition_Player;
	public UILabel totalRacer;
	public UILabel currentLap_Player;
	public UILabel speedoMeter_Label;
	public UILabel expMeter_Label;
	public UILabel moneyMeter_Label;
	public UILabel posMeter_Label;
	public UILabel TimeMeter_Label;
	public UILabel totalLaps;
	public UISprite speedMeter_Left;
	public UISprite speedMeter_Right;
	/// <summary>
	/// Camera targets for the three modes: above, in the car and at the side.
	/// </summary>
	public Transform mainCar;
	public Transform inCar;
	public Transform sideCar;
	public GameObject accButton;
	public GameObject brakeButton;
	public GameObject inGameMenu;
	public GameObject pauseMenu;
	public GameObject gameCompleteMenu;
	public GameObject wrongDir;
	/// <summary>
	/// Cycles 1, 2, 3 and back to 1 in Camera_Clicked; 3 is the side view and has no named
	/// constant.
	/// </summary>
	byte currentCameraMode = CAMERA_POS_ABOVE;
	/// <summary>
	/// Final values computed in SetGameComplete, approached step by step by MakeAnim_Exp and
	/// MakeAnim_Money.
	/// </summary>
	private int targetExp = 0;
	private int targetMoney = 0;
	
	void Awake () {
		// Static fields keep their values across scene loads, so the race values are reset here at
		// every scene start.
		speedoMeter_Label.text = "0 mps";
		Controller_StaticValues.currentTimeTaken = 0f;
		// The race starts in GAME_COUNTING, so timing, ranking, camera switching and pause stay
		// inactive until the state becomes GAME_PLAY.
		Controller_StaticValues.currentGameState = Controller_StaticValues.GAME_COUNTING;
		Controller_StaticValues.isgoingWrong = false;
		Controller_StaticValues.currentSpeed = 0f;
	}
	
	
	// Use this for initialization
	void Start () {
		GameObject.Find("Controller_Sound").GetComponent<Controller_Sound>().Sound_GameMusic_1();
	}
	
	// Update is called once per frame
	void Update () {
		// The position and lap labels end in a slash because the totals have their own labels.
		// Laps is shown plus one, so the first lap reads as 1.
		currentPosition_Player.text = "" + playerCar_LapCounter.currentPosition + "/";
		totalRacer.text = "" + carLapCounter.Length;
		currentLap_Player.text = "" + (playerCar_LapCounter.laps + 1) + "/";
		totalLaps.text = "" + Controller_StaticValues.currentRoundLaps;
		
		// Speedometer update 
		float percentage = Controller_StaticValues.currentSpeed/(float)(Controller_StaticValues.currentTopSpeed * 3.6);
		speedMeter_Left.fillAmount = percentage;
		speedMeter_Right.fillAmount = percentage;
		

		speedoMeter_Label.text = ((int)Controller_StaticValues.currentSpeed).ToString()+" mps";
		
		// Diplay Exp
		expMeter_Label.text = Controller_StaticValues.currentExperience.ToString();
		
		// Display Money
		moneyMeter_Label.text = Controller_StaticValues.currentMoney.ToString();
		
		// Race time advances only during play, so the countdown and pauses add nothing to it.
		if(Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_PLAY){
			Controller_StaticValues.currentTimeTaken += Time.deltaTime;
		}
		
		// The wrong-direction warning can show only during play; in every other state it is
		// switched off.
		if(Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_PLAY){
			if(Controller_StaticValues.isgoingWrong){
				wrongDir.SetActive(true);
			}
			else{
				wrongDir.SetActive(false);
			}
		}
		else{
			wrongDir.SetActive(false);
		}
	}
	
	void FixedUpdate(){
		if(Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_PLAY){
			// Bubble sort by descending score: n-1 passes of n-1 comparisons for n cars. Only a
			// strictly lower score swaps, so tied cars keep their current order.
			for(int i = 0 ; i < carLapCounter.Length - 1; i++){
				for( int j = 0 ; j< carLapCounter.Length - 1; j++){
					if(carLapCounter[j].score < carLapCounter[j+1].score){
						Controller_LapCounter temp = carLapCounter[j];
						carLapCounter[j] = carLapCounter[j+1];
						carLapCounter[j+1] = temp;
					}
				}
			}
			
			// Positions are 1-based, so the highest score gets 1.
			for(int i = 0 ; i < carLapCounter.Length; i++){
				carLapCounter[i].currentPosition = i+1;
			}
		}
	}
	
	public void Camera_Clicked(){
		// Camera changes are ignored outside play.
		if(Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_PLAY){
			currentCameraMode++;
			if(currentCameraMode > 3){
				currentCameraMode = CAMERA_POS_ABOVE;
			}
			SwitchCameraMode();
		}
	}
	
	void SwitchCameraMode () {
		// Needs a Controller_CameraSmoothFollow on Camera.main. Each mode sets target, distance,
		// height and height damping together.
		Controller_CameraSmoothFollow camera = Camera.main.transform.GetComponent<Controller_CameraSmoothFollow>();
		
		switch(currentCameraMode){
			case CAMERA_POS_ABOVE :
				camera.target = mainCar;
				camera.distance = 4f;
				camera.height = 2f;
				camera.heightDamping = 2f;
				break;
			case CAMERA_POS_IN :
				camera.target = inCar;
				camera.distance = .5f;
				camera.height = 0f;
				camera.heightDamping = 5f;
				break;
			case 3 :
				camera.target = sideCar;
				camera.distance = 1.19f;
				camera.height = 0f;
				camera.heightDamping = 5f;
				break;
		}
	}
	
	public void Pause_Clicked(){
		if(Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_PLAY){
			// The state switches to GAME_PAUSE first, then every car is paused and the HUD is
			// hidden while the pause menu slides in.
			Controller_StaticValues.currentGameState = Controller_StaticValues.GAME_PAUSE;			
			for(int i = 0 ; i < enemyCars.Length; i++){
				enemyCars[i].MakeCarPause();
			}
			playerCar.MakeCarPause();
			NGUITools.SetActive(inGameMenu, false);
			pauseMenu.animation.Play("PauseMenu_GoIn");
		}
	}
	
	public void Replay_Clicked(){
		// Works from both the pause menu and the race-complete menu, playing the exit clip on
		// whichever one is showing.
		if(Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_PAUSE){
			NGUITools.SetActive(inGameMenu, true);
			pauseMenu.animation.Play("PauseMenu_GoOut");
			// The 0.2 second delay lets the exit clip start before the reload. Invoke finds the
			// method by name, so renaming LoadSameScene breaks this without a compile error.
			Invoke("LoadSameScene",0.2f);
		}
		else if(Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_FINISHED){
			NGUITools.SetActive(inGameMenu, true);
			gameCompleteMenu.animation.Play("PauseMenu_GoOut");
			Invoke("LoadSameScene",0.2f);
		}
	}
	
	public void Resume_Clicked(){
		if(Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_PAUSE){
			
			Controller_StaticValues.currentGameState = Controller_StaticValues.GAME_PLAY;			
			for(int i = 0 ; i < enemyCars.Length; i++){
				enemyCars[i].MakeCarResume();
			}	
			playerCar.MakeCarResume();		
		}
		// The HUD is restored and the exit clip played even when the state is not GAME_PAUSE; only
		// the resume of cars and state is gated.
		NGUITools.SetActive(inGameMenu, true);
		pauseMenu.animation.Play("PauseMenu_GoOut");
	}
	
	public void Menu_Clicked(){
		// Like replay, this acts only from the pause or finished state and loads the main menu
		// after the same delay.
		if(Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_PAUSE){
			pauseMenu.animation.Play("PauseMenu_GoOut");
			Invoke("LoadMenuScene",0.2f);
		}
		else if(Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_FINISHED){
			gameCompleteMenu.animation.Play("PauseMenu_GoOut");
			Invoke("LoadMenuScene",0.2f);
		}
	}
	
	public void Ok_Clicked(){
		// Only available after finishing; goes to the rest room scene.
		if(Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_FINISHED){
			gameCompleteMenu.animation.Play("PauseMenu_GoOut");
			Invoke("LoadRestRoom",0.2f);
		}
	}
	
	public void LoadSameScene(){
		// Reloads the current scene by index, which runs Awake again and resets the race values.
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void LoadMenuScene(){
		Application.LoadLevel("Scene_MainMenu");
	}
	
	public void LoadLevelScene(){
		Application.LoadLevel("Scene_Levels");
	}
	
	public void LoadRestRoom(){
		Application.LoadLevel("Scene_RestRoom");
	}
	
	public void Acc_Press(){
		// The pedal flags are shared through Controller_StaticValues. Each button scales to 1.2
		// while held and back to 1 on release.
		Controller_StaticValues.isAccPress = true;
		accButton.transform.localScale = new Vector3(1.2f,1.2f,1.2f);
	}
	
	public void Acc_Release(){
		Controller_StaticValues.isAccPress = false;
		accButton.transform.localScale = new Vector3(1,1,1);
	}
	
	public void Brake_Press(){
		Controller_StaticValues.isBrakePress = true;
		brakeButton.transform.localScale = new Vector3(1.2f,1.2f,1.2f);
	}
	
	public void Brake_Release(){
		Controller_StaticValues.isBrakePress = false;
		brakeButton.transform.localScale = new Vector3(1,1,1);
	}

	void OnLevelWasLoaded(int level) {
		// Two seconds after a scene load, the countdown clip plays. An object must exist at the
		// path UI Root/Counting.
		Invoke("StartCounting",2f);		
	}
	
	void StartCounting () {
		GameObject.Find("UI Root/Counting").transform.animation.Play("Counting");
	}
	
	/// <summary>
	/// Runs once at the finish; the GAME_PLAY check blocks repeat calls.
	/// </summary>
	public void SetGameComplete(){
		if(Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_PLAY){
			// The final position divides the round's rewards; for example, round money of 900 at
			// 3rd place adds 300 to current money.
			Controller_StaticValues.currentPosition = playerCar_LapCounter.currentPosition;
			targetMoney = Controller_StaticValues.currentMoney + (Controller_StaticValues.currentRoundMoney / playerCar_LapCounter.currentPosition);
			targetExp = (int)Controller_StaticValues.currentExperience + Controller_StaticValues.currentRoundExp / playerCar_LapCounter.currentPosition;
			
			NGUITools.SetActive(inGameMenu, false);
			gameCompleteMenu.animation.Play("PauseMenu_GoIn");
			// StartAnim runs 0.2 seconds later, after the complete menu has begun sliding in.
			Invoke("StartAnim",0.2f);
			// Leaving GAME_PLAY here stops the timer in Update and the ranking in FixedUpdate.
			Controller_StaticValues.currentGameState = Controller_StaticValues.GAME_FINISHED;
			
			
			int stars = 0;
			bool isUnlock = false;
			
			float minutes = 0;
			float seconds = 0;
			
			// Splits time into whole minutes and seconds rounded to two decimals. For example,
			// 125.456 gives 2 and 5.46, shown as "2 : 5.46". At 60 seconds or less, minutes stays
			// 0.
			if(Controller_StaticValues.currentTimeTaken > 60f){
				minutes = (int)(Controller_StaticValues.currentTimeTaken/60f);
				seconds = Controller_StaticValues.currentTimeTaken - minutes * 60f;
				seconds = Mathf.Round(seconds*100)/100;
			}
			else{
				seconds = Mathf.Round(Controller_StaticValues.currentTimeTaken*100)/100;
			}
			
			TimeMeter_Label.text = minutes.ToString()+" : "+seconds.ToString();
			
			// Only the top three earn stars (3, 2 and 1) and unlock the next level. Places 4 to 10
			// only set the label, and any other position leaves the label as it was with 0 stars.
			switch(playerCar_LapCounter.currentPosition){
				case 1:
					stars = 3;
					isUnlock = true;
					posMeter_Label.text = "1st";
					break;
				case 2:
					stars = 2;
					isUnlock = true;
					posMeter_Label.text = "2nd";
					break;
				case 3:
					stars = 1;
					isUnlock = true;
					posMeter_Label.text = "3rd";
					break;
				case 4:
					posMeter_Label.text = "4th";
					break;
				case 5:
					posMeter_Label.text = "5th";
					break;
				case 6:
					posMeter_Label.text = "6th";
					break;
				case 7:
					posMeter_Label.text = "7th";
					break;
				case 8:
					posMeter_Label.text = "8th";
					break;
				case 9:
					posMeter_Label.text = "9th";
					break;
				case 10:
					posMeter_Label.text = "10th";
					break;
			}
			
			// Each level's block makes three checks against its own static fields. It keeps the
			// higher star count, and keeps the lower best time, where 0 means none yet. It also
			// raises totalUnlocked_Level to the next level's number. Each change is saved through
			// the matching Controller_StaticValues method.
			switch(Controller_StaticValues.currentSelectedLevel){
				case 1: 
					// Stars
					if(Controller_StaticValues.stars_Level_1 < stars){
						Controller_StaticValues.stars_Level_1 = stars;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Stars_Level_1_SetPrefab();
					}
					// Time
					if(Controller_StaticValues.time_Level_1 == 0f
						|| Controller_StaticValues.time_Level_1 > Controller_StaticValues.currentTimeTaken ){
						Controller_StaticValues.time_Level_1 = Controller_StaticValues.currentTimeTaken;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Time_Level_1_SetPrefab();
					}
					// Next Level Unlock
					if(isUnlock){
						// The check only ever raises the unlocked count, so replaying an earlier
						// level never lowers progress.
						if(Controller_StaticValues.totalUnlocked_Level < 2){
							Controller_StaticValues.totalUnlocked_Level = 2;
							GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().TotalUnlocked_SetPrefab();
						}
					}
					break;
				case 2:
					// Stars
					if(Controller_StaticValues.stars_Level_2 < stars){
						Controller_StaticValues.stars_Level_2 = stars;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Stars_Level_2_SetPrefab();
					}
					// Time
					if(Controller_StaticValues.time_Level_2 == 0f
						|| Controller_StaticValues.time_Level_2 > Controller_StaticValues.currentTimeTaken ){
						Controller_StaticValues.time_Level_2 = Controller_StaticValues.currentTimeTaken;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Time_Level_2_SetPrefab();
					}
					// Next Level Unlock
					if(isUnlock){
						if(Controller_StaticValues.totalUnlocked_Level < 3){
							Controller_StaticValues.totalUnlocked_Level = 3;
							GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().TotalUnlocked_SetPrefab();
						}
					}
					break;
				case 3:
					// Stars
					if(Controller_StaticValues.stars_Level_3 < stars){
						Controller_StaticValues.stars_Level_3 = stars;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Stars_Level_3_SetPrefab();
					}
					// Time
					if(Controller_StaticValues.time_Level_3 == 0f
						|| Controller_StaticValues.time_Level_3 > Controller_StaticValues.currentTimeTaken ){
						Controller_StaticValues.time_Level_3 = Controller_StaticValues.currentTimeTaken;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Time_Level_3_SetPrefab();
					}
					// Next Level Unlock
					if(isUnlock){
						if(Controller_StaticValues.totalUnlocked_Level < 4){
							Controller_StaticValues.totalUnlocked_Level = 4;
							GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().TotalUnlocked_SetPrefab();
						}
					}
					break;
				case 4:
					// Stars
					if(Controller_StaticValues.stars_Level_4 < stars){
						Controller_StaticValues.stars_Level_4 = stars;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Stars_Level_4_SetPrefab();
					}
					// Time
					if(Controller_StaticValues.time_Level_4 == 0f
						|| Controller_StaticValues.time_Level_4 > Controller_StaticValues.currentTimeTaken ){
						Controller_StaticValues.time_Level_4 = Controller_StaticValues.currentTimeTaken;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Time_Level_4_SetPrefab();
					}
					// Next Level Unlock
					if(isUnlock){
						if(Controller_StaticValues.totalUnlocked_Level < 5){
							Controller_StaticValues.totalUnlocked_Level = 5;
							GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().TotalUnlocked_SetPrefab();
						}
					}
					break;
				case 5:
					// Stars
					if(Controller_StaticValues.stars_Level_5 < stars){
						Controller_StaticValues.stars_Level_5 = stars;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Stars_Level_5_SetPrefab();
					}
					// Time
					if(Controller_StaticValues.time_Level_5 == 0f
						|| Controller_StaticValues.time_Level_5 > Controller_StaticValues.currentTimeTaken ){
						Controller_StaticValues.time_Level_5 = Controller_StaticValues.currentTimeTaken;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Time_Level_5_SetPrefab();
					}
					// Next Level Unlock
					if(isUnlock){
						if(Controller_StaticValues.totalUnlocked_Level < 6){
							Controller_StaticValues.totalUnlocked_Level = 6;
							GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().TotalUnlocked_SetPrefab();
						}
					}
					break;
				case 6:
					// Stars
					if(Controller_StaticValues.stars_Level_6 < stars){
						Controller_StaticValues.stars_Level_6 = stars;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Stars_Level_6_SetPrefab();
					}
					// Time
					if(Controller_StaticValues.time_Level_6 == 0f
						|| Controller_StaticValues.time_Level_6 > Controller_StaticValues.currentTimeTaken ){
						Controller_StaticValues.time_Level_6 = Controller_StaticValues.currentTimeTaken;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Time_Level_6_SetPrefab();
					}
					// Next Level Unlock
					if(isUnlock){
						if(Controller_StaticValues.totalUnlocked_Level < 7){
							Controller_StaticValues.totalUnlocked_Level = 7;
							GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().TotalUnlocked_SetPrefab();
						}
					}
					break;
				case 7:
					// Stars
					if(Controller_StaticValues.stars_Level_7 < stars){
						Controller_StaticValues.stars_Level_7 = stars;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Stars_Level_7_SetPrefab();
					}
					// Time
					if(Controller_StaticValues.time_Level_7 == 0f
						|| Controller_StaticValues.time_Level_7 > Controller_StaticValues.currentTimeTaken ){
						Controller_StaticValues.time_Level_7 = Controller_StaticValues.currentTimeTaken;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Time_Level_7_SetPrefab();
					}
					// Next Level Unlock
					if(isUnlock){
						if(Controller_StaticValues.totalUnlocked_Level < 8){
							Controller_StaticValues.totalUnlocked_Level = 8;
							GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().TotalUnlocked_SetPrefab();
						}
					}
					break;
				case 8:
					// Stars
					if(Controller_StaticValues.stars_Level_8 < stars){
						Controller_StaticValues.stars_Level_8 = stars;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Stars_Level_8_SetPrefab();
					}
					// Time
					if(Controller_StaticValues.time_Level_8 == 0f
						|| Controller_StaticValues.time_Level_8 > Controller_StaticValues.currentTimeTaken ){
						Controller_StaticValues.time_Level_8 = Controller_StaticValues.currentTimeTaken;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Time_Level_8_SetPrefab();
					}
					// Next Level Unlock
					if(isUnlock){
						if(Controller_StaticValues.totalUnlocked_Level < 9){
							Controller_StaticValues.totalUnlocked_Level = 9;
							GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().TotalUnlocked_SetPrefab();
						}
					}
					break;
				case 9:
					// Stars
					if(Controller_StaticValues.stars_Level_9 < stars){
						Controller_StaticValues.stars_Level_9 = stars;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Stars_Level_9_SetPrefab();
					}
					// Time
					if(Controller_StaticValues.time_Level_9 == 0f
						|| Controller_StaticValues.time_Level_9 > Controller_StaticValues.currentTimeTaken ){
						Controller_StaticValues.time_Level_9 = Controller_StaticValues.currentTimeTaken;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Time_Level_9_SetPrefab();
					}
					// Next Level Unlock
					if(isUnlock){
						if(Controller_StaticValues.totalUnlocked_Level < 10){
							Controller_StaticValues.totalUnlocked_Level = 10;
							GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().TotalUnlocked_SetPrefab();
						}
					}
					break;
				// Level 10 has no next level, so its block has no unlock step.
				case 10:
					// Stars
					if(Controller_StaticValues.stars_Level_10 < stars){
						Controller_StaticValues.stars_Level_10 = stars;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Stars_Level_10_SetPrefab();
					}
					// Time
					if(Controller_StaticValues.time_Level_10 == 0f
						|| Controller_StaticValues.time_Level_10 > Controller_StaticValues.currentTimeTaken ){
						Controller_StaticValues.time_Level_10 = Controller_StaticValues.currentTimeTaken;
						GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Time_Level_10_SetPrefab();
					}
					break;
			}
		}
	}
	
	public void StartAnim(){
		// Starts the result animation chain, ticking every 0.01 seconds.
		InvokeRepeating("MakeAnim_Exp",0f,0.01f);
	}
	
	public void MakeAnim_Exp(){
		// Each tick moves experience by 500 times Time.deltaTime toward targetExp and stores the
		// result as an int. When experience equals the target exactly, it is saved, this repeat
		// stops and the money animation begins, so the two run one after the other.
		Controller_StaticValues.currentExperience = (int)Mathf.MoveTowards(Controller_StaticValues.currentExperience, targetExp, 500*Time.deltaTime);
		if(Controller_StaticValues.currentExperience == targetExp){
			GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().CurrentExperience_SetPrefab();
			CancelInvoke("MakeAnim_Exp");
			InvokeRepeating("MakeAnim_Money",0f,0.01f);
		}
	}
	
	public void MakeAnim_Money(){
		// Money steps the same way. When it reaches targetMoney, it is saved and the repeat stops,
		// ending the chain.
		Controller_StaticValues.currentMoney = (int)Mathf.MoveTowards(Controller_StaticValues.currentMoney, targetMoney,500 * Time.deltaTime);
		if(Controller_StaticValues.currentMoney == targetMoney){
			GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().CurrentMoney_SetPrefab();
			CancelInvoke("MakeAnim_Money");
		}
	}
}
