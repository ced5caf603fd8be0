// The Player's scenes, by build index as Controller_Fading reads them (1 the menu, 2-7 races), the
// older screens at 8 and up, the boot objects that the splash scene holds, and the car prefabs that
// the scripts load from Resources. Art and sound are blank placeholders. Cars are on layer 8 and the
// checkpoint triggers on layer 12, the two layers that RivalCarAI's rays (mask -4353) leave out.
using System;
using UnityEngine;
using static Build;

/// <summary>
/// Each scene method runs when StandIn loads its index. The Build helpers create the objects and
/// wire buttons to handler names, and Fill gives any public reference still empty a fresh object.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Start registers one car prefab under each path exactly as written; the first path uses a
	/// lowercase 'prefabs' folder.
	/// </summary>
	public static readonly string[] CarPaths = {
		"prefabs/RivalCar", "Prefabs/SportCoupe_XX_0", "Prefabs/SportCoupe_XX_New_0", "Prefabs/SportCoupe_XX_New_1",
		"Prefabs/SportCoupe_XX_New_2", "Prefabs/SportCoupe_XX_New_3", "Prefabs/SportCoupe_XX_New_4",
		"Prefabs/SportCoupe_XX_New_5", "Prefabs/SportCoupe_XX_New_6", "Prefabs/SportCoupe_XX_New_7", "Prefabs/SportCoupe_XX_New_8" };
	/// <summary>
	/// The track is a circle of radius 80 around (250, 0, 250) in the XZ plane. Its 16 waypoints
	/// sit 22.5 degrees apart.
	/// </summary>
	public static readonly Vector3 TrackCenter = new Vector3(250, 0, 250);
	public const float TrackRadius = 80;
	public const int Waypoints = 16;

	/// <summary>Registers every scene and asset, builds the boot objects, then loads the first scene and
	/// runs its first frame, as `load` does.</summary>
	public static void Start(string scene)
	{
		// 'load' by number uses these indices and 'load' by name uses these strings.
		StandIn.RegisterScene(0, "Scene_Splash", Splash);
		StandIn.RegisterScene(1, "Scene_MainMenu_2", MainMenu_2);
		StandIn.RegisterScene(2, "Example_Track", Track);
		StandIn.RegisterScene(8, "Scene_MainMenu", MainMenu);
		StandIn.RegisterScene(9, "Scene_ManagerIntro", ManagerIntro);
		StandIn.RegisterScene(10, "Scene_Garage", Garage);
		StandIn.RegisterScene(11, "Scene_Levels", Levels);
		StandIn.RegisterScene(12, "Scene_LevelIntro", LevelIntro);
		StandIn.RegisterScene(13, "Scene_Loading", () => Obj("Controller_LoadingScreen").AddComponent<Controller_LoadingScreen>());
		// The car prefabs are made inside StandIn.Build before the boot objects and before any
		// scene loads.
		StandIn.Build(() => { foreach (string path in CarPaths) StandIn.RegisterAsset(path, Car(path)); });
		StandIn.Build(Boot);
		// Steps the same two frames that the 'load' command steps.
		Application.LoadLevel(scene);
		StandIn.Step();
		StandIn.Step();
	}

	static void Boot()
	{
		// Scripts reach the boot objects by name; Controller_MainMenu_2, for example, calls
		// GameObject.Find("Controller_StaticValues").
		Obj("Controller_StaticValues").AddComponent<Controller_StaticValues>();
		Obj("Controller_RaceIds").AddComponent<Controller_RaceIds>();
		Controller_Fading fading = Obj("Controller_Fading").AddComponent<Controller_Fading>();
		fading.loading_WidthPer = fading.loading_HeightPer = 10;
		fading.loadAnim_time = 0.1f;
		// Fill runs after the explicit values are set. Value-type fields are never null, so only
		// still-empty reference fields receive new children.
		Fill(fading);
		Fill(Obj("gamelogic_engine").AddComponent<gamelogic_engine>());
		// Each sound object gets its AudioSource before its controller, because both controllers
		// mute and play through audio on their own object.
		GameObject sound = Obj("Controller_Sound");
		sound.AddComponent<AudioSource>();
		Fill(sound.AddComponent<Controller_Sound>());
		GameObject sound2 = Obj("Controller_Sound_2");
		sound2.AddComponent<AudioSource>();
		Fill(sound2.AddComponent<Controller_Sound_2>());
	}

	static void Splash()
	{
		temp splash = Obj("temp").AddComponent<temp>();
		// The prompt is built inactive, so 'click Accept' finds nothing until some script
		// activates the prompt.
		splash.PrivacyPolicyPromt = Obj("PrivacyPolicyPromt", null, false);
		Placeholder(splash.PrivacyPolicyPromt);
		Button("Accept", splash.PrivacyPolicyPromt, splash, "PrivacyPolicyAccept");
	}

	static void MainMenu_2()
	{
		GameObject menu = Obj("Controller_MainMenu_2");
		Controller_MainMenu_2 main = menu.AddComponent<Controller_MainMenu_2>();
		// The video component shares the menu's object with Controller_MainMenu_2.
		AdCoVideoAdCalling video = menu.AddComponent<AdCoVideoAdCalling>();
		main.mainMenu_2 = Obj("MainMenu_2");
		// The three buttons become children of mainMenu_2 and are stored in the fields that the
		// reflection methods play on.
		Under(main, main.mainMenu_2, "career_Button", "quickRace_Button", "leaderBoard_Button");
		Button("WatchVideo", main.mainMenu_2, video, "onVideoAddCalling");
		video.VideoAddCongoPrompt = Obj("VideoAddCongoPrompt");
		Placeholder(video.VideoAddCongoPrompt);
		Label("amount", video.VideoAddCongoPrompt);
		Button("OK", video.VideoAddCongoPrompt, video, "videoOkyBtn");
		GameObject reflection = Obj("Reflection");
		reflection.AddComponent<Controller_MainMenu_2_Reflection>();
		// A one-second clip on Reflection whose events, at 0.2, 0.4 and 0.6 s, carry the names of
		// the three Controller_MainMenu_2 reflection methods.
		Clip(reflection, "Main_Menu_2_Reflection_All", 1, 0.2f, "Career_ButtonReflection_Start", 0.4f, "QuickRace_ButtonReflection_Start", 0.6f, "LeaderBoard_ButtonReflection_Start");
		GameObject classLabel = Obj("ClassName", main.mainMenu_2);
		classLabel.AddComponent<UILabel>();
		classLabel.AddComponent<Controller_BlackBar>();
		GameObject level = Obj("LevelMeter", main.mainMenu_2);
		level.AddComponent<UISlider>();
		level.AddComponent<Controller_LevelMeterPlayer>();
		GameObject carPic = Obj("CarPicture", main.mainMenu_2);
		carPic.AddComponent<UI2DSprite>();
		Fill(carPic.AddComponent<Controller_CarPicChanger>());
		GameObject racePic = Obj("RacePicture", main.mainMenu_2);
		racePic.AddComponent<UI2DSprite>();
		Fill(racePic.AddComponent<Controller_RacePicChanger>());
	}

	static void MainMenu()
	{
		Controller_MainMenu menu = Obj("Controller_MainMenu").AddComponent<Controller_MainMenu>();
		menu.sound_Sprite = Obj("SoundIcon").AddComponent<UISprite>();
		menu.exitMenu = Obj("ExitMenu");
		// The exit menu starts at scale 0. Each clip's single event at time 0 calls PromptScale,
		// so GoIn sets scale 1 and GoOut sets scale 0 as the clip starts.
		menu.exitMenu.transform.localScale = Vector3.zero;
		menu.exitMenu.AddComponent<PromptScale>();
		Clip(menu.exitMenu, "LevelPrompt_GoIn", 0.3f, 0f, "Grown");
		Clip(menu.exitMenu, "LevelPrompt_GoOut", 0.3f, 0f, "Shrunk");
		Button("Yes", menu.exitMenu, menu, "Yes_Clicked");
		Button("No", menu.exitMenu, menu, "No_Clicked");
		string[] names = { "Career", "QuickRace", "LeaderBoard", "Tournament", "Share", "Sound" };
		string[] fields = { "button_CR", "button_QR", "button_LB", "button_TR", "button_SH", "button_SO" };
		// Pairs the two arrays by index: Career sends Career_Clicked, and its BoxCollider goes
		// into button_CR. The arrays must stay the same length.
		for (int i = 0; i < names.Length; i++)
			menu.GetType().GetField(fields[i]).SetValue(menu, Button(names[i], null, menu, names[i] + "_Clicked").GetComponent<BoxCollider>());
	}

	static void ManagerIntro()
	{
		Controller_Intro intro = Obj("Controller_Intro").AddComponent<Controller_Intro>();
		// Fill must come first, because textBox, manager and the next_ objects stay null until
		// Fill creates them.
		Fill(intro);
		Placeholder(intro.textBox, intro.message_1, intro.message_2, intro.message_3, intro.map);
		intro.manager.AddComponent<Controller_ManagerSlidesIn_Anim>();
		// A one-second clip with a single event at its end.
		Clip(intro.manager, "ManagerIntro_GoIn", 1, 1f, "AnimComplete_SlideIn");
		Button("Next_1", intro.next_1, intro, "Next_1_Clicked");
		Button("Next_2", intro.next_2, intro, "Next_2_Clicked");
		Button("Next_3", intro.next_3, intro, "Next_3_Clicked");
	}

	static void Garage()
	{
		Controller_Garage garage = Obj("Controller_Garage").AddComponent<Controller_Garage>();
		garage.button_Buy = Button("Buy", null, garage, "Clicked_Buy");
		garage.button_Go = Button("Go", null, garage, "Go_Clicked");
		Button("LeftArrow", null, garage, "Clicked_LeftArrow");
		Button("RightArrow", null, garage, "Clicked_RightArrow");
		// Fill comes after the two button fields are set, so it keeps them and creates only
		// locked, prompt_buy and the other empty fields.
		Fill(garage);
		Placeholder(garage.locked, garage.prompt_buy);
	}

	static void Levels()
	{
		Controller_Levels levels = Obj("Controller_Levels").AddComponent<Controller_Levels>();
		levels.levels = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			// Ten buttons, Level_1 to Level_10, each sending Level_N_Clicked and carrying a
			// sprite.
			levels.levels[i] = Button("Level_" + (i + 1), null, levels, "Level_" + (i + 1) + "_Clicked");
			levels.levels[i].AddComponent<UISprite>();
		}
		levels.levelPrompt = Obj("LevelPrompt");
		Button("Go", levels.levelPrompt, levels, "Go_Clicked");
		Button("Close", levels.levelPrompt, levels, "Close_LevelPrompt");
		levels.stars = new UISprite[3];
		for (int i = 0; i < 3; i++) levels.stars[i] = Obj("Star_" + (i + 1), levels.levelPrompt).AddComponent<UISprite>();
		// levelPrompt has to exist before Under places these three new objects under it.
		Under(levels, levels.levelPrompt, "laps", "distance", "finishTime");
		levels.levelLockedPrompt = Obj("LevelLockedPrompt");
		Button("CloseLocked", levels.levelLockedPrompt, levels, "Close_LevelLockedPrompt");
	}

	static void LevelIntro()
	{
		Controller_LevelIntro intro = Obj("Controller_LevelIntro").AddComponent<Controller_LevelIntro>();
		Fill(intro);
		Placeholder(intro.textBox, intro.message_1);
		intro.manager.AddComponent<Controller_LevelIntro_ManagerSlidesIn_Anim>();
		Clip(intro.manager, "ManagerLevelIntro_GoIn", 1, 1f, "AnimComplete_SlideIn");
		Button("Button_1", intro.button_1, intro, "Clicked_Button_1");
	}

	static Vector3 OnTrack(float angle, float radius)
	{
		// The angle is in radians, measured from +X toward +Z. An angle of 0 with radius 80 gives
		// (330, 0, 250).
		return TrackCenter + new Vector3((float)Math.Cos(angle), 0, (float)Math.Sin(angle)) * radius;
	}

	static void Track()
	{
		GameObject path = Obj("Path");
		path.AddComponent<Controller_PathPoints>();
		path.AddComponent<Controller_PathGizmoScript>();
		GameObject checkPoints = Obj("CheckPoints");
		GameObject speedCheckPoints = Obj("CheckPoint_Speed");
		for (int i = 0; i < Waypoints; i++)
		{
			// Waypoint i sits at i/16 of a full turn: i = 4 gives pi/2, which is the point (250,
			// 0, 330).
			float angle = (float)(2 * Math.PI * i / Waypoints);
			GameObject waypoint = At("Waypoint_" + i, path, OnTrack(angle, TrackRadius));
			waypoint.AddComponent<Controller_NodeSpeed>().targetSpeed = 60;
			// Three lines per waypoint: on the centre line, 4 units inside it and 4 units outside
			// it. At sets world positions, so the waypoint parent does not offset them.
			At("Line_1", waypoint, OnTrack(angle, TrackRadius));
			At("Line_2", waypoint, OnTrack(angle, TrackRadius - 4));
			At("Line_3", waypoint, OnTrack(angle, TrackRadius + 4));
			// Checkpoints are named "1" to "16", starting at angle 0. Only these carry the
			// CheckPoint tag; the speed checkpoints are narrower triggers under a separate parent.
			GameObject check = At((i + 1).ToString(), checkPoints, OnTrack(angle, TrackRadius));
			check.tag = "CheckPoint";
			check.layer = 12;
			Box(check, new Vector3(24, 10, 24), true);
			GameObject speedCheck = At((i + 1).ToString(), speedCheckPoints, OnTrack(angle, TrackRadius));
			speedCheck.layer = 12;
			Box(speedCheck, new Vector3(20, 10, 20), true);
			speedCheck.AddComponent<Controller_CheckPointSpeed>();
		}
		GameObject positions = Obj("Positions");
		for (int i = 0; i < 6; i++)
			At("Position_" + (i + 1), positions, OnTrack(0, TrackRadius) + new Vector3(i % 2 == 0 ? -3 : 3, 0, -15 - 8 * (i / 2)));

		GameObject cameraObj = Obj("Main Camera");
		cameraObj.tag = "MainCamera";
		Camera camMain = cameraObj.AddComponent<Camera>();
		// The camera component starts disabled; the race manager holds it as camMain.
		camMain.enabled = false;
		AudioListener listener = cameraObj.AddComponent<AudioListener>();
		cameraObj.AddComponent<Controller_CameraSmoothFollow>();

		GameObject ui = Obj("UI Root");
		GameObject counting = Obj("Counting", ui);
		counting.AddComponent<Controller_Counting>();
		// A three-second clip whose event at its end sends After_Counting.
		Clip(counting, "Counting_Anim", 3, 3f, "After_Counting");

		GameObject managerObj = Obj("Controller_RaceManager2");
		Controller_RaceManager2 manager = managerObj.AddComponent<Controller_RaceManager2>();
		// The manager object is also cam_1. Its two-second clip sends Start_CountingAnim at its
		// end.
		Clip(managerObj, "Cam_1_Animation", 2, 2f, "Start_CountingAnim");
		manager.cam_1 = managerObj;
		manager.camMain = camMain;
		manager.aL = listener;
		manager.gamePlayUI = Obj("GamePlayUI", ui);
		Under(manager, manager.gamePlayUI, "currentLap", "totalLap", "currentTime_Mins", "currentTime_Sec", "currentPos", "currentPos_PostFix", "totalRacer", "currentSpeed", "lowerGUI");
		Under(manager, ui, "accBrakeButton", "wrongWay", "averageSpeed_Prompt", "eL_Elimination_Prompt", "eT_Elimination_Prompt");
		Under(manager, manager.averageSpeed_Prompt, "averageSpeed_Value");
		manager.eL_Elimination_Prompt.gameObject.AddComponent<UILabel>();
		manager.eT_Elimination_Prompt.gameObject.AddComponent<UILabel>();
		manager.wrongWay.SetActive(false);
		Button("Pause", manager.gamePlayUI, manager, "PauseButton_Clicked");
		Button("Camera", manager.gamePlayUI, manager, "CameraButton_Pressed");
		manager.gamePauseUI = Obj("GamePauseUI", ui);
		Button("Resume", manager.gamePauseUI, manager, "PauseButton_Clicked");
		Button("Quit", manager.gamePauseUI, manager, "QuitButton_Clicked");
		// The completion prompt starts inactive, so its OK button cannot be clicked until the
		// prompt is activated.
		manager.gameComplete_Prompt = Obj("GameComplete_Prompt", ui, false);
		manager.GameComplete_ok_Button = Button("OK", manager.gameComplete_Prompt, manager, "GoToMainMenu");
		Under(manager, manager.gameComplete_Prompt, "trophy", "rankFormat", "message", "message_CCP", "message_ELT", "message_TT", "reward_Label", "gold_Label", "xp_Label");
		foreach (GameObject g in new[] { manager.message, manager.message_CCP, manager.message_ELT, manager.message_TT }) g.AddComponent<UILabel>();
		Obj("Trophy", manager.trophy).AddComponent<UI2DSprite>();
		// Creates rank_1_Name to rank_5_Time under rankFormat, ten objects in all.
		for (int i = 1; i <= 5; i++) Under(manager, manager.rankFormat, "rank_" + i + "_Name", "rank_" + i + "_Time");
		manager.RateUs = Obj("RateUs", ui);
		Button("RateYes", manager.RateUs, manager, "rateusyesclick");
		Button("NoThanks", manager.RateUs, manager, "noThankClick");
		// Fill comes last so that every field set above keeps its value.
		Fill(manager);

		MiniMapScript map = Obj("MiniMap").AddComponent<MiniMapScript>();
		Fill(map);
		Controller_Booster booster = Obj("Booster", ui).AddComponent<Controller_Booster>();
		Fill(booster);
		GameObject flame = Obj("Flame");
		// The flame's alpha starts at 0, and Show prints it as the flame's alpha.
		flame.AddComponent<Renderer>().material = new Material { name = "Flame", color = new Color(1, 0.5f, 0, 0) };
		flame.AddComponent<ParticleHandler>();
	}

	/// <summary>A car prefab: body, collider two levels below the root, four wheel colliders and the models.</summary>
	static GameObject Car(string path)
	{
		// The prefab is named after the last path segment: "Prefabs/SportCoupe_XX_New_3" gives
		// "SportCoupe_XX_New_3".
		GameObject car = Obj(path.Substring(path.LastIndexOf('/') + 1));
		Rigidbody body = car.AddComponent<Rigidbody>();
		body.mass = 10;
		// Show reads these in order: the model name first, Paint second.
		car.AddComponent<Renderer>().materials = new[] { new Material { name = car.name }, new Material { name = "Paint" } };
		// The collider sits at Car/Body/Collider on layer 8.
		GameObject collider = Obj("Collider", Obj("Body", car));
		collider.layer = 8;
		Box(collider, new Vector3(2, 1.5f, 4), false);
		car.AddComponent<Controller_LapCounter>();
		car.AddComponent<Controller_ResetCar>();
		RivalCarAI ai = car.AddComponent<RivalCarAI>();
		ai.maxSpeed = 100;
		ai.maxDistanceFromNode = 8;
		ai.maxMotorTorque = 60;
		ai.forwardDistance = 0;
		ai.sideWaysDistance = ai.forwardSideDistance = 1;
		ai.sideRaysLength = 3;
		ai.forwardRayLength = ai.forwardSideRayLength = ai.forwardAngleRayLength = 8;
		string[] wheels = { "steerWheel_1", "steerWheel_2", "motorWheel_1", "motorWheel_2" };
		for (int i = 0; i < 4; i++)
		{
			// Even indices sit at x = -0.8 and odd ones at x = 0.8. The two steer wheels are at z
			// = 1.3 and the two motor wheels at z = -1.3.
			GameObject w = At(wheels[i], car, new Vector3(i % 2 == 0 ? -0.8f : 0.8f, 0, i < 2 ? 1.3f : -1.3f));
			// The field is set by name, so each entry in wheels must match a RivalCarAI field
			// exactly.
			typeof(RivalCarAI).GetField(wheels[i]).SetValue(ai, w.AddComponent<WheelCollider>());
		}
		// The ray origin is 0.5 up and 2.2 forward, just past the collider's front face at z = 2.
		ai.relativePosition = At("RayOrigin", car, new Vector3(0, 0.5f, 2.2f)).transform;
		// Fill comes last, so the wheels and ray origin set above are kept.
		Fill(ai);
		return car;
	}
}
