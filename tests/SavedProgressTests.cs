/*
 * Drives a first launch from the main menu scene, then checks the stored defaults for money,
 * bricks and unlocked level, the star recount and class unlocking, and the game-play clock.
 */
using UnityEngine;
using Xunit;

public class SavedProgressTests
{
	[Fact]
	public void FirstLaunchStoresDefaultsAndStarsUnlockClassB()
	{
		Game.Start("Scene_MainMenu_2");
		Assert.Equal(10000, PlayerPrefs.GetInt("currentMoney_Dollar"));
		Assert.Equal(100, PlayerPrefs.GetInt("currentGold_Bricks"));
		Assert.Equal(1, PlayerPrefs.GetInt("totalUnlocked_Level"));
		Assert.Equal(1, Controller_StaticValues.totalUnlocked_Level);
		Assert.Equal(new[] { false, true, true, true, true }, PlayerPrefsX.GetBoolArray("isClassLocked"));

		PlayerPrefs.SetInt("star_A_CR", 3);
		PlayerPrefs.SetInt("star_A_CCP", 3);
		PlayerPrefs.SetInt("star_B_KOTH", 3);
		PlayerPrefs.SetInt("star_C_TT", 3);
		PlayerPrefs.SetInt("star_E_ENDU", 2);
		// The recount reads the five star keys set above, and 3+3+3+3+2 gives the 14 asserted
		// next.
		Game.Values.CountAllStars();
		Assert.Equal(14, Controller_StaticValues.totalStars);
		Assert.Equal(new[] { false, false, true, true, true }, PlayerPrefsX.GetBoolArray("isClassLocked"));

		new GameObject("Controller_StaticValues").AddComponent<Controller_StaticValues>();
		Controller_StaticValues.currentGameState = Controller_StaticValues.GAME_PLAY;
		float before = Controller_StaticValues.currentTime;
		// With the state set to GAME_PLAY, currentTime should advance by about the waited second,
		// within 0.05.
		StandIn.Wait(1);
		Assert.InRange(Controller_StaticValues.currentTime - before, 0.95f, 1.05f);
	}
}
