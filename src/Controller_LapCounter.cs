/*
 * Tracks one car's race progress. Trigger hits on tagged checkpoints advance a 1-based target
 * checkpoint and count laps, and for the player's car they also set the shared wrong-way flag.
 * LateUpdate combines laps, checkpoints passed and the fraction of the way to the next checkpoint
 * into a single score that grows with progress. Update accumulates timers while
 * Controller_StaticValues.currentGameState is GAME_PLAY, the state
 * Controller_Counting.After_Counting sets. Checkpoints are named "1" up to
 * current_TotalCheckPoint, and Controller_PathPoints.node holds their positions at index number
 * minus one.
 */
using UnityEngine;

public class Controller_LapCounter : MonoBehaviour {
	public int laps;
	public int checkPoint_Covered;
	/// <summary>
	/// Next checkpoint that counts, 1 to current_TotalCheckPoint; it wraps to 1 after the last.
	/// </summary>
	public int checkPoint_GoingFor;
	/// <summary>
	/// 0 before the first checkpoint of the race, otherwise the last counted checkpoint; a lap ends
	/// when checkpoint 1 is hit while this equals the total.
	/// </summary>
	public int checkPoint_ComingFrom;
	public float distance_From;
	public float score;
	private Vector3 initPos;
	public int currentPosition;
	public bool isPlayerCar;
	/// <summary>
	/// Last checkpoint the player car touched, used to detect driving the wrong way.
	/// </summary>
	public int lastCovered;
	public float koth_Score;
	public float koth_Position;
	public float time;
	public float time_CR_Race;
	private bool canCheck_Laplimit = true;
	public bool isRace_CR_Completed;
	public int position_Race_CR;
	public float time_ENDU_Race;

	void Start () {
		
		laps = 0;
		checkPoint_Covered = 0;
		checkPoint_GoingFor = 1;
		checkPoint_ComingFrom = 0;
		
		initPos = transform.position;
		isRace_CR_Completed = false;
		position_Race_CR = 0;
	}
	
	void Update () {
		if (Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_PLAY) {
			time += Time.deltaTime;
			if (Controller_StaticValues.currentRace == Controller_StaticValues.ClassicRace) {
				// Classic race time runs only while the lap being driven is within Race_CR_LapLimit;
				// after that it stops and the race is marked complete.
				if ((laps + 1) <= Controller_StaticValues.Race_CR_LapLimit) {
					time_CR_Race += Time.deltaTime;
				}
				else if (!isRace_CR_Completed) {
					isRace_CR_Completed = true;
				}
			}
			else if (Controller_StaticValues.currentRace == Controller_StaticValues.EnduranceRace) {
				// Endurance time has no lap limit here and runs for all of GAME_PLAY.
				time_ENDU_Race += Time.deltaTime;
			}
		}
	}
		
	void OnTriggerEnter (Collider obj) {
		if (obj.tag == "CheckPoint") {
			
			// Looks for the checkpoint whose name is the number i; names outside 1 to
			// current_TotalCheckPoint are ignored.
			for (int i = 1; i <= Controller_StaticValues.current_TotalCheckPoint; i++) {
				
				// Until the first checkpoint counts, touching any checkpoint other than "1" is
				// ignored.
				if (checkPoint_ComingFrom == 0) {
					if (obj.transform.name != "1") {
						return;
					}	
				}
				
				if (obj.transform.name == i.ToString ()) {
					
					if (isPlayerCar) {
						// Moving forward, or wrapping from the last checkpoint to 1, clears the
						// wrong-way flag. With 10 checkpoints and lastCovered 5, touching 4 sets
						// the flag and stops here; lastCovered becomes 4, so reaching 5 again
						// counts as forward.
						if ( (i >= lastCovered) || ((lastCovered == Controller_StaticValues.current_TotalCheckPoint) && (i == 1))) {
							Controller_StaticValues.isgoingWrong = false;
							lastCovered = i;
						}
						else if (isPlayerCar) {
							Controller_StaticValues.isgoingWrong = true;
							lastCovered = i;
							return;
						}
					}
					
					// Only the expected checkpoint advances progress, so a skipped one stalls the
					// count until the car hits it.
					if (i == checkPoint_GoingFor) {
						checkPoint_Covered = i;
						checkPoint_GoingFor = i + 1;
						
						if (checkPoint_GoingFor > Controller_StaticValues.current_TotalCheckPoint) {
							checkPoint_GoingFor = 1;
						}	
						
						// With 3 checkpoints, hits on 1, 2 and 3 leave checkPoint_ComingFrom at 3,
						// so the next hit on 1 adds a lap; the reset to 0 here is followed at once
						// by the set to 1 below.
						if ((checkPoint_Covered == 1) && (checkPoint_ComingFrom == Controller_StaticValues.current_TotalCheckPoint))	{
							laps++;
							checkPoint_ComingFrom = 0;
						
							if (isPlayerCar) {
								if ((Controller_StaticValues.currentRace == Controller_StaticValues.ClassicRace) && ((laps + 1) > Controller_StaticValues.Race_CR_LapLimit) && (!isRace_CR_Completed))
									isRace_CR_Completed = true;

								GameObject.Find ("Controller_RaceManager2").transform.GetComponent<Controller_RaceManager2>().Set_RaceCCP_AverageSpeed();
							}
							// Every car, not only the player's, reports its lap count to the race
							// manager.
							GameObject.Find ("Controller_RaceManager2").transform.GetComponent<Controller_RaceManager2>().CheckElbRace_LapLimit (laps);
						}
						
						if (checkPoint_ComingFrom == 0) {
							checkPoint_ComingFrom = 1;
						}
						else {
							checkPoint_ComingFrom = i;
						}
						break;
					}
				}
			}
		}
	}
	
	void LateUpdate () {	
		Vector3 previousCheckPos = Vector3.zero;

		if  (checkPoint_ComingFrom == 0)
			previousCheckPos = initPos;
		else
			previousCheckPos = Controller_PathPoints.node[checkPoint_Covered - 1].position;
			
		// Remaining distance to the next checkpoint divided by the distance to it from the
		// previous checkpoint, or from the start position before the first checkpoint: 1 at the
		// previous point, 0 at the next.
		distance_From = (transform.position - Controller_PathPoints.node[checkPoint_GoingFor - 1].position).magnitude / (previousCheckPos - Controller_PathPoints.node[checkPoint_GoingFor - 1].position).magnitude;
		
		// Capped at 1 so a car behind the previous point gets no negative progress.
		if (distance_From > 1)
			distance_From = 1;
		
		// With 10 checkpoints, having passed 3 and with 0.4 remaining, lapShare = (3 + 0.6) / 10 =
		// 0.36 and the score after 2 laps is 2.36.
		float lapShare = Mathf.Clamp01 ((checkPoint_Covered + 1 - distance_From)/ Controller_StaticValues.current_TotalCheckPoint);
		score = laps + lapShare;	
		
		if (laps >= Controller_StaticValues.currentRoundLaps && canCheck_Laplimit) {
			canCheck_Laplimit = false;
		}	
	}
}
