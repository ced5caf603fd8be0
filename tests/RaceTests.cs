/*
 * Runs full race scenes through Game.Race, which loads a mode by number after a setup callback,
 * and StandIn, which steps and waits in simulated time. Shared state is read from
 * Controller_StaticValues, lap counters and PlayerPrefs. Many tests make the player's rigidbody
 * kinematic so that the rivals decide the outcome. The game states seen here are 3 during the
 * countdown, 1 while racing, 2 when paused and 4 once the race is over.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
	/// <summary>
	/// The lap counters come back in allCars order, so an index here points to the same car as in
	/// allCars.
	/// </summary>
	static Controller_LapCounter[] Counters() { return Controller_StaticValues.allCars.Select(t => t.GetComponent<Controller_LapCounter>()).ToArray(); }
	/// <summary>
	/// The car stands on checkpoint n for one step and is then lifted to (0, 100, 0) for another
	/// step, so each call is one arrival at the checkpoint followed by leaving it.
	/// </summary>
	static void DriveTo(GameObject car, int n) { car.transform.position = GameObject.Find("CheckPoints/" + n).transform.position; StandIn.Step(); car.transform.position = new Vector3(0, 100, 0); StandIn.Step(); }

	/// <summary>
	/// Each row pairs a mode with the lap count expected from the limits set below. Mode 1 takes
	/// Race_CR_LapLimit 3, mode 4 takes TT 4, mode 5 takes CCP 5, mode 6 takes KOTH 6 and mode 7
	/// takes ENDU 2, while mode 2 expects the preset 7 unchanged.
	/// </summary>
	[Theory]
	[InlineData(1, 3)]
	[InlineData(2, 7)]
	[InlineData(4, 4)]
	[InlineData(5, 5)]
	[InlineData(6, 6)]
	[InlineData(7, 2)]
	public void EveryModeLoadsSixCarsWithThePlayerInTheThirdSlot(int race, int laps)
	{
		Game.Race(race, () =>
		{
			Controller_StaticValues.currentRoundLaps = 7;
			Controller_StaticValues.Race_CR_LapLimit = 3; Controller_StaticValues.Race_TT_LapLimit = 4; Controller_StaticValues.Race_CCP_LapLimit = 5;
			Controller_StaticValues.Race_KOTH_LapLimit = 6; Controller_StaticValues.Race_ENDU_LapLimit = 2;
		});
		Transform[] cars = Controller_StaticValues.allCars;
		Assert.Equal(6, cars.Length);
		Assert.Equal("SportCoupe_XX", cars[2].name);
		Assert.True(cars[2].GetComponent<Controller_LapCounter>().isPlayerCar);
		// This holds when the offset from Position_3 to the car lies along the car's forward axis.
		// The car then sits on that grid line but may be shifted forward or back along it.
		Assert.Equal(GameObject.Find("Positions/Position_3").transform.position, cars[2].position - cars[2].forward * Vector3.Dot(cars[2].position - GameObject.Find("Positions/Position_3").transform.position, cars[2].forward));
		// The five rivals take body materials one to four in turn and wrap back to one, and their
		// ids run 1, 2, 1, 2, 3.
		Assert.Equal(new[] { "one", "two", "three", "four", "one" }, cars.Where(c => c.name == "RivalCar").Select(c => c.renderer.materials[1].name));
		Assert.Equal(new[] { 1, 2, 1, 2, 3 }, cars.Where(c => c.name == "RivalCar").Select(c => c.GetComponent<RivalCarAI>().id));
		Assert.Equal(laps, Controller_StaticValues.currentRoundLaps);
		Assert.Equal(1, Controller_StaticValues.currentGameState);
	}

	/// <summary>
	/// With class 2 at engine level 3 in mode 4, every rival's maxSpeed must fall between 120 - 38
	/// = 82 and 120 - 28 = 92.
	/// </summary>
	[Fact]
	public void SpeedDeductionKeyClassBTimeTrialLevel3Gives28()
	{
		Game.Race(4, () => { Controller_StaticValues.currentClass_QuickRace = 2; Controller_StaticValues.currentEngine_Level = 3; });
		foreach (Transform car in Controller_StaticValues.allCars.Where(c => c.name == "RivalCar"))
		{
			float maxSpeed = car.GetComponent<RivalCarAI>().maxSpeed;
			Assert.InRange(maxSpeed, 120 - 38f, 120 - 28f);
		}
	}

	/// <summary>
	/// The countdown timeline: at 1 s the camera is off and the state is 3. By 2.2 s the camera is
	/// on and Counting_Anim has played, with the state still 3. By 5.2 s the state is 1, racing.
	/// </summary>
	[Fact]
	public void CountdownEndStartsTheRace()
	{
		Game.Start("Example_Track", () => { Controller_StaticValues.currentRace = 1; Controller_StaticValues.currentMaxEngineValue = 120; });
		StandIn.Wait(1);
		Assert.Equal(3, Controller_StaticValues.currentGameState);
		Assert.False(Game.Get<Camera>("Main Camera").enabled);
		StandIn.Wait(1.2f);
		Assert.True(Game.Get<Camera>("Main Camera").enabled);
		Assert.Contains("Counting_Anim", Game.Get<Animation>("UI Root/Counting").played);
		Assert.Equal(3, Controller_StaticValues.currentGameState);
		StandIn.Wait(3);
		Assert.Equal(1, Controller_StaticValues.currentGameState);
	}

	[Fact]
	public void HudRankingWrongWayPauseAndCameraCycle()
	{
		Game.Race(1);
		Game.Run("send Controller_RaceManager2 SetGameUIActive", "wait 2");
		Controller_LapCounter[] counters = Counters();
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, counters.Select(c => c.currentPosition).OrderBy(p => p));
		Assert.Equal("1", Game.Text("currentLap"));
		Assert.Equal("/1", Game.Text("totalLap"));
		Assert.Equal(Game.PlayerCar.GetComponent<Controller_LapCounter>().currentPosition.ToString(), Game.Text("currentPos"));
		Assert.Equal("4.9", Game.Text("currentTime_Mins").Substring(0, 3));

		Controller_StaticValues.isgoingWrong = true;
		StandIn.Step();
		Assert.True(GameObject.Find("wrongWay") != null);
		Assert.Contains("WrongAnimation", Game.Get<Animation>("wrongWay").played);
		Controller_StaticValues.isgoingWrong = false;
		StandIn.Step();
		Assert.Null(GameObject.Find("wrongWay"));

		// Pausing makes every car kinematic and stops Controller_Sound_2, and the Camera button no
		// longer answers. Resume makes every car non-kinematic again.
		Game.Run("click Pause");
		Assert.Equal(2, Controller_StaticValues.currentGameState);
		Assert.All(Controller_StaticValues.allCars, c => Assert.True(c.rigidbody.isKinematic));
		Assert.False(Game.Get<AudioSource>("Controller_Sound_2").isPlaying);
		Assert.Contains("no active button", Game.Run("click Camera"));
		Game.Run("click Resume");
		Assert.Equal(1, Controller_StaticValues.currentGameState);
		Assert.All(Controller_StaticValues.allCars, c => Assert.False(c.rigidbody.isKinematic));

		// Starting from point 1, four clicks read 2, 3, 1, 2, so the camera point cycles through
		// three values.
		int[] seen = new int[4];
		for (int i = 0; i < 4; i++) { Game.Run("click Camera"); seen[i] = Controller_StaticValues.CameraPoint; }
		Assert.Equal(new[] { 2, 3, 1, 2 }, seen);
	}

	[Fact]
	public void QuitFromPauseWearsCareerHealthAndGoesToTheMenu()
	{
		// Quitting a career race with class 1 and car 2 leaves the class-A health array at 100 and
		// 95, both in memory and in PlayerPrefsX, before the menu loads about three seconds later.
		Game.Race(1, () => { Controller_StaticValues.isCareer = true; Controller_StaticValues.currentClass = 1; Controller_StaticValues.currentCar = 2; });
		Game.Run("click Pause", "click Quit");
		Assert.Equal(new[] { 100f, 95f }, Game.Values.healthLevel_A);
		Assert.Equal(new[] { 100f, 95f }, PlayerPrefsX.GetFloatArray("healthLevel_A"));
		Game.Run("wait 3.1");
		Assert.Equal("Scene_MainMenu_2", Application.loadedLevelName);
	}

	[Fact]
	public void ClassicRaceFinishShowsResultsCountsRewardsAndOffersRating()
	{
		Game.Race(1, () => { PlayerPrefs.SetInt("LevelWin", 1); Controller_StaticValues.Race_CR_Reward = 1500; Controller_StaticValues.pos_1_Gold = Controller_StaticValues.pos_2_Gold = Controller_StaticValues.pos_3_Gold = 5; });
		Controller_LapCounter player = Game.PlayerCar.GetComponent<Controller_LapCounter>();
		for (int i = 0; i < 60 && Controller_StaticValues.currentGameState == 1; i++) StandIn.Wait(1);
		Assert.Equal(4, Controller_StaticValues.currentGameState);
		Assert.Equal(1, player.laps);
		int position = player.currentPosition;
		Assert.InRange(position, 1, 5);
		Assert.Equal("You", Game.Text("rank_" + position + "_Name"));
		// The tables are indexed by position - 1. Places 4 and 5 both read "No position." and get
		// no trophy.
		Assert.Equal(new[] { "1st", "2nd", "3rd", "No position.", "No position." }[position - 1], Game.Text("message"));
		Assert.Equal(new[] { "goldTrophy", "silverTrophy", "bronzeTrophy", "noTrophy", "noTrophy" }[position - 1], Game.Get<UI2DSprite>("Trophy").sprite2D.name);
		Assert.Null(GameObject.Find("GameComplete_Prompt/OK"));
		int xp = new[] { 700, 500, 300, 100, 100 }[position - 1];
		// For 4th and 5th the reward is divided by one more than the position: 1500 / 5 = 300 and
		// 1500 / 6 = 250. The wait grows with the amount, one second per 100 dollars plus two.
		int dollars = new[] { 1500, 750, 500, 1500 / 5, 1500 / 6 }[position - 1];
		StandIn.Wait(dollars / 100f + 2);
		// The stored balance is 10000 above the reward, so 2nd place expects 10750.
		dollars += 10000;
		Assert.Equal(xp, PlayerPrefs.GetInt("currentXP"));
		Assert.Equal(dollars, PlayerPrefs.GetInt("currentMoney_Dollar"));
		// The top three end at 105 gold bricks, using the gold of 5 set above, while 4th and 5th
		// end at 101.
		Assert.Equal(position <= 3 ? 105 : 101, PlayerPrefs.GetInt("currentGold_Bricks"));
		Assert.Equal(xp.ToString(), Game.Text("xp_Label"));

		// Because LevelWin was set to 1 before the race, OK opens RateUs and resets LevelWin to 0.
		// Answering yes opens one URL, sets rateuscomplete and returns to the menu.
		Game.Run("click OK");
		Assert.NotNull(GameObject.Find("RateUs"));
		Assert.Equal(0, PlayerPrefs.GetInt("LevelWin"));
		Game.Run("click RateYes", "wait 3.1");
		Assert.Single(StandIn.OpenedUrls);
		Assert.Equal(1, PlayerPrefs.GetInt("rateuscomplete"));
		Assert.Equal("Scene_MainMenu_2", Application.loadedLevelName);
	}

	[Fact]
	public void ClassicRaceTimeOutWithNoFinisherStillFillsTheRankTableAndAFullFieldRanksEveryFinisher()
	{
		// An 8-second limit with the player made kinematic ends the race with no finisher, and the
		// rank table must still fill without any logged exception.
		Game.Race(1, () => Controller_StaticValues.Race_CR_TimeLimit = 8);
		Game.PlayerCar.rigidbody.isKinematic = true;
		StandIn.Wait(9);
		Assert.Equal("You Lose.", Game.Text("message"));
		Assert.DoesNotContain(StandIn.Logs, l => l.StartsWith("Exception"));
		Assert.InRange(float.Parse(Game.Text("rank_1_Time")), 0.1f, 0.5f);
		Assert.True(float.Parse(Game.Text("rank_5_Time")) > float.Parse(Game.Text("rank_4_Time")));
		StandIn.Wait(1);
		Assert.NotNull(GameObject.Find("GameComplete_Prompt/OK"));

		Game.Race(1);
		GameObject car = Game.PlayerCar;
		car.rigidbody.isKinematic = true;
		// Waits until every rival has set isRace_CR_Completed, then drives the kinematic player
		// through every checkpoint and back to the first, so all six cars finish.
		for (int i = 0; i < 120 && Counters().Any(c => !c.isRace_CR_Completed && !c.isPlayerCar); i++) StandIn.Wait(1);
		for (int n = 1; n <= Scenes.Waypoints + 1 && Controller_StaticValues.currentGameState == 1; n++) DriveTo(car, (n - 1) % Scenes.Waypoints + 1);
		Controller_LapCounter[] finishers = Counters().OrderBy(c => c.time_CR_Race).ToArray();
		// Ordering by finish time gives places 1 to 6, so the last car still gets a place.
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, finishers.Select(c => c.position_Race_CR));
		// Times are shown as seconds multiplied by 0.0166667 and rounded to two places, so 90
		// seconds reads 1.5.
		Assert.Equal(((float)System.Math.Round(finishers[4].time_CR_Race * 0.0166667f, 2)).ToString(), Game.Text("rank_5_Time"));
	}

	[Fact]
	public void EliminationByLapNeverTakesTheTopThreeAndEndsWithThree()
	{
		// In mode 2, eliminations are triggered lap by lap through CheckElbRace_LapLimit. Making
		// allCars[5] kinematic makes it the car expected to go first.
		Game.Race(2);
		GameObject slowest = Controller_StaticValues.allCars[5].gameObject;
		slowest.rigidbody.isKinematic = true;
		StandIn.Wait(6);
		Game.Run("send Controller_RaceManager2 CheckElbRace_LapLimit 1");
		Assert.False(slowest.activeSelf);
		Assert.Equal("Driver on the last \n Position is Eliminated.", Game.Text("eL_Elimination_Prompt"));
		// Sending lap 1 a second time removes nobody, so each lap eliminates at most once.
		Game.Run("send Controller_RaceManager2 CheckElbRace_LapLimit 1");
		Assert.Equal(5, Controller_StaticValues.allCars.Count(c => c.gameObject.activeSelf));
		// Laps 2 and 3 bring the field down to three cars ranked 1 to 3, and the race keeps
		// running. Lap 4 then ends it without the loss message.
		Game.Run("send Controller_RaceManager2 CheckElbRace_LapLimit 2", "send Controller_RaceManager2 CheckElbRace_LapLimit 3");
		Controller_LapCounter[] active = Counters().Where(c => c.gameObject.activeSelf).ToArray();
		Assert.Equal(3, active.Length);
		Assert.Equal(new[] { 1, 2, 3 }, active.Select(c => c.currentPosition).OrderBy(p => p));
		Assert.Equal(1, Controller_StaticValues.currentGameState);
		Game.Run("send Controller_RaceManager2 CheckElbRace_LapLimit 4");
		Assert.Equal(4, Controller_StaticValues.currentGameState);
		Assert.NotEqual("You Lose.", Game.Text("message"));
	}

	[Fact]
	public void EliminatedPlayerLosesAfterThePrompt()
	{
		Game.Race(2);
		Game.PlayerCar.rigidbody.isKinematic = true;
		StandIn.Wait(6);
		Game.Run("send Controller_RaceManager2 CheckElbRace_LapLimit 1");
		// When the player is the last car, the prompt names the player and the car stays active.
		// The race ends at once and the loss message follows about three seconds later.
		Assert.Equal("You Are \n Eliminated.", Game.Text("eL_Elimination_Prompt"));
		Assert.True(Game.PlayerCar.activeSelf);
		Assert.Equal(4, Controller_StaticValues.currentGameState);
		StandIn.Wait(3.1f);
		Assert.Equal("You Lose.", Game.Text("message"));
		Assert.Equal("noTrophy", Game.Get<UI2DSprite>("Trophy").sprite2D.name);
	}

	[Fact]
	public void EliminationByTimeWarnsThenDropsTheLastCar()
	{
		// Mode 3 warns four seconds before a timed elimination. Five seconds after the warning one
		// car is gone and the prompt has been removed.
		Game.Race(3);
		StandIn.Wait(115.5f);
		Assert.Equal("4 secs to Elimination.", Game.Text("eT_Elimination_Prompt"));
		StandIn.Wait(5);
		Assert.Equal(5, Controller_StaticValues.allCars.Count(c => c.gameObject.activeSelf));
		Assert.Null(GameObject.Find("eT_Elimination_Prompt"));
	}

	[Fact]
	public void KingOfTheHillScoresBySecondByPosition()
	{
		Game.Race(6, () => Controller_StaticValues.Race_KOTH_TimeLimit = 0.1f);
		StandIn.Wait(1.05f);
		Assert.Equal(new[] { 2.5f, 3.3f, 4.2f, 5.6f, 6.1f, 6.3f }, Counters().Select(c => c.koth_Score).OrderBy(s => s));
		// koth_Position ranks the cars from the highest koth_Score down, from 1 to 6.
		Assert.Equal(new[] { 1f, 2, 3, 4, 5, 6 }, Counters().OrderByDescending(c => c.koth_Score).Select(c => c.koth_Position));
		StandIn.Wait(5);
		Assert.Equal("You Lose.", Game.Text("message"));
		Assert.Equal("You", Game.Text("rank_" + Game.PlayerCar.GetComponent<Controller_LapCounter>().koth_Position + "_Name"));
	}

	/// <summary>
	/// A required speed of 0 wins and keeps 3 stars. A requirement of 15 lifts a stored 0 to 2 but
	/// leaves a stored 3 alone, so the stars never drop. A requirement of 50 outside a career
	/// stores 0. In a career the first class-A health entry falls to 80; outside a career it stays
	/// at 100.
	/// </summary>
	[Theory]
	[InlineData(0, true, 3, 3, 80)]
	[InlineData(15, true, 0, 2, 80)]
	[InlineData(15, true, 3, 3, 80)]
	[InlineData(50, false, 0, 0, 100)]
	public void CheckpointSpeedStarsFollowTheShortfallAndOnlyRise(float required, bool career, int starBefore, int starAfter, float health)
	{
		Game.Race(5, () =>
		{
			Controller_StaticValues.Race_CCP_SpeedRequired = required;
			Controller_StaticValues.Race_CCP_TimeLimit = 2;
			Controller_StaticValues.isCareer = career;
			Controller_StaticValues.currentClass = Controller_StaticValues.currentCar = 1;
			PlayerPrefs.SetInt("star_A_CCP", starBefore);
		});
		StandIn.Wait(2.5f);
		Assert.Equal(required == 0 ? "You Win." : "You Lose.", Game.Text("message"));
		Assert.Equal(starAfter, PlayerPrefs.GetInt("star_A_CCP"));
		Assert.Equal(health, Game.Values.healthLevel_A[0]);
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(4, true)]
	[InlineData(5, true)]
	[InlineData(6, true)]
	[InlineData(7, false)]
	public void WhenTimeRunsOutInTheFinishingFrameOnlyEnduranceCountsTheFinish(int race, bool lost)
	{
		// With every limit at 0 the race ends during loading, and only mode 7 reports that finish
		// without "You Lose.".
		Game.Race(race, () =>
		{
			Controller_StaticValues.Race_CR_LapLimit = Controller_StaticValues.Race_TT_LapLimit = Controller_StaticValues.Race_CCP_LapLimit = 0;
			Controller_StaticValues.Race_KOTH_LapLimit = Controller_StaticValues.Race_ENDU_LapLimit = 0;
			Controller_StaticValues.Race_CR_TimeLimit = Controller_StaticValues.Race_CCP_TimeLimit = 0;
			Controller_StaticValues.Race_TT_TimeLimit = Controller_StaticValues.Race_KOTH_TimeLimit = Controller_StaticValues.Race_ENDU_TimeLimit = 0;
			Controller_StaticValues.Race_CCP_SpeedRequired = 0;
		});
		Assert.Equal(4, Controller_StaticValues.currentGameState);
		Assert.Equal(lost, Game.Text("message") == "You Lose.");
	}

	[Fact]
	public void EnduranceTimeOutRanksThePlayerAndALastFinisherIsPaidAsSixth()
	{
		Game.Race(7, () => Controller_StaticValues.Race_ENDU_TimeLimit = 0.05f);
		StandIn.Wait(3.1f);
		Assert.Equal("You Lose.", Game.Text("message"));
		int position = Game.PlayerCar.GetComponent<Controller_LapCounter>().currentPosition;
		// Only five rank rows exist to check, so a player in 6th place is skipped.
		if (position < 6) Assert.Equal("You", Game.Text("rank_" + position + "_Name"));

		Game.Race(7, () => Controller_StaticValues.Race_ENDU_Reward = 700);
		GameObject car = Game.PlayerCar;
		car.rigidbody.isKinematic = true;
		// Waits until every rival has at least one lap, so the player's lap is completed last.
		for (int i = 0; i < 120 && Counters().Any(c => c.laps == 0 && !c.isPlayerCar); i++) StandIn.Wait(1);
		for (int n = 1; n <= Scenes.Waypoints + 1 && Controller_StaticValues.currentGameState == 1; n++) DriveTo(car, (n - 1) % Scenes.Waypoints + 1);
		Assert.Equal(6, car.GetComponent<Controller_LapCounter>().currentPosition);
		Assert.Equal("No Position", Game.Text("message"));
		Assert.DoesNotContain("You", Enumerable.Range(1, 5).Select(r => Game.Text("rank_" + r + "_Name")));
		StandIn.Wait(3);
		// The last finisher is paid as sixth: 700 / 7 = 100, added on top of 10000.
		Assert.Equal(10000 + 700 / 7, PlayerPrefs.GetInt("currentMoney_Dollar"));
	}

	[Fact]
	public void LapCounterTakesCheckpointsInOrderAndFlagsWrongWay()
	{
		Game.Race(1);
		GameObject car = Game.PlayerCar;
		car.rigidbody.isKinematic = true;
		Controller_LapCounter counter = car.GetComponent<Controller_LapCounter>();
		// Arriving at checkpoint 3 first counts nothing. Checkpoints 1 then 2 give two covered,
		// with 3 next. Going back to 1 raises the wrong-way flag without undoing progress, and
		// reaching 3 clears it.
		DriveTo(car, 3);
		Assert.Equal(0, counter.checkPoint_Covered);
		DriveTo(car, 1);
		DriveTo(car, 2);
		Assert.Equal(2, counter.checkPoint_Covered);
		Assert.Equal(3, counter.checkPoint_GoingFor);
		DriveTo(car, 1);
		Assert.True(Controller_StaticValues.isgoingWrong);
		Assert.Equal(2, counter.checkPoint_Covered);
		DriveTo(car, 3);
		Assert.False(Controller_StaticValues.isgoingWrong);
		for (int n = 4; n <= Scenes.Waypoints; n++) DriveTo(car, n);
		Assert.Equal(0, counter.laps);
		// The lap only counts on returning to checkpoint 1 after the last waypoint.
		DriveTo(car, 1);
		Assert.Equal(1, counter.laps);
		Assert.True(counter.isRace_CR_Completed);
		// Standing at the first point of Path's second child gives a score of laps + 2 /
		// Waypoints; with ten waypoints that would be 1.2.
		car.transform.position = GameObject.Find("Path").transform.GetChild(1).GetChild(0).position;
		StandIn.Step();
		Assert.Equal(1 + 2f / Scenes.Waypoints, counter.score, 3);
	}

	[Fact]
	public void OfTwoCarsInOneSegmentTheOneFurtherAlongScoresAndRanksHigher()
	{
		Game.Race(1);
		Transform[] cars = Controller_StaticValues.allCars;
		foreach (Transform c in cars) c.rigidbody.isKinematic = true;
		Vector3 from = GameObject.Find("CheckPoints/1").transform.position, to = GameObject.Find("CheckPoints/2").transform.position;
		Transform behind = cars[0], ahead = cars[5];
		// Both cars first register at checkpoint 1. They are then placed a quarter and three
		// quarters of the way to checkpoint 2, lifted 8 units, and the one further along must
		// score more and lead the field.
		behind.position = ahead.position = from;
		StandIn.Step();
		behind.position = from + (to - from) * 0.25f + Vector3.up * 8;
		ahead.position = from + (to - from) * 0.75f + Vector3.up * 8;
		Game.Run("wait 0.1");
		Assert.True(ahead.GetComponent<Controller_LapCounter>().score > behind.GetComponent<Controller_LapCounter>().score);
		Assert.Equal(1, ahead.GetComponent<Controller_LapCounter>().currentPosition);
		Assert.Equal(2, behind.GetComponent<Controller_LapCounter>().currentPosition);
	}

	[Fact]
	public void RivalsDriveToNodesAtNodeSpeedsAndPauseAndResume()
	{
		Game.Race(1, () => Controller_StaticValues.Race_CR_LapLimit = 5);
		RivalCarAI rival = Controller_StaticValues.allCars[0].GetComponent<RivalCarAI>();
		StandIn.Wait(6);
		Assert.True(rival.targetNode > 1);
		// After six seconds the rival is past node 1, and its current node asks for a speed of 60.
		Assert.Equal(60f, Game.Field<float>(rival, "targetNode_Speed"));
		Assert.InRange(rival.currentSpeed, 30, 75);
		Assert.True(rival.GetComponent<Controller_LapCounter>().checkPoint_Covered >= 1);

		Vector3 before = rival.transform.position;
		float torque = rival.motorWheel_1.motorTorque, brake = rival.motorWheel_1.brakeTorque;
		// Pausing keeps the rival in place for a full second. Resuming restores the wheel torques
		// captured before the pause, and one step later the car moves.
		rival.MakeCarPause();
		StandIn.Wait(1);
		Assert.Equal(before, rival.transform.position);
		rival.MakeCarResume();
		Assert.Equal(torque, rival.motorWheel_1.motorTorque);
		Assert.Equal(brake, rival.motorWheel_1.brakeTorque);
		StandIn.Step();
		Assert.NotEqual(before, rival.transform.position);
	}

	[Fact]
	public void RivalSteersAroundAnObstacleAndReversesWhenStuck()
	{
		Game.Race(1);
		RivalCarAI rival = Controller_StaticValues.allCars[0].GetComponent<RivalCarAI>();
		GameObject wall = new GameObject("Wall");
		// A layer-9 wall 5 units ahead and 1.5 units to the right makes the rival steer left, with
		// a negative angle, and brake at twice maxBrakeTorque.
		wall.layer = 9;
		wall.transform.position = rival.relativePosition.position + rival.transform.forward * 5 + rival.transform.right * 1.5f;
		wall.AddComponent<BoxCollider>().size = new Vector3(2, 4, 1);
		StandIn.Step();
		Assert.True(rival.isAvoidSteer);
		Assert.True(rival.steerWheel_1.steerAngle < 0);
		Assert.Equal(2 * rival.maxBrakeTorque, rival.motorWheel_1.brakeTorque);

		Object.Destroy(wall);
		// Held still for 2.1 seconds, the rival is treated as stuck and reverses at half
		// maxMotorTorque once released.
		rival.rigidbody.isKinematic = true;
		StandIn.Wait(2.1f);
		rival.rigidbody.isKinematic = false;
		StandIn.Step();
		Assert.Equal(-rival.maxMotorTorque / 2, rival.motorWheel_1.motorTorque);

		RivalCarAI other = Controller_StaticValues.allCars[1].GetComponent<RivalCarAI>();
		// Stopping for 1.5 s, moving briefly at 10, then stopping for 1.5 s again does not set
		// isGoBack, so the stop time has to be continuous.
		foreach (float speed in new[] { 0f, 10f, 0f })
		{
			other.rigidbody.isKinematic = speed == 0;
			other.rigidbody.velocity = other.transform.forward * speed;
			StandIn.Wait(speed == 0 ? 1.5f : 0.02f);
		}
		Assert.False(Game.Field<bool>(other, "isGoBack"));
	}

	[Fact]
	public void CameraFollowsThePlayerFromBehind()
	{
		Game.Race(1);
		Transform cam = GameObject.Find("Main Camera").transform, car = Game.PlayerCar.transform;
		Controller_CameraSmoothFollow follow = cam.GetComponent<Controller_CameraSmoothFollow>();
		Assert.Equal(car, follow.target);
		// The camera sits distance behind the car along its yaw alone and height above it. A dot
		// product over 0.8 keeps the view within about 37 degrees of the car's heading.
		Vector3 behind = car.position - Quaternion.Euler(0, car.eulerAngles.y, 0) * Vector3.forward * follow.distance;
		Assert.Equal(new Vector3(behind.x, car.position.y + follow.height, behind.z), cam.position);
		Assert.True(Vector3.Dot(cam.forward, car.forward) > 0.8f);
	}

	[Fact]
	public void MiniMapDrawsEveryCarAndMarksThePlayer()
	{
		Game.Race(1);
		StandIn.Step();
		MiniMapScript map = Game.Get<MiniMapScript>("MiniMap");
		// The map is one group at (8, 96) sized 160 by 108. It holds six sourceIcon draws, one per
		// car, and three destinIcon draws, the first of which is the player's.
		StandIn.Draw group = StandIn.Draws.Single(d => d.kind == "Group");
		Assert.Equal(new Rect(8, 96, 160, 108).ToString(), group.rect.ToString());
		Assert.Equal(6, StandIn.Draws.Count(d => d.what == "sourceIcon"));
		Assert.Equal(3, StandIn.Draws.Count(d => d.what == "destinIcon"));
		Vector3 p = Game.PlayerCar.transform.position;
		StandIn.Draw mark = StandIn.Draws.First(d => d.what == "destinIcon");
		// World coordinates are scaled from 500 to the map size, with z running up the screen. A
		// player at x 250, z 250 gives x 8 + 80 - 12 = 76 and y 96 - 54 - 12 + 108 = 138.
		Assert.Equal(8 + p.x * 160 / 500 - 12, mark.rect.x, 3);
		Assert.Equal(96 - p.z * 108 / 500 - 12 + 108, mark.rect.y, 3);
	}

	[Fact]
	public void BoostFadesTheFlameInAndOut()
	{
		Game.Race(1);
		// The flame alpha rises from 0 to about 0.5 at half a second and reaches 1 by 1.1 s. It
		// falls back to 0 within 1.1 s of release.
		Game.Run("send Booster Pressed_Boost");
		Controller_Booster booster = Game.Get<Controller_Booster>("UI Root/Booster");
		Assert.True(booster.particle_Booster_1.emit && booster.particle_Booster_2.emit);
		Material flame = Game.Get<Renderer>("Flame").material;
		StandIn.Wait(0.5f);
		Assert.InRange(flame.color.a, 0.4f, 0.6f);
		StandIn.Wait(0.6f);
		Assert.Equal(1f, flame.color.a);
		Game.Run("send Booster Released_Boost", "wait 1.1");
		Assert.False(booster.particle_Booster_1.emit);
		Assert.Equal(0f, flame.color.a);
	}

	[Fact]
	public void ResetCarReturnsASlowCarToItsLastCheckpoint()
	{
		Game.Race(1);
		GameObject car = Game.PlayerCar;
		car.rigidbody.isKinematic = true;
		// A car moving at 10 keeps its place. Once its velocity is zero, reset sends it to the
		// first point of Path's first child.
		car.rigidbody.velocity = new Vector3(0, 0, 10);
		Vector3 start = car.transform.position;
		Game.Run("send SportCoupe_XX Clicked_ResetCar");
		Assert.Equal(start, car.transform.position);
		car.rigidbody.velocity = Vector3.zero;
		Game.Run("send SportCoupe_XX Clicked_ResetCar");
		Assert.Equal(GameObject.Find("Path").transform.GetChild(0).GetChild(0).position, car.transform.position);
	}
}
