/*
 * Builds a small four-car race scene in code and takes it through the countdown, HUD, camera,
 * pause and finish flow, then checks the path gizmos and a distance probe. OldRace registers a
 * scene builder, loads it and returns the manager that the builder created. The tests then send
 * messages and waits through Game.Run and read the results from the HUD, Controller_StaticValues
 * and PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scripts that no registered scene holds: each test builds its small scene.</summary>
public class OlderRaceTests
{
	/// <summary>
	/// The builder only runs while "load Scene_OldRace" executes, so manager stays null until
	/// Game.Run returns and is then the instance it created.
	/// </summary>
	static Controller_RaceManager OldRace(int playerPosition)
	{
		Game.Start("Scene_MainMenu_2");
		Controller_RaceManager manager = null;
		StandIn.RegisterScene(20, "Scene_OldRace", () =>
		{
			GameObject cam = Build.Obj("Main Camera");
			cam.tag = "MainCamera";
			cam.AddComponent<Camera>();
			cam.AddComponent<Controller_CameraSmoothFollow>();
			Build.Obj("Counting", Build.Obj("UI Root")).AddComponent<Controller_Counting>();
			manager = Build.Obj("Controller_RaceManager").AddComponent<Controller_RaceManager>();
			manager.carLapCounter = new Controller_LapCounter[4];
			System.Collections.Generic.List<RivalCarAI> rivals = new System.Collections.Generic.List<RivalCarAI>();
			// Each car gets a fixed score of 4 - i and is stored in slot 3 - i, and its lap
			// counter is disabled so the score stays put. With playerPosition 4 the player is car
			// i = 3, with score 1, the lowest, stored in slot 0.
			for (int i = 0; i < 4; i++)
			{
				GameObject car = (GameObject)Object.Instantiate(Resources.Load("prefabs/RivalCar"));
				car.name = i == playerPosition - 1 ? "SportCoupe_XX" : "RivalCar";
				car.GetComponent<RivalCarAI>().isPlayerCar = true;
				if (car.name == "RivalCar") rivals.Add(car.GetComponent<RivalCarAI>());
				Controller_LapCounter counter = car.GetComponent<Controller_LapCounter>();
				counter.enabled = false;
				counter.score = 4 - i;
				manager.carLapCounter[3 - i] = counter;
			}
			// The lookup is by name, so it has to follow the loop, which names exactly one car
			// SportCoupe_XX.
			manager.playerCar_LapCounter = GameObject.Find("SportCoupe_XX").GetComponent<Controller_LapCounter>();
			manager.playerCar = manager.playerCar_LapCounter.GetComponent<RivalCarAI>();
			manager.enemyCars = rivals.ToArray();
			Build.Fill(manager);
		});
		Game.Run("load Scene_OldRace");
		return manager;
	}

	/// <summary>
	/// In the traced case the player starts 4th, so the HUD reads "4/", the finish label reads
	/// "4th", no stars are stored and one level is unlocked.
	/// </summary>
	[Theory]
	[InlineData(4, 0, 1, "4th")]
	public void OlderRaceHudRanksAndFinishRewardsByPosition(int position, int stars, int unlocked, string label)
	{
		Controller_RaceManager manager = OldRace(position);
		Assert.Equal(3, Controller_StaticValues.currentGameState);
		Assert.Equal("0 mps", manager.speedoMeter_Label.text);
		Assert.Equal("gameMusic_1", Game.Get<AudioSource>("Controller_Sound").clip.name);
		Game.Run("wait 2.1");
		Assert.Equal("Counting", Game.Get<Animation>("UI Root/Counting").played.Single());
		Game.Run("send Counting After_Counting", "wait 1");
		Assert.Equal(position + "/", manager.currentPosition_Player.text);
		Assert.Equal("4", manager.totalRacer.text);
		Assert.Equal("1/", manager.currentLap_Player.text);

		// Three clicks bring the follow target back to mainCar, so the camera modes cycle in
		// threes, with inCar right after mainCar.
		manager.Camera_Clicked();
		Assert.Equal(manager.inCar, Camera.main.GetComponent<Controller_CameraSmoothFollow>().target);
		manager.Camera_Clicked();
		manager.Camera_Clicked();
		Assert.Equal(manager.mainCar, Camera.main.GetComponent<Controller_CameraSmoothFollow>().target);
		manager.Pause_Clicked();
		Assert.Equal(2, Controller_StaticValues.currentGameState);
		Assert.True(manager.playerCar.rigidbody.isKinematic);
		manager.Resume_Clicked();
		Assert.Equal(1, Controller_StaticValues.currentGameState);

		Controller_StaticValues.currentRoundMoney = 1000; Controller_StaticValues.currentRoundExp = 300;
		Controller_StaticValues.currentMoney = 100; Controller_StaticValues.currentExperience = 50;
		float time = Controller_StaticValues.currentTimeTaken;
		manager.SetGameComplete();
		Assert.Equal(4, Controller_StaticValues.currentGameState);
		Assert.Equal(label, manager.posMeter_Label.text);
		Assert.Equal(stars, PlayerPrefs.GetInt("stars_Level_1"));
		Assert.Equal(time, PlayerPrefs.GetFloat("time_Level_1"));
		Assert.Equal(unlocked, PlayerPrefs.GetInt("totalUnlocked_Level"));
		Game.Run("wait 2");
		// Rewards are divided by the position with integer division. For position 4, experience is
		// 50 + 300 / 4 = 125 and money is 100 + 1000 / 4 = 350, and both are read after the
		// two-second wait.
		Assert.Equal(50 + 300 / position, PlayerPrefs.GetFloat("currentExperience"));
		Assert.Equal(100 + 1000 / position, PlayerPrefs.GetInt("currentMoney"));
		manager.Menu_Clicked();
		Game.Run("wait 0.3");
		Assert.Equal("Scene_MainMenu", Application.loadedLevelName);
	}

	/// <summary>
	/// The first OnDrawGizmos call draws nothing. The second draws three lines for each gap between
	/// waypoints and three spheres for each waypoint.
	/// </summary>
	[Fact]
	public void PathGizmosBuildTheLinesThenDrawThem()
	{
		Game.Start("Example_Track");
		Game.Run("send Path OnDrawGizmos");
		Assert.Empty(Gizmos.Drawn);
		Game.Run("send Path OnDrawGizmos");
		Assert.Equal(3 * (Scenes.Waypoints - 1), Gizmos.Drawn.Count(d => d.StartsWith("line")));
		Assert.Equal(3 * Scenes.Waypoints, Gizmos.Drawn.Count(d => d.StartsWith("sphere")));
	}

	[Fact]
	public void DistanceLogIsTheCarsShareOfTheWayLeft()
	{
		Game.Start("Scene_MainMenu_2");
		StandIn.RegisterScene(21, "Scene_Distance", () =>
		{
			temp_2 probe = Build.Obj("Probe").AddComponent<temp_2>();
			probe.source = Build.At("Source", null, Vector3.zero).transform;
			probe.Des = Build.At("Des", null, new Vector3(0, 0, 100)).transform;
			probe.car = Build.At("Car", null, new Vector3(0, 0, 25)).transform;
		});
		Game.Run("load Scene_Distance");
		// With Source at z 0, Des at z 100 and Car at z 25, the logged value is (100 - 25) / 100 =
		// 0.75, the share of the way still left.
		Assert.Equal("0.75", StandIn.Logs.Last());
	}
}
