/*
 * Checks the menu flow end to end: splash consent, fading, the main menus, garage, level select,
 * intros and the ads rewards. Each test restarts the game through Game.Start, then either steps
 * frames itself or sends Player commands such as click, key, tap, load and wait. Results are read
 * from scene objects, static values, PlayerPrefs and the records that StandIn keeps (Draws,
 * AndroidCalls, OpenedUrls, Logs). Waits run whole 0.02 s frames, so timing checks bracket an
 * event between two frame counts. Tests run one at a time, because they all share the engine's
 * static state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static bool Active(string name) { return GameObject.Find(name) != null; }

	[Fact]
	public void SplashAsksForConsentOnceThenOpensTheMenu()
	{
		Game.Start("Scene_Splash");
		// 4.9 s is 245 frames and the next 0.3 s is 15 more, so the consent prompt must first
		// appear between 4.9 s and 5.2 s after the splash starts.
		StandIn.Wait(4.9f);
		Assert.False(Active("PrivacyPolicyPromt"));
		StandIn.Wait(0.3f);
		Assert.True(Active("PrivacyPolicyPromt"));
		Assert.True(Controller_Fading.DisableGUI);
		Assert.Contains("com.games.apps.main.MainPanelActivity.ctx.hideSplashView()", StandIn.AndroidCalls);
		Game.Run("click Accept", "wait 0.1");
		Assert.True(PlayerPrefs.HasKey("PrivacyPolicy"));
		Assert.False(Controller_Fading.DisableGUI);
		Assert.Equal("Scene_MainMenu_2", Application.loadedLevelName);

		// A saved PrivacyPolicy key of any value counts as consent already given. The splash then
		// goes straight to the menu without the prompt and leaves the GUI enabled.
		Game.Start("Scene_Splash", () => PlayerPrefs.SetInt("PrivacyPolicy", 0));
		StandIn.Wait(5.2f);
		Assert.Equal("Scene_MainMenu_2", Application.loadedLevelName);
		Assert.False(Controller_Fading.DisableGUI);
	}

	[Fact]
	public void FadingClearsAfterALoadAndCyclesTheSpinner()
	{
		Game.Start("Scene_Splash");
		// Right after the scene starts, the fade texture is nearly opaque. One second after a load
		// it is between 0.35 and 0.45 alpha, so it is still clearing.
		Assert.InRange(StandIn.Draws.First(d => d.what == "fadingTexture").color.a, 0.95f, 1f);
		Game.Run("load Scene_MainMenu_2", "wait 1");
		Assert.InRange(StandIn.Draws.First(d => d.what == "fadingTexture").color.a, 0.35f, 0.45f);
		System.Collections.Generic.List<string> frames = new System.Collections.Generic.List<string>();
		for (int i = 0; i < 100; i++)
		{
			StandIn.Step();
			string frame = StandIn.Draws.Single(d => d.what.StartsWith("load_")).what;
			// Records only the changes of spinner frame, so each entry is a new picture and not a
			// repeated frame.
			if (frames.Count == 0 || frames[frames.Count - 1] != frame) frames.Add(frame);
		}
		int first = int.Parse(frames[0].Substring(5));
		// 100 frames is 2 s. At least 16 changes means at least two full turns of the eight
		// pictures.
		Assert.True(frames.Count >= 16);
		// The frames must step by one and wrap from 8 back to 1. For example, a first frame of
		// load_7 gives load_7, load_8, load_1, load_2 and so on, since (7 - 1 + 2) % 8 + 1 = 1.
		Assert.Equal(Enumerable.Range(0, frames.Count).Select(i => "load_" + ((first - 1 + i) % 8 + 1)), frames);
		// The spinner sits at x 720 with width 80, so it ends at the right edge of the 800-pixel
		// default screen width.
		Assert.Equal(new Rect(720, 432, 80, 80).ToString(), StandIn.Draws.Single(d => d.what.StartsWith("load_")).rect.ToString());
	}

	[Fact]
	public void RaceIdsSeedKeysAndNameTheCurrentRace()
	{
		Game.Start("Scene_MainMenu_2");
		StandIn.Step();
		// All five class prefixes times seven race codes, 35 keys in total, must be seeded after
		// the menu's first frame.
		foreach (string c in new[] { "A_", "B_", "C_", "D_", "E_" })
			foreach (string r in new[] { "CCP", "CR", "EL", "ET", "ENDU", "KOTH", "TT" })
				Assert.True(PlayerPrefs.HasKey(c + "CAR_B_ENG_D_" + r));
		Controller_RaceIds ids = Game.Get<Controller_RaceIds>("Controller_RaceIds");
		Game.Values.engineLevel_A[1] = 3;
		Controller_StaticValues.currentClass = 1; Controller_StaticValues.currentCar = 2; Controller_StaticValues.currentRace = 1;
		ids.ShowName();
		// Class 1 gives prefix A, car 2 is used as is, and engine level 3 comes from engineLevel_A
		// at index 1, the second car. Race 1 gives the CCP suffix.
		Assert.Equal("A_CAR_2_ENG_3_CCP", Controller_StaticValues.currentRace_ID);
		Controller_StaticValues.currentClass = 5; Controller_StaticValues.currentCar = 1; Controller_StaticValues.currentRace = 9;
		ids.ShowName();
		// A race number with no code leaves the suffix empty. Class 5, car 1 uses engine level 1.
		Assert.Equal("E_CAR_1_ENG_1_", Controller_StaticValues.currentRace_ID);
	}

	[Fact]
	public void VideoRewardsGiveGoldOnceAndUpgradeUpToTheLimit()
	{
		Game.Start("Scene_MainMenu_2");
		Game.Run("click WatchVideo", "wait 0.1");
		Assert.Equal("10", Game.Text("VideoAddCongoPrompt/amount"));
		Assert.False(Active("MainMenu_2"));
		Game.Run("click OK");
		// 110 is the reward of 10 on top of the 100 that the fresh start holds. Gold is saved as
		// soon as OK is clicked.
		Assert.Equal(110, PlayerPrefs.GetInt("currentGold_Bricks"));
		Assert.True(Active("MainMenu_2"));
		Assert.False(Active("VideoAddCongoPrompt"));
		Game.Run("click WatchVideo", "wait 0.1");
		// A second gold video shows no reward prompt, so gold is given only once.
		Assert.False(Active("VideoAddCongoPrompt"));

		Controller_StaticValues.currentClass = 1; Controller_StaticValues.currentCar = 2;
		for (int i = 0; i < 4; i++) Game.Run("set AdCoVideoAdCalling.reward_type tyre_upgrade_by_ads", "click WatchVideo", "wait 0.1");
		// Four tyre rewards for the second car of class A leave it at level 4 while the first car
		// stays at 1. The same array is checked in memory and in the saved preferences.
		Assert.Equal(new[] { 1, 4 }, Game.Values.tyreLevel_A);
		Assert.Equal(new[] { 1, 4 }, PlayerPrefsX.GetIntArray("tyreLevel_A"));
		Controller_StaticValues.currentClass = 5;
		Game.Run("set AdCoVideoAdCalling.reward_type brake_upgrade_by_ads", "click WatchVideo", "wait 0.1");
		// Class 5 maps to the E arrays, and one brake reward raises the second car from its start
		// to 2.
		Assert.Equal(new[] { 1, 2 }, PlayerPrefsX.GetIntArray("brakeLevel_E"));
	}

	[Fact]
	public void ReflectionClipRelaysToEachMenuButton()
	{
		Game.Start("Scene_MainMenu_2");
		Game.Run("send Reflection Start_Reflection_Anim", "wait 0.3");
		Assert.Contains("Button_Reflection", Game.Get<Animation>("career_Button").played);
		// After 0.3 s the reflection has reached the career button but not yet the leaderboard
		// button. By 0.7 s every button has played it, one after another.
		Assert.Empty(Game.Get<Animation>("leaderBoard_Button").played);
		Game.Run("wait 0.4");
		Assert.Contains("Button_Reflection", Game.Get<Animation>("quickRace_Button").played);
		Assert.Contains("Button_Reflection", Game.Get<Animation>("leaderBoard_Button").played);
	}

	[Fact]
	public void ExitScreenButtonsRateGoBackOpenMoreGamesAndQuit()
	{
		Game.Start("Scene_MainMenu_2");
		Assert.False(AdEngine._instance.bannerShown);
		Game.Run("set gamelogic_engine.is_show_prompt true", "wait 0.1");
		// The exit prompt draws its text in the bottom-left area. The taps below hit rate, more
		// games, back and quit in turn.
		Assert.Contains(StandIn.Draws, d => d.what == "txt_exit" && d.rect.ToString() == new Rect(5, 315, 115, 57.5f).ToString());
		Game.Run("tap 320 330");
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.cargame", StandIn.OpenedUrls.Single());
		Game.Run("tap 250 430");
		Assert.Equal("https://play.google.com/store/apps/dev?id=0000000000000000000", StandIn.OpenedUrls.Last());
		// One frame after the back tap, the prompt is closed, the menu is active again and the
		// exit text is no longer drawn.
		Game.Run("tap 660 330", "wait 0.02");
		Assert.False(gamelogic_engine.is_show_prompt);
		Assert.True(gamelogic_engine.is_active_menu);
		Assert.DoesNotContain(StandIn.Draws, d => d.what == "txt_exit");
		Game.Run("set gamelogic_engine.is_show_prompt true", "wait 0.1", "tap 10 320");
		Assert.True(StandIn.QuitRequested);
		Assert.False(gamelogic_engine.is_show_prompt);
	}

	[Fact]
	public void HudPiecesShowClassLevelAndAPictureFromTheirSets()
	{
		Game.Start("Scene_MainMenu_2");
		Game.Run("set Controller_StaticValues.className Class C", "set Controller_StaticValues.levelPlayer 0.4", "wait 0.1");
		Assert.Equal("Class C", Game.Text("ClassName"));
		Assert.Equal(0.4f, Game.Get<UISlider>("LevelMeter").value);
		// The pictures are picked at random from five and seven sprites, so only membership in the
		// set is checked.
		Assert.Contains(Game.Get<UI2DSprite>("CarPicture").sprite2D.name, new[] { "one", "two", "three", "four", "five" });
		Assert.Contains(Game.Get<UI2DSprite>("RacePicture").sprite2D.name, new[] { "one", "two", "three", "four", "five", "six", "seven" });
	}

	[Fact]
	public void LoadingScreenResetsProgressAndLoadsTheTrack()
	{
		Game.Start("Scene_MainMenu_2", () => { Controller_LoadingScreen.progress = 55; Controller_StaticValues.currentClass_QuickRace = Controller_StaticValues.currentCar_QuickRace = 1; });
		Game.Run("load Scene_Loading");
		// Progress is reset to 0 as soon as the loading scene loads, before any frame runs. Five
		// frames later the track is loaded and the loading screen object is still present with
		// progress 100.
		Assert.Equal(0f, Controller_LoadingScreen.progress);
		Game.Run("wait 0.1");
		Assert.Equal("Example_Track", Application.loadedLevelName);
		Assert.True(Active("Controller_LoadingScreen"));
		Assert.Equal(100f, Controller_LoadingScreen.progress);
		Assert.Contains("Async Operation 100", StandIn.Logs);
	}

	[Fact]
	public void SoundsPlayAndTheSoundButtonMutesAtOnce()
	{
		Game.Start("Scene_MainMenu");
		AudioSource sound = Game.Get<AudioSource>("Controller_Sound"), sound2 = Game.Get<AudioSource>("Controller_Sound_2");
		Assert.Equal("gameMusic_2", sound.clip.name);
		Assert.True(sound.isPlaying && sound.loop && !sound.mute);
		Game.Run("click Sound", "wait 0.02");
		// One click mutes both sound sources within a frame, swaps the icon and saves sound as 0.
		Assert.True(sound.mute && sound2.mute);
		Assert.Equal("sound_off", Game.Get<UISprite>("SoundIcon").spriteName);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Game.Run("click Sound", "wait 0.02");
		Assert.False(sound.mute);
		Game.Run("click Career");
		Assert.Equal("buttonClick", sound.oneShots.Last());

		Game.Run("load Scene_MainMenu_2", "wait 0.02");
		Assert.Equal("menuMusic", sound2.clip.name);
		Game.Run("load Example_Track", "wait 0.02");
		// Each scene picks its own music on the second source, and the track also starts its first
		// camera animation.
		Assert.Equal("inGameMusic", sound2.clip.name);
		Assert.True(sound2.isPlaying && sound2.loop);
		Assert.Contains("Cam_1_Animation", Game.Get<Animation>("Controller_RaceManager2").played);
	}

	[Fact]
	public void MainMenuRoutesCareerQuickRaceAndTheExitMenu()
	{
		Game.Start("Scene_MainMenu");
		// 0.7 s is 35 frames, enough for the button's delayed scene change. Without an isFirst
		// key, Career opens the manager intro; with isFirst set to 1, it opens the garage.
		Game.Run("click Career", "wait 0.7");
		Assert.Equal("Scene_ManagerIntro", Application.loadedLevelName);
		Game.Start("Scene_MainMenu", () => PlayerPrefs.SetInt("isFirst", 1));
		Game.Run("click Career", "wait 0.7");
		Assert.Equal("Scene_Garage", Application.loadedLevelName);
		Game.Start("Scene_MainMenu");
		Game.Run("click QuickRace", "wait 0.7");
		Assert.Equal(2, Controller_StaticValues.currentGameMode);
		Assert.Equal("Scene_Levels", Application.loadedLevelName);

		Game.Start("Scene_MainMenu");
		Game.Run("key Escape", "key Escape");
		// After the first two Escape presses the Career button is still enabled. The third press
		// slides the exit menu in, disables Career and reports the back press to Android.
		Assert.True(Game.Get<BoxCollider>("Career").enabled);
		Game.Run("key Escape");
		Assert.Equal("LevelPrompt_GoIn", Game.Get<Animation>("ExitMenu").played.Last());
		Assert.Contains("disabled", Game.Run("click Career"));
		Assert.Contains("com.games.apps.main.MainPanelActivity.ctx.backPressed()", StandIn.AndroidCalls);
		Game.Run("click No");
		Assert.Equal("LevelPrompt_GoOut", Game.Get<Animation>("ExitMenu").played.Last());
		Assert.True(Game.Get<BoxCollider>("Career").enabled);
		Game.Run("click Yes");
		Assert.True(StandIn.QuitRequested);
	}

	[Fact]
	public void ManagerIntroStepsLeadToTheGarage()
	{
		Game.Start("Scene_ManagerIntro");
		Assert.False(Active("textBox"));
		Game.Run("wait 2.3");
		Assert.True(Active("textBox") && Active("message_1"));
		Game.Run("send Controller_Intro Next_1_SetActive", "click Next_1");
		Assert.True(Active("message_2") && Active("map"));
		Assert.False(Active("message_1"));
		Game.Run("send Controller_Intro Next_2_SetActive", "click Next_2");
		Assert.True(Active("message_3"));
		Assert.False(Active("map"));
		Game.Run("send Controller_Intro Next_3_SetActive", "click Next_3", "wait 0.7");
		// 0.7 s after the last Next is not yet enough to change scene, but 0.2 s more is. On the
		// way the intro saves isFirst as 1, so Career afterwards skips the intro.
		Assert.Equal("Scene_ManagerIntro", Application.loadedLevelName);
		Game.Run("wait 0.2");
		Assert.Equal("Scene_Garage", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("isFirst"));
		Game.Run("load Scene_MainMenu", "click Career", "wait 0.7");
		Assert.Equal("Scene_Garage", Application.loadedLevelName);
	}

	[Fact]
	public void GarageBuysOnlyWithEnoughMoneyAndKeepsTheUnlock()
	{
		Game.Start("Scene_Garage", () => PlayerPrefs.SetInt("currentMoney", 11500));
		Game.Run("wait 0.02");
		Assert.True(Active("Go"));
		Assert.False(Active("Buy"));
		Game.Run("swipe -200");
		// With 11500 money, the car valued 14000 shows Buy instead of Go. A 50-pixel swipe is too
		// short to change car.
		Assert.Equal("14000", Game.Text("label_CarValue"));
		Game.Run("swipe 50");
		Assert.Equal("14000", Game.Text("label_CarValue"));
		Game.Run("click Buy");
		Assert.Equal("DontHaveMoney", Game.Get<Animation>("dontHaveMoney").played.Last());
		Assert.Equal(11500, Controller_StaticValues.currentMoney);
		Game.Run("swipe 200", "click RightArrow");
		Assert.Equal("11000", Game.Text("label_CarValue"));
		Game.Run("click Buy");
		// Buying the 11000 car leaves 500, both in memory and saved, and marks the second car
		// unlocked. That unlock survives reloading the garage.
		Assert.Equal(500, Controller_StaticValues.currentMoney);
		Assert.Equal(500, PlayerPrefs.GetInt("currentMoney"));
		Assert.True(Active("Go"));
		Assert.Equal(new[] { 1, 1, 0, 0, 0 }, PlayerPrefsX.GetIntArray("totalCarUnlocked"));
		Game.Run("load Scene_Garage", "click RightArrow");
		Assert.True(Active("Go"));
		Assert.False(Active("locked"));
		Game.Run("click Go", "wait 0.7");
		Assert.Equal("Scene_Levels", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectOpensUnlockedLevelsAndBlocksOthers()
	{
		Game.Start("Scene_Levels", () => { PlayerPrefs.SetInt("stars_Level_1", 2); PlayerPrefs.SetFloat("time_Level_1", 90); });
		Game.Run("wait 0.3");
		Assert.StartsWith("currentLevel_", Game.Get<UISprite>("Level_1").spriteName);
		Assert.Equal("level_off", Game.Get<UISprite>("Level_2").spriteName);
		Game.Run("click Level_1");
		Assert.Equal("LevelPrompt_GoIn", Game.Get<Animation>("LevelPrompt").played.Last());
		// Two saved stars give two lit stars and one unlit. A saved time of 90 s is shown as
		// minutes and seconds, "1 : 30", and 45 s as "0 : 45".
		Assert.Equal(new[] { "star", "star", "off_star" }, Enumerable.Range(1, 3).Select(i => Game.Get<UISprite>("Star_" + i).spriteName));
		Assert.Equal("4", Game.Text("laps"));
		Assert.Equal("1 : 30", Game.Text("finishTime"));
		Assert.Equal(4, Controller_StaticValues.currentRoundLaps);
		// While the level prompt is open, other level buttons are disabled. After Close, the
		// locked level opens the locked prompt with its sound instead.
		Assert.Contains("disabled", Game.Run("click Level_2"));
		Game.Run("click Close", "click Level_2");
		Assert.Equal("LevelPrompt_GoIn", Game.Get<Animation>("LevelLockedPrompt").played.Last());
		Assert.Equal("promptIn", Game.Get<AudioSource>("Controller_Sound").oneShots.Last());
		Game.Run("click CloseLocked");
		Controller_StaticValues.time_Level_1 = 45;
		Game.Run("click Level_1");
		Assert.Equal("0 : 45", Game.Text("finishTime"));
		Game.Run("click Go", "wait 0.9");
		Assert.Equal("Scene_LevelIntro", Application.loadedLevelName);
		Game.Run("key Escape", "wait 0.9");
		// Escape does nothing in the level intro, but from level select it returns to the main
		// menu within 0.9 s.
		Assert.Equal("Scene_LevelIntro", Application.loadedLevelName);
		Game.Run("load Scene_Levels", "key Escape", "wait 0.9");
		Assert.Equal("Scene_MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelIntroShowsTheBriefingAndStartsLevelOne()
	{
		Game.Start("Scene_LevelIntro");
		Assert.False(Active("message_1"));
		Game.Run("wait 1.1");
		Assert.True(Active("textBox") && Active("message_1"));
		Assert.False(Active("Button_1"));
		Game.Run("send Controller_LevelIntro Button_1_SetActive", "click Button_1", "wait 1");
		Assert.Equal("Example_Track", Application.loadedLevelName);
		Game.Start("Scene_LevelIntro", () => Controller_StaticValues.currentSelectedLevel = 2);
		Game.Run("send Controller_LevelIntro Button_1_SetActive", "click Button_1", "wait 1");
		// Button_1 loads the track only for level 1. With selected level 2, the scene stays in the
		// level intro.
		Assert.Equal("Scene_LevelIntro", Application.loadedLevelName);
	}
}
