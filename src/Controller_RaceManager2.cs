/*
 * Runs a single race scene, from spawning the cars to paying out the results. Start spawns six
 * cars on the scene's start transforms, reads the current mode's lap and time limits from
 * Controller_StaticValues and copies the lap counters into the ranking arrays. LoadCars must run
 * before GetLapCounter, because GetLapCounter copies the array that LoadCars fills. During play,
 * Update re-ranks the cars by score each frame, runs the end check for the current mode and
 * refreshes the HUD. When a check ends the race, a mode-specific completion method picks the
 * trophy, rewards and star grade, saves the best star and the car's health to PlayerPrefs, and
 * starts a counting loop. Most shared state lives in static fields of Controller_StaticValues,
 * which other scripts also read and write.
 */
using UnityEngine;
using EasyRoads3D;

/// <summary>
/// Drives one race scene from spawn to results. Everything keys off
/// Controller_StaticValues.currentRace: 1 CR, 2 elimination by lap, 3 elimination by timer, 4 TT, 5
/// CCP, 6 KOTH, 7 endurance. Per-frame checks only run while currentGameState is GAME_PLAY; every
/// finishing path first sets the state to gameComplete so the check cannot fire again on later
/// frames.
/// </summary>
public class Controller_RaceManager2 : MonoBehaviour
{
    /// <summary>
    /// While a finger is on the screen this button is hidden, and it comes back on the first play
    /// frame with no touches. Outside play it is kept hidden every frame.
    /// </summary>
    public GameObject accBrakeButton;
    public Camera camMain;
    public GameObject cam_1;
    /// <summary>
    /// Turned off at every race end and on pause to silence the scene, and turned back on when play
    /// resumes from the pause menu.
    /// </summary>
    public AudioListener aL;

    /// <summary>
    /// Found by object name in Start. Holds the per-class, per-mode best stars and the per-car
    /// health arrays that the completion methods and ReduceHealth_* update and save.
    /// </summary>
    Controller_StaticValues staticClass;
    public GameObject GameComplete_ok_Button;
    public GameObject message_TT;

    /// <summary>
    /// Base of the random cut to rival top speed, set by the GetSpeedDeduction chain before any
    /// rival spawns. Each rival gets a cut between this value and this value plus 10. For example,
    /// engine max 200 with base 20 gives a rival maxSpeed between 170 and 180.
    /// </summary>
    private float speedDeductBy = 0.0f;
    public float levelLoadPercentage = 0f;
    
    /// <summary>
    /// One entry per start slot, including the player's own RivalCarAI at the player's slot. The
    /// pause, resume and race-end loops walk this array. The race-end loops skip entries whose
    /// isPlayerCar is set, while the pause button pauses every entry.
    /// </summary>
    private RivalCarAI[] allCars_RivalScript;
    /// <summary>
    /// Also holds the player's counter, at index 2 (the slot where k + 1 equals playerCarId 3). Its
    /// order never changes after LoadCars, so it is the array copied into
    /// Controller_StaticValues.allCars.
    /// </summary>
    private Controller_LapCounter[] opponentCars_LapCounter;
    private Controller_LapCounter playerCar_LapCounter;

    private GameObject[] opponentCars_gameObject;
    private GameObject playerCar_gameObject;

    /// <summary>
    /// Same counters as the array above but re-sorted in place by score every play frame. An index
    /// here is a rank (index + 1 = position), not a fixed car. Eliminated cars stay in the array
    /// and are only skipped by activeSelf checks.
    /// </summary>
    private Controller_LapCounter[] lapCounters;
    /// <summary>
    /// Allocated only in King of the Hill. It is a second array over the same counters so that it
    /// can be sorted by koth_Score while lapCounters stays sorted by score.
    /// </summary>
    private Controller_LapCounter[] lapCounters_KOTH;

    /// <summary>
    /// Number of speed checkpoints. GetSpeed treats this as the last checkpoint index, after which
    /// index 1 starts the next sampling round.
    /// </summary>
    private int speedCheckPoints_ChildCount;
    
    private int race_StdLapLimit;
    /// <summary>
    /// Counted down in seconds by CheckStdRace_Completion. It starts from the integer part of
    /// Race_CR_TimeLimit, which is used as seconds and, unlike the TT, KOTH and endurance limits,
    /// is not multiplied by 60.
    /// </summary>
    private float race_StdTimeLimit;
    
    /// <summary>
    /// Elimination interval in seconds. race_ETL_Temp counts down from it and is refilled from it
    /// after each timed elimination.
    /// </summary>
    private float race_ETL;
    private float race_ETL_Temp;
    /// <summary>
    /// Seconds left at which the elimination countdown prompt appears, set to 5 in Start.
    /// </summary>
    private float race_ETL_BeginCountAt;

    private float race_ELL;
    /// <summary>
    /// The lap number whose report triggers the next elimination in the lap-based mode. It starts
    /// at 1 and moves up by one per elimination.
    /// </summary>
    private float race_ELL_CurrentLap;

    private float race_TC_LapLimit;
    /// <summary>
    /// Time-trial clock in seconds, counted down each play frame. What is left at the finish also
    /// sets the star grade in Set_RaceTT_GameComplete.
    /// </summary>
    private float race_TC_TimeLimit;

    /// <summary>
    /// Capture-checkpoint clock in seconds, counted down. The two fields below it accumulate
    /// elapsed time and metres driven for Set_RaceCCP_AverageSpeed.
    /// </summary>
    private float race_CCP_TimeLimit;
    private float race_CCP_TimeTaken;
    private float race_CCP_LapLimit;
    private float race_CCP_TotalSpeed;
    private float race_CCP_SpeedRequired;
    /// <summary>
    /// Written by two paths: GetSpeed stores the mean of sampled currentSpeed values, and
    /// Set_RaceCCP_AverageSpeed stores distance over time in mph. CheckCCPRace compares whichever
    /// value was written last against race_CCP_SpeedRequired.
    /// </summary>
    private float race_CCP_AverageSpeed;
    private float race_CCP_AverageSpeedDivider = 0.0f;
    /// <summary>
    /// Index of the last speed checkpoint that was sampled, with 0 meaning none yet. GetSpeed uses
    /// it to accept only forward progress.
    /// </summary>
    private int race_CCP_PrevCallBy = 0;
    private float race_CCP_TotalDistance;
    /// <summary>
    /// Best mph value seen by Set_RaceCCP_AverageSpeed. It is shown in the capture-checkpoint
    /// results text whether the race was won or lost.
    /// </summary>
    private float race_CCP_MaxAvrSpeed;

    private float race_KOTH_LapLimit;
    private float race_KOTH_TimeLimit;
    /// <summary>
    /// King of the Hill points are handed out once per this many seconds (1).
    /// race_KOTH_interval_Temp accumulates frame time toward it.
    /// </summary>
    private float race_KOTH_interval = 1.0f;
    private float race_KOTH_interval_Temp = 0.0f;

    private float race_E_LapsLimit;
    private float race_E_TimeLimit;

    /// <summary>
    /// Cycles 1, 2, 3, 4 and back to 1 as rivals spawn, so the five rivals get materials one, two,
    /// three, four, one.
    /// </summary>
    private int matCount = 1; //This Will Only Be Used To Get Different Colored Cars;

    /// <summary>
    /// GetComponentsInChildren also returns the Positions object's own transform first, at index 0.
    /// That is why the car for loop index i is placed at index i + 1.
    /// </summary>
    Transform[] carInitialPositions;
    
    public GameObject[] UI_RELATED_LABELS_GAMEOBJECTS;
    public UILabel currentLap;
    public UILabel totalLap;
    public UILabel currentTime_Mins;
    public UILabel currentTime_Sec;
    public UILabel currentPos;
    public UILabel currentPos_PostFix;
    public UILabel totalRacer;
    public UILabel currentSpeed;
    public Transform lowerGUI;
    public GameObject gamePlayUI;
    public GameObject gamePauseUI;
    public GameObject[] GAME_COMPLETE_PROMPTS;
    public GameObject gameComplete_Prompt;
    public GameObject RateUs;
    public GameObject trophy;
    public GameObject rankFormat;
    public GameObject message;
    public GameObject message_CCP;
    public GameObject message_ELT;
    public UILabel reward_Label;
    public UILabel gold_Label;
    public UILabel xp_Label;

    /// <summary>
    /// Final values that AnimateStats counts the shared XP, cash and gold totals toward. Each
    /// completion method sets all three from the current totals plus that race's gains.
    /// </summary>
    private int targetReward;
    private int targetXp;
    private int targetGold;
    /// <summary>
    /// Persisted count of finished races, raised by every completion method. GoToMainMenu offers
    /// the rating prompt once it reaches 2 after a win, then resets it.
    /// </summary>
    private int LevelWin;
    /// <summary>
    /// Becomes 1, in memory and in PlayerPrefs, once the player accepts the rating prompt. After
    /// that GoToMainMenu never shows the prompt again.
    /// </summary>
    private int rateuscomplete;

    //RANKINGS
    public UILabel rank_1_Name;
    public UILabel rank_1_Time;
    public UILabel rank_2_Name;
    public UILabel rank_2_Time;
    public UILabel rank_3_Name;
    public UILabel rank_3_Time;
    public UILabel rank_4_Name;
    public UILabel rank_4_Time;
    public UILabel rank_5_Name;
    public UILabel rank_5_Time;
    public Material one;
    public Material two;
    public Material three;
    public Material four;

    /// <summary>
    /// Minimum seconds between speed-label refreshes, so the number does not flicker every frame.
    /// </summary>
    private float updateLimit_Labels = 0.1f;

    public GameObject wrongWay;

    public GameObject averageSpeed_Prompt;
    public UILabel  averageSpeed_Value;
    
    /// <summary>
    /// Set by each end check just before the completion method reads it. Eliminate also sets it
    /// when the player's car is the one removed. GoToMainMenu reads it to decide on the rating
    /// prompt.
    /// </summary>
    bool isRaceLost = false;

    float updateTime_Labels = 0.0f;

    public GameObject eL_Elimination_Prompt;
    public GameObject eT_Elimination_Prompt;

    //New Rank Sprite
    public Sprite goldTrophy;
    public Sprite silverTrophy;
    public Sprite bronzeTrophy;
    public Sprite noTrophy;

    /// <summary>
    /// Loads the persisted counters, finds the shared values object, hides the menus, and sets up
    /// cars and limits for the current mode. It sets the state to counting, so Update's race logic
    /// waits until the state turns to play.
    /// </summary>
    void Start()
    {
        // On a first run the key is created with 0 and LevelWin keeps its default of 0. Otherwise
        // the saved count is loaded.
        if (!PlayerPrefs.HasKey("LevelWin"))
        {
            PlayerPrefs.SetInt("LevelWin", 0);
        }
        else
        {
            LevelWin = PlayerPrefs.GetInt("LevelWin");
        }

        if (!PlayerPrefs.HasKey("rateuscomplete"))
        {
            PlayerPrefs.SetInt("rateuscomplete", 0);
        }
        else
        {
            rateuscomplete = PlayerPrefs.GetInt("rateuscomplete");
        }

        AdEngine._instance.Hide_Ads();
        // GameObject.Find returns null when no object has this name, so the scene must contain a
        // Controller_StaticValues object or this line throws.
        staticClass = GameObject.Find("Controller_StaticValues").GetComponent<Controller_StaticValues>();

        NGUITools.SetActive(gamePauseUI, false);
        NGUITools.SetActive(gamePlayUI, false);
        NGUITools.SetActive(RateUs, false);

        speedCheckPoints_ChildCount = GameObject.Find("CheckPoint_Speed").transform.childCount;

        Controller_StaticValues.currentGameState = Controller_StaticValues.GAME_COUNTING; //at the start of race;
        Controller_LoadingScreen.progress = 0f;

        // Needs at least seven transforms, counting Positions itself, because the six cars read
        // indexes 1 to 6.
        carInitialPositions = GameObject.Find("Positions").transform.GetComponentsInChildren<Transform>();

        // Every mode spawns the cars first. Only then is GetLapCounter run, since it copies the
        // counters that LoadCars creates.
        switch (Controller_StaticValues.currentRace)
        {
            case Controller_StaticValues.ClassicRace:
                LoadCars();
                // Chained assignment: the lap limit is both the local end condition and
                // currentRoundLaps, which UpdateLabels shows as the lap total.
                Controller_StaticValues.currentRoundLaps = race_StdLapLimit = (int)Controller_StaticValues.Race_CR_LapLimit;
                race_StdTimeLimit =(int)Controller_StaticValues.Race_CR_TimeLimit;
                GetLapCounter(); 
                break;
            case Controller_StaticValues.EliminationRace_LapBaseRace:
                LoadCars();
                GetLapCounter();
                // The first call to CheckElbRace_LapLimit with lap 1 triggers the first
                // elimination.
                race_ELL_CurrentLap = 1;
                break;
            case Controller_StaticValues.EliminationRace_TimeBaseRace:
                LoadCars();
                // Both the interval and the live countdown start at 120 s, so the first timed
                // elimination comes two minutes into play.
                race_ETL_Temp = race_ETL = 120.0f; //in secs
                race_ETL_BeginCountAt = 5.0f;
                GetLapCounter(); 
                break;
            case Controller_StaticValues.TimeChallengeRace:
                LoadCars();
                race_TC_LapLimit = (int)Controller_StaticValues.Race_TT_LapLimit;
                Controller_StaticValues.currentRoundLaps = (int)Controller_StaticValues.Race_TT_LapLimit;
                // Race_TT_TimeLimit is in minutes, for example 3 becomes 180 s here. The CCP limit
                // below is already in seconds and is used as it is.
                race_TC_TimeLimit = Controller_StaticValues.Race_TT_TimeLimit*60.0f;
                GetLapCounter(); 
                break;
            case Controller_StaticValues.CaptureCheckPointRace:
                LoadCars();
                GetLapCounter();
                race_CCP_TimeLimit = Controller_StaticValues.Race_CCP_TimeLimit; //IN SECS
                race_CCP_LapLimit = Controller_StaticValues.Race_CCP_LapLimit;
                Controller_StaticValues.currentRoundLaps = (int)race_CCP_LapLimit;
                race_CCP_SpeedRequired = Controller_StaticValues.Race_CCP_SpeedRequired;
                race_CCP_AverageSpeed = 0.0f;
                race_CCP_AverageSpeedDivider = 0.0f;
                // Restarting the checkpoint sequence at 0 means the first sample must come from
                // checkpoint 1.
                race_CCP_PrevCallBy = 0;
                break;
            case Controller_StaticValues.KingOfTheHillRace:
                LoadCars();
                GetLapCounter();
                race_KOTH_LapLimit = Controller_StaticValues.Race_KOTH_LapLimit;
                Controller_StaticValues.currentRoundLaps = (int)race_KOTH_LapLimit;
                // Minutes to seconds, like TT. The 1 s scoring interval and its accumulator are
                // reset here for each new race.
                race_KOTH_TimeLimit = Controller_StaticValues.Race_KOTH_TimeLimit * 60.0f;
                race_KOTH_interval = 1.0f;
                race_KOTH_interval_Temp = 0.0f;
                break;
            case Controller_StaticValues.EnduranceRace:
                LoadCars();
                GetLapCounter();
                race_E_LapsLimit = Controller_StaticValues.Race_ENDU_LapLimit;
                Controller_StaticValues.currentRoundLaps = (int)race_E_LapsLimit;
                race_E_TimeLimit = Controller_StaticValues.Race_ENDU_TimeLimit*60.0f;
                break;
        }
        // Loading-screen progress steps through 70 (end of LoadCars), 90 (end of GetLapCounter)
        // and 100 here.
        Controller_LoadingScreen.progress = 100f;
    }

    /// <summary>
    /// Spawns six cars: the player's car at start slot 3 and rival prefabs in the other five slots.
    /// Each rival gets a material variant, a capped top speed and an id from 1 to 3. The method
    /// collects every car's lap counter and AI script and publishes their transforms as
    /// Controller_StaticValues.allCars.
    /// </summary>
    void LoadCars()
    {
        // Must come first, because the rival top-speed lines below read speedDeductBy, which this
        // chain sets.
        GetSpeedDeduction();

        Controller_StaticValues.totalCarsToLoad = 6;
        // With six cars this is 3, so the player's slot is k = 2 and the player starts on
        // carInitialPositions[3], the third child.
        int playerCarId = Controller_StaticValues.totalCarsToLoad / 2;
        GameObject rival = Resources.Load("prefabs/RivalCar") as GameObject;
        opponentCars_gameObject = new GameObject[Controller_StaticValues.totalCarsToLoad];
        opponentCars_LapCounter = new Controller_LapCounter[Controller_StaticValues.totalCarsToLoad];
        allCars_RivalScript = new RivalCarAI[Controller_StaticValues.totalCarsToLoad];

        int k = 0;
        // Ids cycle 1, 2, 3, and the player's slot also moves the cycle on. Traced over slots 0 to
        // 5, the rival ids are 1, 2, (player), 1, 2, 3.
        int prevInputId = 1;
        for (int i = 0; i < Controller_StaticValues.totalCarsToLoad; i++, k++)
        {
            if (k + 1 != playerCarId)
            {
                opponentCars_gameObject[k] = Instantiate(rival, Vector3.zero, Quaternion.identity) as GameObject;
                opponentCars_gameObject[k].transform.name = "RivalCar";
                // Each car goes to the start transform at index i + 1, because index 0 is the
                // Positions parent itself.
                opponentCars_gameObject[k].transform.position = carInitialPositions[i+1].position;
                opponentCars_gameObject[k].transform.rotation = carInitialPositions[i + 1].rotation;

                switch (matCount)
                {
                    case 1:
                        // Renderer.materials returns an array copy. Only slot 1 is replaced, and
                        // the array must be assigned back for the new material to appear.
                        Material[] mat_1 = opponentCars_gameObject[k].transform.renderer.materials;
                        mat_1[1] = one;
                        opponentCars_gameObject[k].transform.renderer.materials = mat_1;
                        matCount++;
                        break;
                    case 2:
                        Material[] mat_2 = opponentCars_gameObject[k].transform.renderer.materials;
                        mat_2[1] = two;
                        opponentCars_gameObject[k].transform.renderer.materials = mat_2;
                        matCount++;
                        break;
                    case 3:
                        Material[] mat_3 = opponentCars_gameObject[k].transform.renderer.materials;
                        mat_3[1] = three;
                        opponentCars_gameObject[k].transform.renderer.materials = mat_3;
                        matCount++;
                        break;
                    case 4:
                        Material[] mat_4 = opponentCars_gameObject[k].transform.renderer.materials;
                        mat_4[1] = four;
                        opponentCars_gameObject[k].transform.renderer.materials = mat_4;
                        matCount = 1;
                        break;
                }

                opponentCars_LapCounter[k] = opponentCars_gameObject[k].transform.GetComponent<Controller_LapCounter>();
                allCars_RivalScript[k] = opponentCars_gameObject[k].transform.GetComponent<RivalCarAI>();
                // Random.Range with float arguments returns a value between both ends inclusive.
                // Each rival therefore runs between speedDeductBy and speedDeductBy + 10 below the
                // player's engine maximum.
                allCars_RivalScript[k].maxSpeed = Controller_StaticValues.currentMaxEngineValue-(UnityEngine.Random.Range(speedDeductBy, speedDeductBy + 10));
                allCars_RivalScript[k].id = prevInputId;
                opponentCars_LapCounter[k].isPlayerCar = false;
                prevInputId++;
                if (prevInputId > 3)
                {
                    prevInputId = 1;
                }
            }
            else if (k + 1 == playerCarId)
            {
                // ChooseCar leaves playerCar_gameObject unset unless the class is A to E and the
                // vehicle number is 1 or 2, and the next lines need it.
                ChooseCar();
                playerCar_gameObject.transform.name = "SportCoupe_XX";
                playerCar_gameObject.transform.position = carInitialPositions[playerCarId].position;
                playerCar_gameObject.transform.rotation = carInitialPositions[playerCarId].rotation;
                playerCar_LapCounter = playerCar_gameObject.transform.GetComponent<Controller_LapCounter>();
                // The player's AI script is stored in the shared array so that pausing and
                // resuming reach the player's car too. The race-end pause loops skip it through
                // its isPlayerCar flag.
                allCars_RivalScript[k] = playerCar_gameObject.transform.GetComponent<RivalCarAI>();
                playerCar_LapCounter.isPlayerCar = true;
                // The player's counter is placed in the same array as the rivals, so every ranking
                // pass and allCars include the player.
                opponentCars_LapCounter[k] = playerCar_LapCounter;
                playerCar_gameObject.SetActive(true);
                
                prevInputId++;
                if (prevInputId > 3)
                {
                    prevInputId = 1;
                }
            }
        }
        // Built from the unsorted array, so allCars[i] stays tied to start slot i for the whole
        // race.
        Controller_StaticValues.allCars = new Transform[opponentCars_LapCounter.Length];
        for (int i = 0; i < opponentCars_LapCounter.Length; i++)
        {
            Controller_StaticValues.allCars[i] = opponentCars_LapCounter[i].transform;
        }
        Controller_LoadingScreen.progress = 70f;
    }

    //called by this.Start()
    void GetLapCounter()
    {
        // Copies references rather than sharing the array, so the per-frame sorting of lapCounters
        // never reorders opponentCars_LapCounter or the slot-indexed allCars.
        lapCounters = new Controller_LapCounter[Controller_StaticValues.totalCarsToLoad];
        if (Controller_StaticValues.currentRace == Controller_StaticValues.KingOfTheHillRace)
        {
            lapCounters_KOTH = new Controller_LapCounter[Controller_StaticValues.totalCarsToLoad];
        }
        for (int i = 0; i < Controller_StaticValues.totalCarsToLoad; i++)
        {
                lapCounters[i] = opponentCars_LapCounter[i];
                if (Controller_StaticValues.currentRace == Controller_StaticValues.KingOfTheHillRace)
                {
                    // Both ranking arrays point to the same counter objects. koth_Score and
                    // koth_Position set through one array are seen through the other.
                    lapCounters_KOTH[i] = lapCounters[i];
                }
        }
        Controller_LoadingScreen.progress = 90f;
    }

    /// <summary>
    /// The per-frame race logic runs only in GAME_PLAY. In pause or complete, the
    /// accelerate/brake button is just kept hidden.
    /// </summary>
    void Update()
    {
        if (Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_PLAY)
        {
            // Accumulates frame time for the speed-label throttle in UpdateLabels.
            updateTime_Labels += Time.deltaTime;
            // Ranking runs before the mode checks, so KOTH scoring and the completion methods read
            // currentPosition values from this frame.
            ScoreCalculation();
            if (Input.touchCount > 0)
            {
                if (NGUITools.GetActive(accBrakeButton))
                {
                    SetAccBrake_Inactive();
                }
            }
            else
            {
                NGUITools.SetActive(accBrakeButton, true);
            }
            switch(Controller_StaticValues.currentRace)
            {
                case Controller_StaticValues.ClassicRace:
                    CheckStdRace_Completion();
                    break;
                case Controller_StaticValues.EliminationRace_LapBaseRace:
                    // The lap-based elimination mode has no per-frame check here. Its eliminations
                    // happen only through calls to the public CheckElbRace_LapLimit.
                    break;
                case Controller_StaticValues.EliminationRace_TimeBaseRace:
                    CheckEtbRace_TimeLimit();
                    break;
                case Controller_StaticValues.TimeChallengeRace:
                    CheckTCRace_TimeLap();
                    break;
                case Controller_StaticValues.CaptureCheckPointRace:
                    CheckCCPRace();
                    break;
                case Controller_StaticValues.KingOfTheHillRace:
                    CheckKOTHRace_Lap();
                    CheckKOTHPosition();
                    break;
                case Controller_StaticValues.EnduranceRace:
                    CheckEnduranceRace();
                    break;
            }
            
            UpdateLabels();
            // Tilts the lower HUD against the steering input by 6 degrees per unit. For example,
            // full right input 1 gives a −6° roll.
            lowerGUI.rotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, -Controller_StaticValues.currentSteerInput * 6.0f));

            if (Controller_StaticValues.isgoingWrong)
            {
                // The animation starts only when the warning first turns on, so it is not
                // restarted every frame while the car keeps going the wrong way.
                if (!NGUITools.GetActive(wrongWay))
                {
                    NGUITools.SetActive(wrongWay, true);
                    wrongWay.animation.Play("WrongAnimation");
                }
            }
            else if (NGUITools.GetActive(wrongWay))
            {
                wrongWay.animation.Stop();
                NGUITools.SetActive(wrongWay, false);
            }
        }
        else if(Controller_StaticValues.currentGameState == (int)EnumGameStates.gamePause 
            || Controller_StaticValues.currentGameState ==(int)EnumGameStates.gameComplete)
        {
            SetAccBrake_Inactive();
        }
    }

    void FixedUpdate()
    {
    }

#region UPDATE_LABELS
    /// <summary>
    /// Writes the HUD each play frame: lap counter, position with its English suffix, a throttled
    /// speed readout and the mode's remaining time in decimal minutes.
    /// </summary>
    void UpdateLabels()
    {
        // laps holds completed laps, so adding 1 shows the lap in progress. After the first lap is
        // done, laps is 1 and the HUD shows 2.
        currentLap.text = (playerCar_LapCounter.laps+1).ToString();
        totalLap.text = "/" + Controller_StaticValues.currentRoundLaps;
        int posVal;
        // King of the Hill ranks by accumulated points, so it shows koth_Position instead of the
        // score-based currentPosition.
        if (Controller_StaticValues.currentRace == Controller_StaticValues.KingOfTheHillRace)
        {
            currentPos.text = playerCar_LapCounter.koth_Position.ToString();
            posVal = (int)playerCar_LapCounter.koth_Position;
        }
        else
        {
            currentPos.text = playerCar_LapCounter.currentPosition.ToString();
            posVal = playerCar_LapCounter.currentPosition;
        }
        if (updateTime_Labels > updateLimit_Labels)
        {
            updateTime_Labels = 0.0f;
            // Rounded to one decimal and refreshed at most every updateLimit_Labels seconds, using
            // the timer that Update advances.
            currentSpeed.text = System.Math.Round(Controller_StaticValues.currentSpeed, 1).ToString();
        }

        switch (Controller_StaticValues.currentRace)
        {
            case Controller_StaticValues.ClassicRace:
                 // Seconds times 0.0166667, roughly 1/60, gives decimal minutes rounded to two
                 // places. For example, 90 s shows as 1.5, not 1:30.
                 currentTime_Mins.text = System.Math.Round(race_StdTimeLimit * 0.0166667f, 2).ToString();
                break;
            case Controller_StaticValues.EliminationRace_LapBaseRace:
                // Elimination modes have no lap or time target, so the time and lap labels show
                // dashes.
                currentTime_Mins.text = "-";
                currentLap.text = "-/";
                totalLap.text = "-";
                break;
            case Controller_StaticValues.EliminationRace_TimeBaseRace:
                currentTime_Mins.text = "-";
                currentLap.text = "-/";
                totalLap.text = "-";
                break;
            case Controller_StaticValues.TimeChallengeRace:
                currentTime_Mins.text = System.Math.Round(race_TC_TimeLimit * 0.0166667f, 2).ToString();
                break;

            case Controller_StaticValues.CaptureCheckPointRace:
                currentTime_Mins.text = System.Math.Round(race_CCP_TimeLimit * 0.0166667f, 2).ToString();
                break;
            case Controller_StaticValues.KingOfTheHillRace:
                currentTime_Mins.text = System.Math.Round(race_KOTH_TimeLimit * 0.0166667f, 2).ToString();
                break;
            case Controller_StaticValues.EnduranceRace:
                currentTime_Mins.text = System.Math.Round(race_E_TimeLimit * 0.0166667f, 2).ToString();
                break;

        }

        // Only positions 1 to 22 have a suffix. For any other value the label keeps its previous
        // text.
        switch (posVal)
        {
            case 1:     currentPos_PostFix.text = "st"; break;
            case 2:     currentPos_PostFix.text = "nd"; break;
            case 3:     currentPos_PostFix.text = "rd"; break;
            case 4:     currentPos_PostFix.text = "th"; break;
            case 5:     currentPos_PostFix.text = "th"; break;
            case 6:     currentPos_PostFix.text = "th"; break;
            case 7:     currentPos_PostFix.text = "th"; break;
            case 8:     currentPos_PostFix.text = "th"; break;
            case 9:     currentPos_PostFix.text = "th"; break;
            case 10:    currentPos_PostFix.text = "th"; break;
            case 11:    currentPos_PostFix.text = "th"; break;
            case 12:    currentPos_PostFix.text = "th"; break;
            case 13:    currentPos_PostFix.text = "th"; break;
            case 14:    currentPos_PostFix.text = "th"; break;
            case 15:    currentPos_PostFix.text = "th"; break;
            case 16:    currentPos_PostFix.text = "th"; break;
            case 17:    currentPos_PostFix.text = "th"; break;
            case 18:    currentPos_PostFix.text = "th"; break;
            case 19:    currentPos_PostFix.text = "th"; break;
            case 20:    currentPos_PostFix.text = "th"; break;
            case 21:    currentPos_PostFix.text = "st"; break;
            case 22:    currentPos_PostFix.text = "nd"; break;
        }
    }
#endregion

#region /*RACE MANAGER*/
    /// <summary>
    /// Orders lapCounters by score, highest first, and writes each car's 1-based rank into
    /// currentPosition. The bubble sort swaps only on a strict less-than, so cars with equal scores
    /// keep their order from the previous frame.
    /// </summary>
    void ScoreCalculation()
    {
        if (Controller_StaticValues.currentGameState == (int)EnumGameStates.gamePlay)
        {
            // n − 1 full passes over n − 1 adjacent pairs. For six cars that is 5 × 5 comparisons,
            // enough to fully sort even a reversed list.
            for (int i = 0; i < lapCounters.Length - 1; i++)
            {
                for (int j = 0; j < lapCounters.Length - 1; j++)
                {
                    if (lapCounters[j].score < lapCounters[j + 1].score)
                    {
                        Controller_LapCounter temp = lapCounters[j];
                        lapCounters[j] = lapCounters[j + 1];
                        lapCounters[j + 1] = temp;
                    }
                }
            }

            // Rank is array index plus one, so after the sort the highest score gets position 1.
            for (int i = 0; i < lapCounters.Length; i++)
            {
                lapCounters[i].currentPosition = i + 1;
            }
        }
    }

    /// <summary>
    /// Zeroes only some per-mode limits. The CCP lap and speed values, the KOTH values, race_ETL
    /// and race_ELL_CurrentLap keep their values.
    /// </summary>
    public void RaceManager_SetToInitial()
    {
        race_StdLapLimit = 0;
        race_ETL_BeginCountAt = 0;
        race_ELL = 0;
        race_TC_LapLimit = 0;
        race_TC_TimeLimit = 0;
        race_CCP_TimeLimit=0;
        race_E_LapsLimit = 0;
        race_E_TimeLimit = 0;
    }

    //RACE_1
    void CheckStdRace_Completion()
    {
		// The clock is tested before the lap count, so if the clock runs out on the frame the last
		// lap completes, the race counts as lost.
		race_StdTimeLimit -= Time.deltaTime;
		if (race_StdTimeLimit <= 0)
		{
		    isRaceLost = true;
          
			Controller_StaticValues.currentGameState = (int)EnumGameStates.gameComplete;
			Set_RaceCR_GameComplete();
		}
		else if(playerCar_LapCounter.laps+1 > race_StdLapLimit)
		{
            Debug.Log("playerCar_LapCounter.laps+1" + playerCar_LapCounter.laps+1);
		    isRaceLost = false;
			Controller_StaticValues.currentGameState = (int)EnumGameStates.gameComplete;
			Set_RaceCR_GameComplete();
		}
    }

    //RACE_3
    void CheckEtbRace_TimeLimit()
    {
        // Counts down from 120 s. Nothing shows until 5 s remain, then the prompt shows whole
        // seconds left, truncated so that 4.7 reads as 4.
        race_ETL_Temp -= Time.deltaTime;
        
        if (race_ETL_Temp <= race_ETL_BeginCountAt)
        {
            NGUITools.SetActive(eT_Elimination_Prompt, true);
            eT_Elimination_Prompt.transform.GetComponent<UILabel>().text = ((int)race_ETL_Temp).ToString() + " secs to Elimination.";

            if (race_ETL_Temp <= 0)
            {
				// Eliminate may end the race, in which case Update stops calling this method.
				// Otherwise the countdown refills for the next interval.
				Eliminate();
                race_ETL_Temp = race_ETL;
            }
        }
        else
        {
            NGUITools.SetActive(eT_Elimination_Prompt, false);
        }
    }
    
    //RACE_2_3    //Elimination_Prompt 
    void Eliminate()
    {
        // Removes the lowest-ranked car that is still active while more than three remain, and
        // ends the race once three or fewer are left. When it fires: with six cars, the first
        // three calls remove one car each and the fourth call (with three active) shows the
        // results.
        int activeCarsCount = 0;
        for (int j = 0; j < lapCounters.Length; j++)
        {
            if (lapCounters[j].gameObject.activeSelf)
            {
                activeCarsCount++;
            }
        }
        if (activeCarsCount > 3)
        {
            // Walks from the last rank up to index 3 (position 4). The first active car found is
            // the one eliminated, so the top three positions are never removed.
            for (int i = lapCounters.Length - 1; i > 2; i--)//checks to see if last car or not
            {
                if (lapCounters[i].gameObject.activeSelf)
                {
                    eL_Elimination_Prompt.transform.GetComponent<UILabel>().text = "Driver on the last \n Position is Eliminated.";
                    // The player's car is identified by the name LoadCars gave it. Being last
                    // marks the race as lost, but the car is left active by the check below.
                    if (lapCounters[i].transform.name == "SportCoupe_XX")
                    {
                        eL_Elimination_Prompt.transform.GetComponent<UILabel>().text = "You Are \n Eliminated.";
						isRaceLost=true;
                    }
                    if (!lapCounters[i].isPlayerCar)
                    {
                        lapCounters[i].gameObject.SetActive(false);
                    }
                    eL_Elimination_Prompt.animation.Play("Elimination_Prompt_Anim");
                    // When the player is eliminated, the state changes at once so no later check
                    // runs, and the results appear 3 s later, after the prompt animation.
                    if (isRaceLost)
                    {
                        Controller_StaticValues.currentGameState = (int)EnumGameStates.gameComplete;
                        Invoke("Set_RaceEL_GameComplete", 3);
                    }
                    break;
                }
            }
        }
        else
        {
            // The race ends with whatever isRaceLost already holds, which is false unless the
            // player was eliminated earlier.
            Controller_StaticValues.currentGameState = (int)EnumGameStates.gameComplete;
            Set_RaceEL_GameComplete();
        }
    }

    /// <summary>
    /// Only the lap-based elimination mode reacts. A report matching the expected lap eliminates
    /// one car and moves the expectation up by one, so repeated reports of the same lap do nothing.
    /// For example, reports of 1, 1, 2 give eliminations on the first 1 and on the 2.
    /// </summary>
    public void CheckElbRace_LapLimit(int value)
    {
        if (Controller_StaticValues.currentRace == Controller_StaticValues.EliminationRace_LapBaseRace)
        {
            if (value == race_ELL_CurrentLap)
            {
                race_ELL_CurrentLap++;
                Eliminate();
            }
        }
    }
    //RACE_4
    public void CheckTCRace_TimeLap()
    {
        // The outer condition lets either end case through. Inside, the time-out is tested first,
        // so running out of time on the finishing frame counts as a loss.
        race_TC_TimeLimit -= Time.deltaTime;
        if (race_TC_TimeLimit <= 0 || playerCar_LapCounter.laps + 1 > race_TC_LapLimit)
        {
            if (race_TC_TimeLimit <= 0)
            {
                Controller_StaticValues.currentGameState = (int)EnumGameStates.gameComplete;
                isRaceLost = true;
                Set_RaceTT_GameComplete();
            }
            else if (playerCar_LapCounter.laps + 1 > race_TC_LapLimit)
            {
                Controller_StaticValues.currentGameState = (int)EnumGameStates.gameComplete;
                isRaceLost = false;
                Set_RaceTT_GameComplete();
            }
        }
    }
    //RACE_6
    public void CheckKOTHRace_Lap()
    {
        // Three outcomes in priority order: time-out (loss), finishing all laps (win), then a
        // points award each time a full interval has passed. No points are given on a frame that
        // ends the race.
        race_KOTH_interval_Temp += Time.deltaTime;
        race_KOTH_TimeLimit -= Time.deltaTime;
        if (race_KOTH_TimeLimit <= 0)
        {
			isRaceLost=true;
            Controller_StaticValues.currentGameState = (int)EnumGameStates.gameComplete;
            Set_RaceKOTH_GameComplete();
        }
        else if (playerCar_LapCounter.laps + 1 > race_KOTH_LapLimit)
        {
            isRaceLost = false;
            Controller_StaticValues.currentGameState = (int)EnumGameStates.gameComplete;
            Set_RaceKOTH_GameComplete();
        }
		else if(race_KOTH_interval_Temp >=race_KOTH_interval)
		{
            // The accumulator is reset to 0 instead of reduced by the interval, so any fraction of
            // a second beyond the interval is dropped.
            race_KOTH_interval_Temp = 0;
            for (int i = 0; i < lapCounters.Length; i++)
            {
                // Cars that have finished every lap stop earning points.
                if (lapCounters[i].laps + 1 <= race_KOTH_LapLimit)
                {
                    // Points go by the score-based currentPosition from this frame's
                    // ScoreCalculation. With six cars only ranks 1 to 6 occur, earning 6.3, 6.1,
                    // 5.6, 4.2, 3.3 and 2.5 per interval. For example, ten seconds in first place
                    // earns 63 points.
                    switch (lapCounters[i].currentPosition)
                    {
                        case 1:
                            lapCounters[i].koth_Score += 6.3f;
                            break;
                        case 2:
                            lapCounters[i].koth_Score += 6.1f;
                            break;
                        case 3:
                            lapCounters[i].koth_Score += 5.6f;
                            break;
                        case 4:
                            lapCounters[i].koth_Score += 4.2f;
                            break;
                        case 5:
                            lapCounters[i].koth_Score += 3.3f;
                            break;
                        case 6:
                            lapCounters[i].koth_Score += 2.5f;
                            break;
                        case 7:
                            lapCounters[i].koth_Score += 1.9f;
                            break;
                        case 8:
                            lapCounters[i].koth_Score += 1.3f;
                            break;
                        case 9:
                            lapCounters[i].koth_Score += 0.9f;
                            break;
                        case 10:
                            lapCounters[i].koth_Score += 0.3f;
                            break;
                    }
                }
            }
		}
    }

    /// <summary>
    /// Sorts the King of the Hill array by koth_Score, highest first, with the same strict-compare
    /// bubble sort as ScoreCalculation. It writes each car's 1-based rank into koth_Position, which
    /// the HUD and the KOTH results read.
    /// </summary>
    void CheckKOTHPosition()
    {
        for (int i = 0; i < lapCounters_KOTH.Length - 1; i++)
        {
            for (int j = 0; j < lapCounters_KOTH.Length - 1; j++)
            {
                if (lapCounters_KOTH[j].koth_Score < lapCounters_KOTH[j + 1].koth_Score)
                {
                    Controller_LapCounter temp = lapCounters_KOTH[j];
                    lapCounters_KOTH[j] = lapCounters_KOTH[j + 1];
                    lapCounters_KOTH[j + 1] = temp;
                }
            }
        }

        for (int i = 0; i < lapCounters_KOTH.Length; i++)
        {
            lapCounters_KOTH[i].koth_Position = i + 1;
        }
    }

    //RACE_7
    public void CheckEnduranceRace()
    {
        // Here the lap finish is tested before the time-out. Completing the last lap on the frame
        // the clock reaches zero counts as a win, unlike the classic and time-trial checks.
        race_E_TimeLimit -= Time.deltaTime;

        if (playerCar_LapCounter.laps + 1 > race_E_LapsLimit || race_E_TimeLimit <= 0)
        {
            if (playerCar_LapCounter.laps + 1 > race_E_LapsLimit)
            {
                Controller_StaticValues.currentGameState = (int)EnumGameStates.gameComplete;
                isRaceLost = false;
                Set_RaceENDU_GameComplete();
            }
            else if (race_E_TimeLimit <= 0)
            {
                Controller_StaticValues.currentGameState = (int)EnumGameStates.gameComplete;
                isRaceLost = true;
                Set_RaceENDU_GameComplete();
            }
        }
    }

    //RACE_5
    public void GetSpeed(int calledBy)
    {
        // Adds one speed sample each time the player reaches a speed checkpoint further along than
        // the last one sampled. Skipped checkpoints are allowed, and repeats or earlier
        // checkpoints are ignored. After the last checkpoint (speedCheckPoints_ChildCount),
        // checkpoint 1 starts a new round. With four checkpoints, the calls 1, 2, 2, 4, 3, 1 take
        // samples at 1, 2, 4 and the final 1.
        if (race_CCP_PrevCallBy == 0)
        {
            // Until something has been sampled, only checkpoint 1 is accepted, so the sequence
            // always starts from the start of the loop.
            if(calledBy==1)
            {
                race_CCP_PrevCallBy = calledBy;
                // The divider counts the samples, so two samples of 100 and 120 give 220 / 2 = 110.
                race_CCP_AverageSpeedDivider += 1.0f;
                race_CCP_TotalSpeed += Controller_StaticValues.currentSpeed;
                race_CCP_AverageSpeed = race_CCP_TotalSpeed / race_CCP_AverageSpeedDivider;
            }
        }
        else if (calledBy > race_CCP_PrevCallBy )
        {
            race_CCP_PrevCallBy = calledBy;
            race_CCP_AverageSpeedDivider += 1.0f;
            race_CCP_TotalSpeed += Controller_StaticValues.currentSpeed;
            race_CCP_AverageSpeed = race_CCP_TotalSpeed / race_CCP_AverageSpeedDivider;
        }
        else if (race_CCP_PrevCallBy == speedCheckPoints_ChildCount && calledBy == 1)
        {
            race_CCP_PrevCallBy = calledBy;
            race_CCP_AverageSpeedDivider += 1.0f;
            race_CCP_TotalSpeed += Controller_StaticValues.currentSpeed;
            race_CCP_AverageSpeed = race_CCP_TotalSpeed / race_CCP_AverageSpeedDivider;
        }
    }

    //RACE_5
    public void CheckCCPRace()
    {
        // Accumulates time and distance every play frame for Set_RaceCCP_AverageSpeed. The
        // velocity magnitude is in metres per second, so the distance is in metres.
        race_CCP_TimeLimit -= Time.deltaTime;
        race_CCP_TimeTaken += Time.deltaTime;
        race_CCP_TotalDistance += playerCar_gameObject.rigidbody.velocity.magnitude * Time.deltaTime;
        // Test order decides ties: time-out is a loss, then reaching the required average is a
        // win, then running out of laps is a loss. A frame that both meets the speed and passes
        // the lap limit is therefore a win.
        if (race_CCP_TimeLimit < 0 || playerCar_LapCounter.laps + 1 > race_CCP_LapLimit || race_CCP_AverageSpeed >= race_CCP_SpeedRequired)
        {
            if (race_CCP_TimeLimit < 0)
            {
                Controller_StaticValues.currentGameState = (int)EnumGameStates.gameComplete;
                isRaceLost = true;
                Set_RaceCCP_GameComplete();
            }
            else if (race_CCP_AverageSpeed >= race_CCP_SpeedRequired)
            {
                Controller_StaticValues.currentGameState = (int)EnumGameStates.gameComplete;
                isRaceLost = false;
                Set_RaceCCP_GameComplete();
            }
            else if(playerCar_LapCounter.laps+1>race_CCP_LapLimit)
            {
                Controller_StaticValues.currentGameState = (int)EnumGameStates.gameComplete;
                isRaceLost = true;
                Set_RaceCCP_GameComplete();
            }
        }
    }
    /// <summary>
    /// Turns distance over elapsed time into mph. For example, 2000 m in 100 s is 20 m/s, which is
    /// 72 km/h (× 3.6) and about 44.74 mph (× 0.621371). If it is called before any play frame has
    /// run, both totals are 0 and the float division gives NaN.
    /// </summary>
    public void Set_RaceCCP_AverageSpeed()
    {
        if (Controller_StaticValues.currentRace == Controller_StaticValues.CaptureCheckPointRace)
        {
            // Overwrites any checkpoint-sampled average with the whole-race mean, so the CCP end
            // check then compares this value with the required speed.
            race_CCP_AverageSpeed = race_CCP_TotalDistance / race_CCP_TimeTaken; //in m/sec
            race_CCP_AverageSpeed = race_CCP_AverageSpeed * 3.6f * 0.621371f;
            race_CCP_AverageSpeed = (float)System.Math.Round(race_CCP_AverageSpeed, 2);
            averageSpeed_Value.text = race_CCP_AverageSpeed.ToString () +" mph";
            averageSpeed_Prompt.animation.Play("AverageSpeed_PropmtIn_Anim");
            if (race_CCP_MaxAvrSpeed <race_CCP_AverageSpeed)
            {
                race_CCP_MaxAvrSpeed = race_CCP_AverageSpeed;
            }
        }
    }
#endregion

#region /* ON FINISH=> END TIME*/
    /// <summary>
    /// Shared end-of-race sequence, here for CCP: mute, hide the HUD, show the results panel,
    /// grade, save the best stars, wear down health, then count the rewards up. The OK button stays
    /// hidden until AnimateStats reaches the XP, dollar and gold targets.
    /// </summary>
    void Set_RaceCCP_GameComplete()
    {
        aL.enabled = false;//stops custom sound
        // A camera-point value outside the 1 to 3 range that CameraButton_Pressed cycles through.
        Controller_StaticValues.CameraPoint = 100;
        NGUITools.SetActive(averageSpeed_Prompt, false);
        NGUITools.SetActive(gamePlayUI, false);
        NGUITools.SetActive(gameComplete_Prompt, true);
        NGUITools.SetActive(GameComplete_ok_Button, false);

        // Raised whether the race is won or lost. It is written to PlayerPrefs only in
        // GoToMainMenu.
        LevelWin++;

        // Grades by how far short of the target the result fell. Required 60 with an average of 45
        // gives 15, which is 2 stars. Meeting or beating the target gives 3 stars, and falling
        // short by more than 20 gives 1.
        float targetAverageSpeedDiff = race_CCP_SpeedRequired - race_CCP_AverageSpeed;

        int star = 0;
        if (targetAverageSpeedDiff <= 0)
        {
            star = 3;
        }
        else if (targetAverageSpeedDiff <= 20)
        {
            star = 2;
        }
        else
        {
            star = 1;
        }

        // Gold here follows the star grade instead of a finishing position: 3, 2 and 1 stars map
        // to the first, second and third position gold amounts.
        int starRatioGold = 1;
        switch (star)
        {
            case 3:
                starRatioGold = Controller_StaticValues.pos_1_Gold;
                break;
            case 2:
                starRatioGold = Controller_StaticValues.pos_2_Gold;
                break;
            case 1:
                starRatioGold = Controller_StaticValues.pos_3_Gold;
                break;
        }
        string retryText = "\n Upgrade to perform better.";
        if (!Controller_StaticValues.isCareer)
        {
            retryText = "Try Again to clear challenge.";
        }

        // A loss still pays 100 XP, 50 cash and the star-based gold. Unlike the other completion
        // methods, this one leaves the rival cars running.
        if (isRaceLost)
        {
            targetXp = Controller_StaticValues.currentXP + 100;
            targetReward = Controller_StaticValues.currentMoney_Dollar + 50;
            targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
            NGUITools.SetActive(rankFormat, false);
            NGUITools.SetActive(message, true);
            message.transform.GetComponent<UILabel>().text = "You Lose.";
            message_CCP.transform.GetComponent<UILabel>().text = "Maximum Speed is  : " + race_CCP_MaxAvrSpeed.ToString() + "mph" + retryText;
            NGUITools.SetActive(trophy, true);
            trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = noTrophy;
        }
        else
        {
            targetXp = Controller_StaticValues.currentXP + 500;
            targetReward = (int)(Controller_StaticValues.currentMoney_Dollar + Controller_StaticValues.Race_CCP_Reward);
            targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
            NGUITools.SetActive(rankFormat, false);
            NGUITools.SetActive(message, true);
            message.transform.GetComponent<UILabel>().text = "You Win.";
            message_CCP.transform.GetComponent<UILabel>().text = "Maximum Speed is : " + race_CCP_MaxAvrSpeed.ToString() + "mph" + retryText;
            NGUITools.SetActive(trophy, true);
            trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = goldTrophy;
        }

        // In career mode, the star for the current class is saved only when it beats the stored
        // best, so a weaker retry never lowers it.
        if (Controller_StaticValues.isCareer)
        {
            switch (Controller_StaticValues.currentClass)
            {
                case Controller_StaticValues.CLASS_A:
                    if (staticClass.star_A_CCP < star)
                    {
                        staticClass.star_A_CCP = star;
                        PlayerPrefs.SetInt("star_A_CCP", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_B:
                    if (staticClass.star_B_CCP < star)
                    {
                        staticClass.star_B_CCP = star;
                        PlayerPrefs.SetInt("star_B_CCP", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_C:
                    if (staticClass.star_C_CCP < star)
                    {
                        staticClass.star_C_CCP = star;
                        PlayerPrefs.SetInt("star_C_CCP", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_D:
                    if (staticClass.star_D_CCP < star)
                    {
                        staticClass.star_D_CCP = star;
                        PlayerPrefs.SetInt("star_D_CCP", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_E:
                    if (staticClass.star_E_CCP < star)
                    {
                        staticClass.star_E_CCP = star;
                        PlayerPrefs.SetInt("star_E_CCP", star);
                    }
                    break;
            }
        }

		ReduceHealth_20();
        gameComplete_Prompt.animation.Play("GameComplete_Entry_Anim");
        Invoke("Message_In",0.5f);
        Invoke("Reward_Value_In", 1f);
        // Ticks every 0.01 s, stepping XP, cash and gold one unit per tick toward their targets.
        // Stopping waits for all three to reach their targets.
        InvokeRepeating ("AnimateStats",1.5f,0.01f);
    }
    //RACE_1
    void Set_RaceCR_GameComplete()
    {
        // Ends a classic race. It pauses the rivals, ranks the cars that finished by their finish
        // times, fills a five-row table of names and minutes, and then pays out by the player's
        // score-based position.
        Debug.Log("Set_RaceCR_GameComplete()");
		aL.enabled = false;//stops custom sound

        /*=====PAUSING ALL THE RIVAL CARS=====*/
        foreach (var item in allCars_RivalScript)
        {
            if (!item.isPlayerCar)
            {
                item.MakeCarPause();
            }
        }

        NGUITools.SetActive(averageSpeed_Prompt, false);
        NGUITools.SetActive(gamePlayUI, false);
        NGUITools.SetActive(gameComplete_Prompt, true);
        NGUITools.SetActive(GameComplete_ok_Button, false);

        LevelWin++;

        // Counts finishers first so the result array can be sized exactly, and the second pass
        // fills it in the original rank order.
        int finishedRacersCount = 0;
        for (int i = 0; i < lapCounters.Length; i++)
        {
            if (lapCounters[i].isRace_CR_Completed)
            {
                finishedRacersCount++;
            }
        }

        Controller_LapCounter[] completedRacers = new Controller_LapCounter[finishedRacersCount];

        int k = 0;
        for (int i = 0; i < lapCounters.Length; i++)
        {
            if (lapCounters[i].isRace_CR_Completed)
            {
                completedRacers[k] = lapCounters[i];
                k++;
            }
        }

        //LETS SORT THEM
        for (int i = 0; i < completedRacers.Length - 1; i++)
        {
            for (int j = 0; j < completedRacers.Length - 1; j++)
            {
                if (completedRacers[j].time_CR_Race > completedRacers[j + 1].time_CR_Race)
                {
                    Controller_LapCounter temp = completedRacers[j];
                    completedRacers[j] = completedRacers[j + 1];
                    completedRacers[j + 1] = temp;
                }
            }
        }

        //NOW TO SET POSITION
        for (int i = 0; i < completedRacers.Length; i++)
        {
            // position_Race_CR is the finish-time rank among finishers only. Non-finishers keep
            // whatever value they had.
            completedRacers[i].position_Race_CR = i + 1;
        }

        // Five table rows, with -1 marking a row that has no time yet. Times are shown in decimal
        // minutes, and the default names fill rows not taken by the player.
        float[] otherCarTime = new float[] { -1, -1, -1, -1, -1 };
        string[] otherCarName = new string[] { "Feurian", "Hitman", "Robert", "Fasci", "Wildy" };
        int playerCarResId = -1;
        for (int i = 0; i < System.Math.Min(completedRacers.Length, otherCarTime.Length); i++)
        {
            otherCarTime[i] =(float) System.Math.Round(completedRacers[i].time_CR_Race * 0.0166667f, 2);
            if (completedRacers[i].isPlayerCar)
            {
                playerCarResId = i;
            }
        }
        // The "You" row and all rewards below follow the player's live currentPosition from the
        // score ranking, which can differ from the finish-time order.
        playerCarResId = playerCar_LapCounter.currentPosition;
        Debug.Log("playerCarResId" + playerCarResId);
        // A position from 1 to 5 puts "You" and the player's own time in that row. Position 6
        // leaves all five default names.
        if (playerCarResId >= 0 && playerCarResId < 6)
        {
            otherCarName[playerCarResId - 1] = "You";
            otherCarTime[playerCarResId - 1] = (float)System.Math.Round(playerCar_LapCounter.time_CR_Race * 0.0166667f, 2);
        }

        // Slots still at -1 are filled with the previous slot's time plus a random 0.1–0.5 min, so
        // the table reads in order. An empty slot 0 (no racer finished ahead) starts from 0.
        for (int i = 0; i < otherCarTime.Length; i++)
        {
            if (otherCarTime[i] == -1)
            {
                otherCarTime[i] = (float)System.Math.Round((i > 0 ? otherCarTime[i - 1] : 0) + UnityEngine.Random.Range(0.1f, 0.5f), 2);
            }
        }
        NGUITools.SetActive(rankFormat, true);
        rank_1_Name.text = otherCarName[0];
        rank_2_Name.text = otherCarName[1];
        rank_3_Name.text = otherCarName[2];
        rank_4_Name.text = otherCarName[3];
        rank_5_Name.text = otherCarName[4];

        rank_1_Time.text = otherCarTime[0].ToString();
        rank_2_Time.text = otherCarTime[1].ToString();
        rank_3_Time.text = otherCarTime[2].ToString();
        rank_4_Time.text = otherCarTime[3].ToString();
        rank_5_Time.text = otherCarTime[4].ToString();

        // Positions 1 to 3 get their configured gold amounts, and every other position gets 1.
        int starRatioGold = 1;
        switch (playerCarResId)
        {
            case 1:
                starRatioGold = Controller_StaticValues.pos_1_Gold;
                break;
            case 2:
                starRatioGold = Controller_StaticValues.pos_2_Gold;
                break;
            case 3:
                starRatioGold = Controller_StaticValues.pos_3_Gold;
                break;
        }
        // A time-out pays 10 XP and 10 cash plus the position-based gold, and shows no trophy.
        if (isRaceLost)
        {
            targetXp = Controller_StaticValues.currentXP + 10;
            targetReward = Controller_StaticValues.currentMoney_Dollar + 10;
            targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
            NGUITools.SetActive(message, true);
            message.transform.GetComponent<UILabel>().text="You Lose.";
            NGUITools.SetActive(trophy,true);
            trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = noTrophy;
        }
        else
        {
            NGUITools.SetActive(message, true);
            NGUITools.SetActive(trophy, true);
            // Cash scales with position: 1st gets the full Race_CR_Reward, 2nd half and 3rd a
            // third. Lower places get reward / (position + 1), truncated to int, so a reward of
            // 900 at 4th gives 180.
            switch (playerCarResId)
            {
                case 1:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = goldTrophy;
                    targetXp = Controller_StaticValues.currentXP + 700;
                    targetReward = (int)(Controller_StaticValues.currentMoney_Dollar + Controller_StaticValues.Race_CR_Reward);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "1st";
                    break;
                case 2:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = silverTrophy;
                    targetXp = Controller_StaticValues.currentXP + 500;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_CR_Reward / 2);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "2nd";
                    break;
                case 3:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = bronzeTrophy;
                    targetXp = Controller_StaticValues.currentXP + 300;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_CR_Reward / 3);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "3rd";
                    break;
                default:

                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = noTrophy;
                    targetXp = Controller_StaticValues.currentXP + 100;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_CR_Reward / (playerCarResId + 1));
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "No position.";
                    break;
            }
        }
            
        // Classic mode never grades below 1 star, even for a loss or a position below third.
        int star=0;
        switch(playerCarResId)
        {
            case 1:    
                star = 3;
                break;
            case 2: 
                star = 2;
                break;
            case 3:  
                star = 1;
                break;
            default: 
                star = 1;
                break;
        }
        
        if (Controller_StaticValues.isCareer)
        {
            switch (Controller_StaticValues.currentClass)
            {
                case Controller_StaticValues.CLASS_A:
                    if (staticClass.star_A_CR < star)
                    {
                        staticClass.star_A_CR = star;
                        PlayerPrefs.SetInt("star_A_CR", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_B:
                    if (staticClass.star_B_CR < star)
                    {
                        staticClass.star_B_CR = star;
                        PlayerPrefs.SetInt("star_B_CR", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_C:
                    if (staticClass.star_C_CR < star)
                    {
                        staticClass.star_C_CR = star;
                         PlayerPrefs.SetInt("star_C_CR", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_D:
                    if (staticClass.star_D_CR < star)
                    {
                        staticClass.star_D_CR = star;
                        PlayerPrefs.SetInt("star_D_CR", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_E:
                    if (staticClass.star_E_CR < star)
                    {
                        staticClass.star_E_CR = star;
                        PlayerPrefs.SetInt("star_E_CR", star);
                    }
                    break;
                }
            }

			ReduceHealth_20();
        gameComplete_Prompt.animation.Play("GameComplete_Entry_Anim");
        Invoke("Message_In", 0.5f);
        Invoke("Reward_Value_In", 1f);
        // The rank table is shown in this mode, unlike the CCP and elimination results.
        Invoke("RankFormat_In", 0.5f);
        InvokeRepeating("AnimateStats", 1.5f, 0.01f);
    }
    //RACE_2_3
    public void Set_RaceEL_GameComplete()
    {
        // Hides the elimination countdown in case a timed elimination ended the race while it was
        // showing.
        NGUITools.SetActive(eT_Elimination_Prompt, false);
        aL.enabled = false;

        /*=====PAUSING ALL THE RIVAL CARS=====*/
        foreach (var item in allCars_RivalScript)
        {
            if (!item.isPlayerCar)
            {
                item.MakeCarPause();
            }
        }

        NGUITools.SetActive(averageSpeed_Prompt, false);
        NGUITools.SetActive(gamePlayUI, false);
        NGUITools.SetActive(gameComplete_Prompt, true);
        NGUITools.SetActive(GameComplete_ok_Button, false);
        NGUITools.SetActive(rankFormat, false);
        LevelWin++;

        // The result is the player's score-based rank at the moment the race ends.
        int playerCarResId = playerCar_LapCounter.currentPosition;

        int starRatioGold = 1;
        switch (playerCarResId)
        {
            case 1:
                starRatioGold = Controller_StaticValues.pos_1_Gold;
                break;
            case 2:
                starRatioGold = Controller_StaticValues.pos_2_Gold;
                break;
            case 3:
                starRatioGold = Controller_StaticValues.pos_3_Gold;
                break;
        }
       string retryText = "\n Upgrade to perform better.";
        if (!Controller_StaticValues.isCareer)
        {
            retryText = "Try Again to clear challenge.";
        }

        if (isRaceLost)
        {
            targetXp = Controller_StaticValues.currentXP + 10;
            targetReward = Controller_StaticValues.currentMoney_Dollar + 10;
            targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
            NGUITools.SetActive(message, true);
            message.transform.GetComponent<UILabel>().text = "You Lose.";
            message_ELT.transform.GetComponent<UILabel>().text = retryText;
            NGUITools.SetActive(trophy, true);
            trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = noTrophy;
        }
        else
        {
            NGUITools.SetActive(message, true);
            NGUITools.SetActive(trophy, true);
            switch (playerCarResId)
            {
                case 1:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = goldTrophy;
                    targetXp = Controller_StaticValues.currentXP + 700;
                    targetReward = (int)(Controller_StaticValues.currentMoney_Dollar + Controller_StaticValues.Race_EL_Reward);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "1st";
                    message_ELT.transform.GetComponent<UILabel>().text = "Congratulation. You Cleared the Challenge";
                    break;
                case 2:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = silverTrophy;
                    targetXp = Controller_StaticValues.currentXP + 500;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_EL_Reward / 2);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "2nd";
                    message_ELT.transform.GetComponent<UILabel>().text = "You can perform better to get to the top.";
                    break;
                case 3:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = bronzeTrophy;
                    targetXp = Controller_StaticValues.currentXP + 300;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_EL_Reward / 3);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "3rd";
                    message_ELT.transform.GetComponent<UILabel>().text = "You can perform better to get to the top.";
                    break;
                default:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = noTrophy;
                    targetXp = Controller_StaticValues.currentXP + 100;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_EL_Reward / (playerCarResId+1));
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "No Position.";
                    message_ELT.transform.GetComponent<UILabel>().text = "You can perform better to get to the top.";
                    break;
            }
        }
        int star = 0;
        switch (playerCarResId)
        {
            case 1:
                star = 3;
                break;
            case 2:
                star = 2;
                break;
            case 3:
                star = 1;
                break;
            default:
                // Elimination results below third grade as 0 stars, so they never raise a stored
                // best.
                star = 0;
                break;
        }
        
        if (Controller_StaticValues.isCareer)
        {
            switch (Controller_StaticValues.currentClass)
            {
                case Controller_StaticValues.CLASS_A:
                    // One method serves both elimination modes. The lap-based mode saves to the
                    // _EL star and the timed mode to the _ET star.
                    if (Controller_StaticValues.currentRace == Controller_StaticValues.EliminationRace_LapBaseRace)
                    {
                        if (staticClass.star_A_EL < star)
                        {
                            staticClass.star_A_EL = star;
                            PlayerPrefs.SetInt("star_A_EL", star);
                        }
                    }
                    else
                    {
                        if (staticClass.star_A_ET < star)
                        {
                            staticClass.star_A_ET = star;
                            PlayerPrefs.SetInt("star_A_ET", star);
                        }
                    }
                    break;
                case Controller_StaticValues.CLASS_B:
                    if (Controller_StaticValues.currentRace == Controller_StaticValues.EliminationRace_LapBaseRace)
                    {
                        if (staticClass.star_B_EL < star)
                        {
                            staticClass.star_B_EL = star;
                            PlayerPrefs.SetInt("star_B_EL", star);
                        }
                    }
                    else
                    {
                        if (staticClass.star_B_ET < star)
                        {
                            staticClass.star_B_ET = star;
                            PlayerPrefs.SetInt("star_B_ET", star);
                        }
                    }
                        break;
                case Controller_StaticValues.CLASS_C: 
                        if (Controller_StaticValues.currentRace == Controller_StaticValues.EliminationRace_LapBaseRace)
                    {
                        if (staticClass.star_C_EL < star)
                        {
                            staticClass.star_C_EL = star;
                            PlayerPrefs.SetInt("star_C_EL", star);
                        }
                    }
                    else
                    {
                        if (staticClass.star_C_ET < star)
                        {
                            staticClass.star_C_ET = star;
                            PlayerPrefs.SetInt("star_C_ET", star);
                        }
                    }
                    break;
                case Controller_StaticValues.CLASS_D: 
                    if (Controller_StaticValues.currentRace == Controller_StaticValues.EliminationRace_LapBaseRace)
                    {
                        if (staticClass.star_D_EL < star)
                        {
                            staticClass.star_D_EL = star;
                            PlayerPrefs.SetInt("star_D_EL", star);
                        }
                    }
                    else
                    {
                        if (staticClass.star_D_ET < star)
                        {
                            staticClass.star_D_ET = star;
                            PlayerPrefs.SetInt("star_D_ET", star);
                        }
                    }
                    break;
                case Controller_StaticValues.CLASS_E: 
                    if (Controller_StaticValues.currentRace == Controller_StaticValues.EliminationRace_LapBaseRace)
                    {
                        if (staticClass.star_E_EL < star)
                        {
                            staticClass.star_E_EL = star;
                            PlayerPrefs.SetInt("star_E_EL", star);
                        }
                    }
                    else
                    {
                        if (staticClass.star_E_ET < star)
                        {
                            staticClass.star_E_ET = star;
                            PlayerPrefs.SetInt("star_E_ET", star);
                        }
                    }
                    break;
            }       
        }

		ReduceHealth_20();
        gameComplete_Prompt.animation.Play("GameComplete_Entry_Anim");
        Invoke("Message_In", 0.5f);
        Invoke("Reward_Value_In", 1f);
        InvokeRepeating("AnimateStats", 1.5f, 0.01f);
    }
    //RACE_7
    public void Set_RaceENDU_GameComplete()
    {
        // Ends an endurance race. It pauses the rivals and builds a five-row table from the
        // current score ranking: the leader's endurance time first, then made-up gaps. It grades
        // and saves stars, wears the car's health, and pays out by the player's rank in that
        // table.
        aL.enabled = false;

        /*=====PAUSING ALL THE RIVAL CARS=====*/
        foreach (var item in allCars_RivalScript)
        {
            if (!item.isPlayerCar)
            {
                item.MakeCarPause();
            }
        }
 
        NGUITools.SetActive(averageSpeed_Prompt, false);
        NGUITools.SetActive(gamePlayUI, false);
        NGUITools.SetActive(gameComplete_Prompt, true);
        NGUITools.SetActive(GameComplete_ok_Button, false);
        NGUITools.SetActive(rankFormat, true);
        LevelWin++;

        float[] otherCarTime = new float[] { -1, -1, -1, -1, -1 };
        string[] otherCarName = new string[] { "Feurian", "Hitman", "Robert", "Fasci", "Wildy" };
        int playerCarResId = -1;
        // Runs for indexes 0 to 4 with six cars, so only the top five ranks are examined. Row 0
        // gets the leader's time in minutes, and rows 1 to 4 each add a random 0.1 to 0.5 minutes
        // to the row before.
        for (int i = 0; i < lapCounters.Length - 1; i++)
        {
            if (i == 0)
            {
                otherCarTime[i] = (float)System.Math.Round(lapCounters[i].time_ENDU_Race*0.0166667f, 2);
            }
            else if (otherCarTime[i] == -1)
            {
                otherCarTime[i] = (float)System.Math.Round(otherCarTime[i-1] + UnityEngine.Random.Range(0.1f, 0.5f), 2);
            }
            if (lapCounters[i].isPlayerCar)
            {
                // The player's rank is their index in the score order plus one, for example index
                // 3 gives 4th.
                playerCarResId = i + 1;
            }
        }
        if (playerCarResId == -1)
        {
            // A player not among the top five is treated as last place, lapCounters.Length, which
            // is 6 here.
            playerCarResId = lapCounters.Length;
        }

        if (playerCarResId > 0 && playerCarResId < 6)
        {
            otherCarName[playerCarResId - 1] = "You";
        }
        rank_1_Name.text = otherCarName[0];
        rank_2_Name.text = otherCarName[1];
        rank_3_Name.text = otherCarName[2];
        rank_4_Name.text = otherCarName[3];
        rank_5_Name.text = otherCarName[4];

        rank_1_Time.text = otherCarTime[0].ToString();
        rank_2_Time.text = otherCarTime[1].ToString();
        rank_3_Time.text = otherCarTime[2].ToString();
        rank_4_Time.text = otherCarTime[3].ToString();
        rank_5_Time.text = otherCarTime[4].ToString();
        int star = 0;
        switch (playerCarResId)
        {
            case 1:
                star = 3;
                break;
            case 2:
                star = 2;
                break;
            case 3:
                star = 1;
                break;
            // Endurance finishes below third still grade as 1 star.
            default:
                star = 1;
                break;
        }

        if (Controller_StaticValues.isCareer)
        {
            switch (Controller_StaticValues.currentClass)
            {
                case Controller_StaticValues.CLASS_A:
                    if (staticClass.star_A_ENDU < star)
                    {
                        staticClass.star_A_ENDU = star;
                        PlayerPrefs.SetInt("star_A_ENDU", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_B:
                    if (staticClass.star_B_ENDU < star)
                    {
                        staticClass.star_B_ENDU = star;
                        PlayerPrefs.SetInt("star_B_ENDU", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_C:
                    if (staticClass.star_C_ENDU < star)
                    {
                        staticClass.star_C_ENDU = star;
                        PlayerPrefs.SetInt("star_C_ENDU", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_D:
                    if (staticClass.star_D_ENDU < star)
                    {
                        staticClass.star_D_ENDU = star;
                        PlayerPrefs.SetInt("star_D_ENDU", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_E:
                    if (staticClass.star_E_ENDU < star)
                    {
                        staticClass.star_E_ENDU = star;
                        PlayerPrefs.SetInt("star_E_ENDU", star);
                    }
                    break;
            }	
        }

		ReduceHealth_20();
        int starRatioGold = 1;
        switch (playerCarResId)
        {
            case 1:
                starRatioGold = Controller_StaticValues.pos_1_Gold;
                break;
            case 2:
                starRatioGold = Controller_StaticValues.pos_2_Gold;
                break;
            case 3:
                starRatioGold = Controller_StaticValues.pos_3_Gold;
                break;
        }
        if (isRaceLost)
        {
            targetXp = Controller_StaticValues.currentXP + 10;
            targetReward = Controller_StaticValues.currentMoney_Dollar + 10;
            targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
            NGUITools.SetActive(message, true);
            message.transform.GetComponent<UILabel>().text = "You Lose.";
            NGUITools.SetActive(trophy, true);
            trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = noTrophy;
        }
        else
        {
            NGUITools.SetActive(message, true);
            NGUITools.SetActive(trophy, true);
            switch (playerCarResId)
            {
                case 1:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = goldTrophy;
                    targetXp = Controller_StaticValues.currentXP + 700;
                    targetReward = (int)(Controller_StaticValues.currentMoney_Dollar + Controller_StaticValues.Race_ENDU_Reward);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "1st";
                    break;
                case 2:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = silverTrophy;
                    targetXp = Controller_StaticValues.currentXP + 500;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_ENDU_Reward / 2);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "2nd";
                    break;
                case 3:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = bronzeTrophy;
                    targetXp = Controller_StaticValues.currentXP + 300;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_ENDU_Reward / 3);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "3rd";
                    break;
                default:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = noTrophy;
                    targetXp = Controller_StaticValues.currentXP + 100;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_ENDU_Reward / (playerCarResId+1));
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "No Position";
                    break;
            }
        }
        gameComplete_Prompt.animation.Play("GameComplete_Entry_Anim");
        Invoke("Message_In", 0.5f);
        Invoke("Reward_Value_In", 1f);
        InvokeRepeating("AnimateStats", 1.5f, 0.01f);
    }
    //RACE_6
    public void Set_RaceKOTH_GameComplete()
    {
        // Ends a King of the Hill race. The table shows the five highest point scorers with each
        // counter's time in minutes, and the player's rank is their koth_Position.
        aL.enabled = false;

        /*=====PAUSING ALL THE RIVAL CARS=====*/
        foreach (var item in allCars_RivalScript)
        {
            if (!item.isPlayerCar)
            {
                item.MakeCarPause();
            }
        }
 
        NGUITools.SetActive(averageSpeed_Prompt, false);
        NGUITools.SetActive(gamePlayUI, false);
        NGUITools.SetActive(gameComplete_Prompt, true);
        NGUITools.SetActive(GameComplete_ok_Button, false);
        NGUITools.SetActive(rankFormat, true);

        LevelWin++;
        float[] otherCarTime = new float[] { -1, -1, -1, -1, -1 };
        string[] otherCarName = new string[] { "Feurian", "Hitman", "Robert", "Fasci", "Wildy" };
        int playerCarResId = (int)playerCar_LapCounter.koth_Position;
        // Reads ranks 0 to 4 from the points-sorted array, so it needs at least five counters.
        // LoadCars always creates six.
        for (int i = 0; i < 5; i++)
        {
            otherCarTime[i] = (float)System.Math.Round(lapCounters_KOTH[i].time * 0.0166667f, 2);
        }

        if (playerCarResId > 0 && playerCarResId < 6)
        {
            otherCarName[playerCarResId - 1] = "You";
        }

        rank_1_Name.text = otherCarName[0];
        rank_2_Name.text = otherCarName[1];
        rank_3_Name.text = otherCarName[2];
        rank_4_Name.text = otherCarName[3];
        rank_5_Name.text = otherCarName[4];

        rank_1_Time.text = otherCarTime[0].ToString();
        rank_2_Time.text = otherCarTime[1].ToString();
        rank_3_Time.text = otherCarTime[2].ToString();
        rank_4_Time.text = otherCarTime[3].ToString();
        rank_5_Time.text = otherCarTime[4].ToString();
        int star = 0; 
        switch (playerCarResId)
        {
            case 1:
                star = 3;
                break;
            case 2:
                star = 2;
                break;
            case 3:
                star = 1;
                break;
            default:
                star = 1;
                break;
        }

        if (Controller_StaticValues.isCareer)
        {
            switch (Controller_StaticValues.currentClass)
            {
                case Controller_StaticValues.CLASS_A:
                    if (staticClass.star_A_KOTH < star)
                    {
                        staticClass.star_A_KOTH = star;
                        PlayerPrefs.SetInt("star_A_KOTH", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_B:
                    if (staticClass.star_B_KOTH < star)
                    {
                        staticClass.star_B_KOTH = star;
                        PlayerPrefs.SetInt("star_B_KOTH", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_C:
                    if (staticClass.star_C_KOTH < star)
                    {
                        staticClass.star_C_KOTH = star;
                        PlayerPrefs.SetInt("star_C_KOTH", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_D:
                    if (staticClass.star_D_KOTH < star)
                    {
                        staticClass.star_D_KOTH = star;
                        PlayerPrefs.SetInt("star_D_KOTH", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_E:
                    if (staticClass.star_E_KOTH < star)
                    {
                        staticClass.star_E_KOTH = star;
                        PlayerPrefs.SetInt("star_E_KOTH", star);
                    }
                    break;
            }	
        }
        ReduceHealth_20();
        int starRatioGold = 1;
        switch (playerCarResId)
        {
            case 1:
                starRatioGold = Controller_StaticValues.pos_1_Gold;
                break;
            case 2:
                starRatioGold = Controller_StaticValues.pos_2_Gold;
                break;
            case 3:
                starRatioGold = Controller_StaticValues.pos_3_Gold;
                break;
        }

        if (isRaceLost)
        {
            targetXp = Controller_StaticValues.currentXP + 10;
            targetReward = Controller_StaticValues.currentMoney_Dollar + 10;
            targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
            NGUITools.SetActive(message, true);
            message.transform.GetComponent<UILabel>().text = "You Lose.";
            NGUITools.SetActive(trophy, true);
            trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = noTrophy;
        }
        else
        {
            NGUITools.SetActive(message, true);
            NGUITools.SetActive(trophy, true);
            switch (playerCarResId)
            {
                case 1:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = goldTrophy;
                    targetXp = Controller_StaticValues.currentXP + 700;
                    targetReward = (int)(Controller_StaticValues.currentMoney_Dollar + Controller_StaticValues.Race_KOTH_Reward);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "1st";
                    break;
                case 2:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = silverTrophy;
                    targetXp = Controller_StaticValues.currentXP + 500;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_KOTH_Reward / 2);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "2nd";
                    break;
                case 3:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = bronzeTrophy;
                    targetXp = Controller_StaticValues.currentXP + 300;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_KOTH_Reward / 3);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "3rd";
                    break;
                default:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = noTrophy;
                    targetXp = Controller_StaticValues.currentXP + 100;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_KOTH_Reward / (playerCarResId + 1));
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "No Position.";
                    break;
            }
        }
        gameComplete_Prompt.animation.Play("GameComplete_Entry_Anim");
        Invoke("Message_In", 0.5f);
        Invoke("Reward_Value_In", 1f);
        Invoke("RankFormat_In", 0.5f);
        InvokeRepeating("AnimateStats", 1.5f, 0.01f);
    }
    //RACE_4
    public void Set_RaceTT_GameComplete()
    {
        // Ends a time trial. The star grade depends only on how much clock was left, and cash,
        // trophy and message text follow the player's score-based position.
        aL.enabled = false;

        /*=====PAUSING ALL THE RIVAL CARS=====*/
        foreach (var item in allCars_RivalScript)
        {
            if (!item.isPlayerCar)
            {
                item.MakeCarPause();
            }
        }
 
        NGUITools.SetActive(averageSpeed_Prompt, false);
        NGUITools.SetActive(gamePlayUI, false);
        NGUITools.SetActive(gameComplete_Prompt, true);
        NGUITools.SetActive(GameComplete_ok_Button, false);
        NGUITools.SetActive(rankFormat, false);
        LevelWin++;

        int playerCarResId = playerCar_LapCounter.currentPosition;
        int star = 0;
        // More than 30 s left gives 3 stars and more than 20 s gives 2. Anything else, including a
        // time-out at or below 0, gives 1, which is still saved if the stored best is 0.
        if (race_TC_TimeLimit > 30)
        {
            star = 3;
        }
        else if (race_TC_TimeLimit > 20)
        {
            star = 2;
        }
        else
        {
            star = 1;
        }
        if (Controller_StaticValues.isCareer)
        {
            switch (Controller_StaticValues.currentClass)
            {
                case Controller_StaticValues.CLASS_A:
                    if (staticClass.star_A_TT < star)
                    {
                        staticClass.star_A_TT = star;
                        PlayerPrefs.SetInt("star_A_TT", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_B:
                    if (staticClass.star_B_TT < star)
                    {
                        staticClass.star_B_TT = star;
                        PlayerPrefs.SetInt("star_B_TT", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_C:
                    if (staticClass.star_C_TT < star)
                    {
                        staticClass.star_C_TT = star;
                        PlayerPrefs.SetInt("star_C_TT", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_D:
                    if (staticClass.star_D_TT < star)
                    {
                        staticClass.star_D_TT = star;
                        PlayerPrefs.SetInt("star_D_TT", star);
                    }
                    break;
                case Controller_StaticValues.CLASS_E:
                    if (staticClass.star_E_TT < star)
                    {
                        staticClass.star_E_TT = star;
                        PlayerPrefs.SetInt("star_E_TT", star);
                    }
                    break;
	            }
	        }
		ReduceHealth_20();
        int starRatioGold = 1;
        switch (playerCarResId)
        {
            case 1:
                starRatioGold = Controller_StaticValues.pos_1_Gold;
                break;
            case 2:
                starRatioGold = Controller_StaticValues.pos_2_Gold;
                break;
            case 3:
                starRatioGold = Controller_StaticValues.pos_3_Gold;
                break;
        }
        if (isRaceLost)
        {
            targetXp = Controller_StaticValues.currentXP + 10;
            targetReward = Controller_StaticValues.currentMoney_Dollar + 10;
            targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
            NGUITools.SetActive(message, true);
            message.transform.GetComponent<UILabel>().text = "You Lose.";
            NGUITools.SetActive(trophy, true);
            trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = noTrophy;
            message_TT.transform.GetComponent<UILabel>().text = "Get Better Grip on your car and \n Try Again to perform better";
        }
        else
        {
            NGUITools.SetActive(message, true);
            NGUITools.SetActive(trophy, true);
            switch (playerCarResId)
            {
                case 1:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = goldTrophy;
                    targetXp = Controller_StaticValues.currentXP + 700;
                    targetReward = (int)(Controller_StaticValues.currentMoney_Dollar + Controller_StaticValues.Race_TT_Reward);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "1st";
                    message_TT.transform.GetComponent<UILabel>().text = "You drive exceptionally Good. \n Congratulations";
                    break;
                case 2:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = silverTrophy;
                    targetXp = Controller_StaticValues.currentXP + 500;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_TT_Reward / 2);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "2nd";
                    message_TT.transform.GetComponent<UILabel>().text = "You drive Good. \n Get Better Grip On Car";
                    break;
                case 3:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = bronzeTrophy;
                    targetXp = Controller_StaticValues.currentXP + 300;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_TT_Reward / 3);
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "3rd";
                    message_TT.transform.GetComponent<UILabel>().text = "You drive Good. \n Get Better Grip On Car";
                    break;
                default:
                    trophy.transform.Find("Trophy").GetComponent<UI2DSprite>().sprite2D = noTrophy;
                    targetXp = Controller_StaticValues.currentXP + 100;
                    targetReward = Controller_StaticValues.currentMoney_Dollar + (int)(Controller_StaticValues.Race_TT_Reward / (playerCarResId + 1));
                    targetGold = Controller_StaticValues.currentGold_Bricks + starRatioGold;
                    message.transform.GetComponent<UILabel>().text = "No Position.";
                    message_TT.transform.GetComponent<UILabel>().text = "You drive Good. \n Get Better Grip On Car";
                    break;
            }
        }
        gameComplete_Prompt.animation.Play("GameComplete_Entry_Anim");
        Invoke("Message_In", 0.5f);
        Invoke("Reward_Value_In", 1f);
        InvokeRepeating("AnimateStats", 1.5f, 0.01f);
    }

    /// <summary>
    /// Plays the XP entry animation on the results panel.
    /// </summary>
    public void XP_Value_In()
    {
        gameComplete_Prompt.animation.Play("GameComplete_XP_Entry");
    }
    public void Reward_Value_In()
    {
        gameComplete_Prompt.animation.Play("GameComplete_Reward_Entry");
    }
    public void Gold_Value_In()
    {
        gameComplete_Prompt.animation.Play("GameComplete_Gold_Entry");
    }
    /// <summary>
    /// Started by name through Invoke 0.5 s after a completion method runs, so renaming it would
    /// silently break the call.
    /// </summary>
    public void Message_In()
    {
        message.animation.Play("ccc");
    }
    /// <summary>
    /// Started by name through Invoke in the classic and KOTH completion methods, so the string
    /// there must match this name.
    /// </summary>
    public void RankFormat_In()
    {
        rankFormat.animation.Play("c");
    }

    /// <summary>
    /// Saves and stops only when XP, cash and gold have each reached their target.
    /// </summary>
    public void AnimateStats()
    {
        if (Controller_StaticValues.currentXP == targetXp && Controller_StaticValues.currentMoney_Dollar == targetReward && Controller_StaticValues.currentGold_Bricks == targetGold)
        {
            CancelInvoke("AnimateStats");
            PlayerPrefs.SetInt("currentXP", Controller_StaticValues.currentXP);
            PlayerPrefs.SetInt("currentMoney_Dollar", Controller_StaticValues.currentMoney_Dollar);
            PlayerPrefs.SetInt("currentGold_Bricks", Controller_StaticValues.currentGold_Bricks);
            NGUITools.SetActive(GameComplete_ok_Button, true);
        }
        else
        {
            // Each value moves one unit per tick toward its target. A 700 XP gain needs 700 ticks,
            // and the OK button waits for whichever of the three gaps is largest.
            Controller_StaticValues.currentXP = (int)Mathf.MoveTowards(Controller_StaticValues.currentXP, targetXp, 1.0f);
            Controller_StaticValues.currentMoney_Dollar = (int)Mathf.MoveTowards(Controller_StaticValues.currentMoney_Dollar, targetReward, 1.0f);
            Controller_StaticValues.currentGold_Bricks = (int)Mathf.MoveTowards(Controller_StaticValues.currentGold_Bricks, targetGold, 1.0f);
            gold_Label.text = Controller_StaticValues.currentGold_Bricks.ToString();
            xp_Label.text = Controller_StaticValues.currentXP.ToString();
            reward_Label.text = Controller_StaticValues.currentMoney_Dollar.ToString();
        }
    }
#endregion	
#region /*MENU BUTTONS*/
    /// <summary>
    /// After a won race, once at least two races have finished and the player has not yet rated,
    /// this shows the rating prompt and resets the counter. Otherwise it fades out and loads the
    /// main menu after 3 s. The counter is saved on both paths.
    /// </summary>
    public void GoToMainMenu()
    {
		NGUITools.SetActive(gameComplete_Prompt, false);
        if (!isRaceLost && LevelWin >= 2 && rateuscomplete == 0)
        {
            NGUITools.SetActive(RateUs, true);
            LevelWin = 0;
        }
        else
        {
            Controller_Fading.BeginFade(1);
            Invoke("Load_Main_Menu", 3.0f);
        }
        PlayerPrefs.SetInt("LevelWin", LevelWin);
    }
    /// <summary>
    /// Closes the rating prompt and goes on to the menu with the same fade and 3 s delay as
    /// GoToMainMenu.
    /// </summary>
    private void noThankClick()
    {
        NGUITools.SetActive(RateUs, false);
        Controller_Fading.BeginFade(1);
        Invoke("Load_Main_Menu", 3.0f);
    }
    /// <summary>
    /// Stores the accepted flag in both the field and PlayerPrefs so the prompt is not offered
    /// again. It then opens the rating page and continues to the menu.
    /// </summary>
    private void rateusyesclick()
    {
        rateuscomplete = 1;
        PlayerPrefs.SetInt("rateuscomplete", 1);
        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
        NGUITools.SetActive(RateUs, false);
        Controller_Fading.BeginFade(1);
        Invoke("Load_Main_Menu", 3.0f);
    }
    /// <summary>
    /// Started by name through Invoke after the fade, loading the main-menu scene by its name.
    /// </summary>
    void Load_Main_Menu()
    {
        Application.LoadLevel("Scene_MainMenu_2");
    }
    public void SetGameUIActive()
    {
      NGUITools.SetActive (gamePlayUI, true);

    }

	public void SetAccBrake_Inactive()
	{
		NGUITools.SetActive (accBrakeButton, false);
	}
    /// <summary>
    /// Toggles between play and pause. Pausing stops every car AI, including the player's, swaps
    /// the HUD for the pause menu and mutes the listener, and resuming reverses each step. Calls in
    /// any other state are ignored.
    /// </summary>
    public void PauseButton_Clicked()
    {
        if (Controller_StaticValues.currentGameState == (int)EnumGameStates.gamePlay)
        {
            Controller_StaticValues.currentGameState = (int)EnumGameStates.gamePause;
           
            /*=====PAUSING ALL THE RIVAL CARS=====*/
            foreach (var item in allCars_RivalScript)
            {
                item.MakeCarPause();
            }
 
            NGUITools.SetActive(gamePlayUI, false);
            NGUITools.SetActive(gamePauseUI, true);
            aL.enabled = false;
          
          
             // Finds the sound controller by object name each time, so the scene must contain
             // Controller_Sound_2.
             GameObject.Find("Controller_Sound_2").GetComponent<Controller_Sound_2>().Stop_MenuMusic();
        }
        else if (Controller_StaticValues.currentGameState == (int)EnumGameStates.gamePause)
        {
            Controller_StaticValues.currentGameState = (int)EnumGameStates.gamePlay;

            /*=====RESUMING ALL THE RIVAL CARS=====*/
            foreach (var item in allCars_RivalScript)
            {
                item.MakeCarResume();
            }
 
            NGUITools.SetActive(gamePlayUI, true);
            NGUITools.SetActive(gamePauseUI, false);
            aL.enabled = true;
           GameObject.Find("Controller_Sound_2").GetComponent<Controller_Sound_2>().Play_MenuMusic();
        }
    }

    /// <summary>
    /// Quitting costs the career car 5 health, then takes the same route as finishing (rating
    /// prompt or menu).
    /// </summary>
    public void QuitButton_Clicked()
    {
		ReduceHealth_5();
        NGUITools.SetActive(gamePauseUI, false);
        GoToMainMenu();
    }

    public void CameraButton_Pressed()
    {
        // Cycles 1, 2, 3 and back to 1. Any value above 3, such as the one set at race end, also
        // wraps to 1.
        Controller_StaticValues.CameraPoint++;
        if (Controller_StaticValues.CameraPoint > 3)
        {
            Controller_StaticValues.CameraPoint = 1;
        }
    }
#endregion

#region/*Health On End Race*/
    /// <summary>
    /// In career mode only, this takes 20 health from the current car of the current class and
    /// saves all five class arrays. currentCar is 1-based, so car 1 is index 0. A car at 100 drops
    /// to 80, and no lower bound is applied here.
    /// </summary>
    public void ReduceHealth_20()
    {
        if (!Controller_StaticValues.isCareer)
        {
            return;
        }

        switch (Controller_StaticValues.currentClass)
        {
            case Controller_StaticValues.CLASS_A:
			staticClass.healthLevel_A[Controller_StaticValues.currentCar - 1] -= 20;
                break;
            case Controller_StaticValues.CLASS_B: 
				staticClass.healthLevel_B[Controller_StaticValues.currentCar - 1] -= 20;
                break;
            case Controller_StaticValues.CLASS_C:
				staticClass.healthLevel_C[Controller_StaticValues.currentCar - 1] -= 20;
                break;
			case Controller_StaticValues.CLASS_D:
				staticClass.healthLevel_D[Controller_StaticValues.currentCar - 1] -= 20;
                break;
			case Controller_StaticValues.CLASS_E:
				staticClass.healthLevel_E[Controller_StaticValues.currentCar - 1] -= 20;
                break;
        }
        PlayerPrefsX.SetFloatArray("healthLevel_A", staticClass.healthLevel_A);
        PlayerPrefsX.SetFloatArray("healthLevel_B", staticClass.healthLevel_B);
        PlayerPrefsX.SetFloatArray("healthLevel_C", staticClass.healthLevel_C);
        PlayerPrefsX.SetFloatArray("healthLevel_D", staticClass.healthLevel_D);
        PlayerPrefsX.SetFloatArray("healthLevel_E", staticClass.healthLevel_E);
    }
    /// <summary>
    /// Same as ReduceHealth_20, but takes 5 health. It is used when quitting mid-race.
    /// </summary>
    public void ReduceHealth_5()
    {
        if (!Controller_StaticValues.isCareer)
        {
            return;
        }

        switch (Controller_StaticValues.currentClass)
        {
            case Controller_StaticValues.CLASS_A:
			staticClass.healthLevel_A[Controller_StaticValues.currentCar - 1] -= 5;
                break;
            case Controller_StaticValues.CLASS_B: 
				staticClass.healthLevel_B[Controller_StaticValues.currentCar - 1] -= 5;
                break;
            case Controller_StaticValues.CLASS_C:
				staticClass.healthLevel_C[Controller_StaticValues.currentCar - 1] -= 5;
                break;
            case Controller_StaticValues.CLASS_D:
				staticClass.healthLevel_D[Controller_StaticValues.currentCar - 1] -= 5;
                break;
            case Controller_StaticValues.CLASS_E:
				staticClass.healthLevel_E[Controller_StaticValues.currentCar - 1] -= 5;
                break;
        }
        PlayerPrefsX.SetFloatArray("healthLevel_A", staticClass.healthLevel_A);
        PlayerPrefsX.SetFloatArray("healthLevel_B", staticClass.healthLevel_B);
        PlayerPrefsX.SetFloatArray("healthLevel_C", staticClass.healthLevel_C);
        PlayerPrefsX.SetFloatArray("healthLevel_D", staticClass.healthLevel_D);
        PlayerPrefsX.SetFloatArray("healthLevel_E", staticClass.healthLevel_E);
    }
#endregion

#region/*Levels With Start Animation*/
	/// <summary>
	/// Plays the intro camera animation.
	/// </summary>
	public void StartCam_Anim()
	{
        cam_1.animation.Play("Cam_1_Animation");
	}
    /// <summary>
    /// Turns on the main camera and the accelerate/brake button, allows player and rival car
    /// sounds, and plays the countdown animation on the object at the path UI Root/Counting.
    /// </summary>
    public void Start_CountingAnim()
    {
        camMain.enabled = true;
        NGUITools.SetActive(accBrakeButton ,true);
        Controller_StaticValues.playerCarSound = true;
        Controller_StaticValues.RivalCarSound = true;
        GameObject.Find("UI Root/Counting").transform.animation.Play("Counting_Anim");
    }

	/// <summary>
	/// Lookup key built in three steps. The class step assigns and the mode and engine steps
	/// append, so the chain must run in that order and each call to GetSpeedDeduction starts a
	/// fresh key.
	/// </summary>
	private string getSpeedDeduction_Cat = string.Empty;
	/// <summary>
	/// Builds a key of the form CLASS_&lt;A–E&gt;_&lt;mode&gt;_&lt;engine level&gt;, for example
	/// "CLASS_B_TC_3", and looks up the rival speed reduction. Career uses currentClass; quick race
	/// uses currentClass_QuickRace.
	/// </summary>
	public void GetSpeedDeduction()
	{
		int currClass = 0;
		if (Controller_StaticValues.isCareer)
		{
			currClass = Controller_StaticValues.currentClass;
		}
		else
		{
            currClass = Controller_StaticValues.currentClass_QuickRace;
		}
		// A class outside A to E leaves the key unassigned, so the suffixes append to whatever the
		// field held before.
		switch (currClass)
		{
		case Controller_StaticValues.CLASS_A:
			getSpeedDeduction_Cat = "CLASS_A";
			break;
		case Controller_StaticValues.CLASS_B:
			getSpeedDeduction_Cat = "CLASS_B";
			break;
		case Controller_StaticValues.CLASS_C:
			getSpeedDeduction_Cat = "CLASS_C";
			break;
		case Controller_StaticValues.CLASS_D:
			getSpeedDeduction_Cat = "CLASS_D";
			break;
		case Controller_StaticValues.CLASS_E:
			getSpeedDeduction_Cat = "CLASS_E";
			break;
		}
        GetSpeedDeduction_Race();
	}

    private void GetSpeedDeduction_Race()
    {
        switch (Controller_StaticValues.currentRace)
        {
            case Controller_StaticValues.CaptureCheckPointRace:
                getSpeedDeduction_Cat += "_CCP"; 
                break;
            case Controller_StaticValues.ClassicRace:
                getSpeedDeduction_Cat += "_CR"; 
                break;
            case Controller_StaticValues.EliminationRace_LapBaseRace:
                getSpeedDeduction_Cat += "_EL"; 
                break;
            case Controller_StaticValues.EliminationRace_TimeBaseRace:
                getSpeedDeduction_Cat += "_ET"; 
                break;
            // The TT mode uses the suffix "_TC" in the lookup keys.
            case Controller_StaticValues.TimeChallengeRace:
                getSpeedDeduction_Cat += "_TC"; 
                break;
            case Controller_StaticValues.KingOfTheHillRace:
                getSpeedDeduction_Cat += "_KOTH";
                break;
            case Controller_StaticValues.EnduranceRace:
                getSpeedDeduction_Cat += "_ENDU";
                break;
        }
        GetSpeedDeduction_EngineLevel();
    }

    private void GetSpeedDeduction_EngineLevel()
    {
        // Only engine levels 1 to 4 add a suffix, and a fractional level is cut to its integer
        // part first.
        switch ((int)Controller_StaticValues.currentEngine_Level)
        {
            case 1:
                getSpeedDeduction_Cat += "_1";
                break;
            case 2:
                getSpeedDeduction_Cat += "_2";
                break;
            case 3:
                getSpeedDeduction_Cat += "_3";
                break;
            case 4:
                getSpeedDeduction_Cat += "_4";
                break;
        }
        GetSpeedDeduction_Final();
    }

    /// <summary>
    /// Maps the key to the base rival speed cut. In nearly every class and mode, level 1 gives 10,
    /// level 2 gives 20, level 3 gives 30 and level 4 gives 50. A key with no match leaves
    /// speedDeductBy unchanged, which is 0 in a fresh scene. For example, CLASS_C_KOTH_4 gives 50,
    /// so rivals run 50 to 60 below engine max.
    /// </summary>
    private void GetSpeedDeduction_Final()
    {
        if (getSpeedDeduction_Cat == "CLASS_A_CCP_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_CCP_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_CCP_3")
        {
            speedDeductBy = 30.0f;
            if(!Controller_StaticValues.isCareer){
                speedDeductBy = 30.0f;
            }
        } 
        else if (getSpeedDeduction_Cat == "CLASS_A_CCP_4")
        {
            speedDeductBy = 50.0f;
        }
        ///////////////////////////////// CCP ENDS
        ////CR STARTS
        else if (getSpeedDeduction_Cat == "CLASS_A_CR_1")
        {
            speedDeductBy = 10.0f;
        } 
        else if (getSpeedDeduction_Cat == "CLASS_A_CR_2")
        {
            speedDeductBy = 20.0f;
        } 
        else if (getSpeedDeduction_Cat == "CLASS_A_CR_3")
        {
            speedDeductBy = 30.0f;
            // One exception: class A classic race at level 3 in quick race uses 10 instead of 30.
            if (!Controller_StaticValues.isCareer)
            {
                speedDeductBy = 10.0f;
            }
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_CR_4")
        {
            speedDeductBy = 50.0f;
        }
        /////////////////////////CR ENDS
        /////ELB STARTS
        else if (getSpeedDeduction_Cat == "CLASS_A_EL_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_EL_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_EL_3")
        {
            speedDeductBy = 30.0f;
            if (!Controller_StaticValues.isCareer)
            {
                speedDeductBy = 30.0f;
            }
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_EL_4")
        {
            speedDeductBy = 50.0f;
        }
        /////ELB ENDS
        ///ETB STARTS
        else if (getSpeedDeduction_Cat == "CLASS_A_ET_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_ET_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_ET_3")
        {
            speedDeductBy = 30.0f;
            if (!Controller_StaticValues.isCareer)
            {
                speedDeductBy = 30.0f;
            }
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_ET_4")
        {
            speedDeductBy = 50.0f;
        }
        //ETB ENDS
        //ENDU STARTS
        else if (getSpeedDeduction_Cat == "CLASS_A_ENDU_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_ENDU_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_ENDU_3")
        {
            speedDeductBy = 30.0f;
            if (!Controller_StaticValues.isCareer)
            {
                speedDeductBy = 30.0f;
            }
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_ENDU_4")
        {
            speedDeductBy = 50.0f;
        }
        //ENDU ENDS
        ///KOTH STARTS
        else if (getSpeedDeduction_Cat == "CLASS_A_KOTH_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_KOTH_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_KOTH_3")
        {
            speedDeductBy = 30.0f;
            if (!Controller_StaticValues.isCareer)
            {
                speedDeductBy = 30.0f;
            }
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_KOTH_4")
        {
            speedDeductBy = 50.0f;
        }
        /// KOTH ENDS
        ////TT STARTS
        else if (getSpeedDeduction_Cat == "CLASS_A_TC_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_TC_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_TC_3")
        {
            speedDeductBy = 30.0f;
            if (!Controller_StaticValues.isCareer)
            {
                speedDeductBy = 30.0f;
            }
        }
        else if (getSpeedDeduction_Cat == "CLASS_A_TC_4")
        {
            speedDeductBy = 50.0f;
        }
        /////////////// class A complete
        else if (getSpeedDeduction_Cat == "CLASS_B_CCP_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_CCP_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_CCP_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_CCP_4")
        {
            speedDeductBy = 50.0f;
        }
        ////////////////////// class b ccp ends
        //CLASS B CR STARTS
        else if (getSpeedDeduction_Cat == "CLASS_B_CR_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_CR_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_CR_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_CR_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS B CR ENDS
        //CLASS B EL STARTS
        else if (getSpeedDeduction_Cat == "CLASS_B_EL_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_EL_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_EL_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_EL_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS B EL ENDS
        //CLASS B ET STARTS
        else if (getSpeedDeduction_Cat == "CLASS_B_ET_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_ET_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_ET_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_ET_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS B ET ENDS
        //CLASS B ENDU STARTS
        else if (getSpeedDeduction_Cat == "CLASS_B_ENDU_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_ENDU_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_ENDU_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_ENDU_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS B ENDU ENDS
        //CLASS B KOTH STARTS
        else if (getSpeedDeduction_Cat == "CLASS_B_KOTH_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_KOTH_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_KOTH_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_KOTH_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS B KOTH ENDS
        //CLASS B TC STARTS
        else if (getSpeedDeduction_Cat == "CLASS_B_TC_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_TC_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_TC_3")
        {
            // Class B time trial at level 3 uses 28, not the usual 30.
            speedDeductBy = 28.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_B_TC_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS B TC ENDS
        else if (getSpeedDeduction_Cat == "CLASS_C_CCP_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_CCP_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_CCP_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_CCP_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS C CCP ENDS---------------- (OOOOO)
        //CLASS C CR STARTS---------------- (XXXXX)
        else if (getSpeedDeduction_Cat == "CLASS_C_CR_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_CR_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_CR_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_CR_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS C CR ENDS
        //CLASS C EL STARTS
        else if (getSpeedDeduction_Cat == "CLASS_C_EL_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_EL_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_EL_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_EL_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS C EL ENDS
        //CLASS C ET STARTS
        else if (getSpeedDeduction_Cat == "CLASS_C_ET_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_ET_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_ET_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_ET_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS C ET ENDS
        //CLASS C ENDU STARTS
        else if (getSpeedDeduction_Cat == "CLASS_C_ENDU_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_ENDU_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_ENDU_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_ENDU_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS C ENDU ENDS
        //CLASS C KOTH STARTS
        else if (getSpeedDeduction_Cat == "CLASS_C_KOTH_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_KOTH_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_KOTH_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_KOTH_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS C KOTH ENDS
        //CLASS C TC STARTS
        else if (getSpeedDeduction_Cat == "CLASS_C_TC_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_TC_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_TC_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_C_TC_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS C TC ENDS
        else if (getSpeedDeduction_Cat == "CLASS_D_CCP_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_CCP_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_CCP_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_CCP_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS D CCP ENDS---------------- (OOOOO)
        //CLASS D CR STARTS---------------- (XXXXX)
        else if (getSpeedDeduction_Cat == "CLASS_D_CR_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_CR_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_CR_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_CR_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS D CR ENDS
        //CLASS D EL STARTS
        else if (getSpeedDeduction_Cat == "CLASS_D_EL_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_EL_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_EL_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_EL_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS D EL ENDS
        //CLASS D ET STARTS
        else if (getSpeedDeduction_Cat == "CLASS_D_ET_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_ET_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_ET_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_ET_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS D ET ENDS
        //CLASS D ENDU STARTS
        else if (getSpeedDeduction_Cat == "CLASS_D_ENDU_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_ENDU_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_ENDU_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_ENDU_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS D ENDU ENDS
        //CLASS D KOTH STARTS
        else if (getSpeedDeduction_Cat == "CLASS_D_KOTH_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_KOTH_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_KOTH_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_KOTH_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS D KOTH ENDS
        //CLASS D TC STARTS
        else if (getSpeedDeduction_Cat == "CLASS_D_TC_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_TC_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_TC_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_D_TC_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS D TC ENDS
        else if (getSpeedDeduction_Cat == "CLASS_E_CCP_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_CCP_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_CCP_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_CCP_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS E CCP ENDS---------------- (OOOOO)
        //CLASS E CR STARTS---------------- (XXXXX)
        else if (getSpeedDeduction_Cat == "CLASS_E_CR_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_CR_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_CR_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_CR_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS E CR ENDS
        //CLASS E EL STARTS
        else if (getSpeedDeduction_Cat == "CLASS_E_EL_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_EL_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_EL_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_EL_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS E EL ENDS
        //CLASS E ET STARTS
        else if (getSpeedDeduction_Cat == "CLASS_E_ET_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_ET_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_ET_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_ET_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS E ET ENDS
        //CLASS E ENDU STARTS
        else if (getSpeedDeduction_Cat == "CLASS_E_ENDU_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_ENDU_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_ENDU_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_ENDU_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS E ENDU ENDS
        //CLASS E KOTH STARTS
        else if (getSpeedDeduction_Cat == "CLASS_E_KOTH_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_KOTH_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_KOTH_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_KOTH_4")
        {
            speedDeductBy = 50.0f;
        }
        //CLASS E KOTH ENDS
        //CLASS E TC STARTS
        else if (getSpeedDeduction_Cat == "CLASS_E_TC_1")
        {
            speedDeductBy = 10.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_TC_2")
        {
            speedDeductBy = 20.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_TC_3")
        {
            speedDeductBy = 30.0f;
        }
        else if (getSpeedDeduction_Cat == "CLASS_E_TC_4")
        {
            speedDeductBy = 50.0f;
        }
    }


    /// <summary>
    /// Spawns the player's prefab for the selected class and vehicle, using the career selection in
    /// career mode and the quick-race selection otherwise. Each class maps vehicles 1 and 2 to
    /// their own prefab. Other vehicle numbers or classes leave playerCar_gameObject unassigned,
    /// and LoadCars then uses it right away.
    /// </summary>
    private void ChooseCar()
    {
        int currClass = 0;
        int currVehicle = 0;
        if (Controller_StaticValues.isCareer)
        {
            currVehicle = Controller_StaticValues.currentCar;
            currClass = Controller_StaticValues.currentClass;
        }
        else
        {
            currVehicle = Controller_StaticValues.currentCar_QuickRace;
            currClass = Controller_StaticValues.currentClass_QuickRace;
        }
        switch (currClass)
        {
            case Controller_StaticValues.CLASS_A:
                if (currVehicle == 1)
                {
                    playerCar_gameObject = Instantiate(Resources.Load("Prefabs/SportCoupe_XX_0"), Vector3.zero, Quaternion.identity) as GameObject;
                }
                else if (currVehicle == 2)
                {
                    playerCar_gameObject = Instantiate(Resources.Load("Prefabs/SportCoupe_XX_New_0"), Vector3.zero, Quaternion.identity) as GameObject;
                }
                break;
            case Controller_StaticValues.CLASS_B:
                if (currVehicle == 1)
                {
                    playerCar_gameObject = Instantiate(Resources.Load("Prefabs/SportCoupe_XX_New_1"), Vector3.zero, Quaternion.identity) as GameObject;
                }
                else if (currVehicle == 2)
                {
                    playerCar_gameObject = Instantiate(Resources.Load("Prefabs/SportCoupe_XX_New_7"), Vector3.zero, Quaternion.identity) as GameObject;
                }
                break;
            case Controller_StaticValues.CLASS_C:
                if (currVehicle == 1)
                {
                    playerCar_gameObject = Instantiate(Resources.Load("Prefabs/SportCoupe_XX_New_2"), Vector3.zero, Quaternion.identity) as GameObject;
                }
                else if (currVehicle == 2)
                {
                    playerCar_gameObject = Instantiate(Resources.Load("Prefabs/SportCoupe_XX_New_3"), Vector3.zero, Quaternion.identity) as GameObject;
                }
                break;
            case Controller_StaticValues.CLASS_D:
                if (currVehicle == 1)
                {
                    playerCar_gameObject = Instantiate(Resources.Load("Prefabs/SportCoupe_XX_New_4"), Vector3.zero, Quaternion.identity) as GameObject;
                }
                else if (currVehicle == 2)
                {
                    playerCar_gameObject = Instantiate(Resources.Load("Prefabs/SportCoupe_XX_New_6"), Vector3.zero, Quaternion.identity) as GameObject;
                }
                break;
            case Controller_StaticValues.CLASS_E:
                if (currVehicle == 1)
                {
                    playerCar_gameObject = Instantiate(Resources.Load("Prefabs/SportCoupe_XX_New_8"), Vector3.zero, Quaternion.identity) as GameObject;
                }
                else if (currVehicle == 2)
                {
                    playerCar_gameObject = Instantiate(Resources.Load("Prefabs/SportCoupe_XX_New_5"), Vector3.zero, Quaternion.identity) as GameObject;
                }
                break;
        }
    }
#endregion
}
