/*
 * Drives a computer-controlled car along the track nodes held by Controller_PathPoints using four
 * WheelColliders, and skips all driving logic on cars flagged isPlayerCar. Update measures speed,
 * keeps motion flat, spins the wheel meshes and detects being stuck; LateUpdate advances to the
 * next node once close enough and reads that node's target speed. FixedUpdate then applies drive,
 * brakes, obstacle avoidance and steering in that order, or reverses while stuck. These run only
 * in the gamePlay and gameRaceComplete states of the shared Controller_StaticValues. MakeCarPause
 * and MakeCarResume save and restore wheel and body state around a pause.
 */
using UnityEngine;

public class RivalCarAI : MonoBehaviour {
	public float currentSpeed;
	public float maxSpeed;
	public float maxDistanceFromNode;
	public int prevTargetNode;
	/// <summary>
	/// Index into the node list; it starts at 1 and LateUpdate wraps it back to 1, so node 0 is
	/// never targeted.
	/// </summary>
	public int targetNode=1;
	/// <summary>
	/// Speed cap in the same units as currentSpeed, read from the reached node's parent; 200
	/// applies until the first node is reached.
	/// </summary>
	float targetNode_Speed=200;
	public WheelCollider steerWheel_1;
	public WheelCollider steerWheel_2;
	public WheelCollider motorWheel_1;
	public WheelCollider motorWheel_2;
	public float maxSteerAngle=20;
	float lowSpeedSteerAngle=30;
	float highSpeedSteerAngle=10;
	public float maxMotorTorque=30;
	public float maxBrakeTorque=30;
	public float maxAvoidingSteer=30;
	float steer;
	public bool isSteering;
	public bool isBraking;
	public bool isLapsCompleted;
	public Transform com;
	public float distance;
	/// <summary>
	/// While zero or above, ApplySteer keeps the last steering angle and counts this down; it
	/// starts negative so steering is computed from the first step.
	/// </summary>
	float dontSearchSteer=-1;
	public bool isAvoidSteer;
	float avoidingMagnitude;
	public float sideWaysDistance=10;
	public float forwardDistance=10;
	public float forwardSideDistance=10;
	public float sideRaysLength=10;
	public float forwardRayLength=10;
	public float forwardSideRayLength=10;
	public float forwardAngleRayLength=10;
	/// <summary>
	/// Origin for every obstacle ray; methods that declare a local Vector3 of the same name hide
	/// this field.
	/// </summary>
	public Transform relativePosition;

	public Transform wheelFL,wheelFR,wheelRL,wheelRR;
	float steerWheel_1_Torque,steerWheel_2_Torque;
	float motorWheel_1_Torque,motorWheel_2_Torque;
	float steerWheel_1_BrakeTorque,steerWheel_2_BrakeTorque;
	float motorWheel_1_BrakeTorque,motorWheel_2_BrakeTorque;
	float steerWheel_1_SteerAngle,steerWheel_2_SteerAngle;
	float motorWheel_1_SteerAngle,motorWheel_2_SteerAngle;
	Vector3 forwardVelocity;
	Vector3 angularVelocity;
	public Transform steerWheel;
	Transform[] node;
	/// <summary>
	/// Visual steering-wheel rotation in degrees when the front wheels sit at maxSteerAngle.
	/// </summary>
	float steeringWheelMax=520;

	bool isGoBack=false;
	/// <summary>
	/// Length of one reversal in seconds, copied from goBackTime_Gap when a stall is detected.
	/// </summary>
	float goBackTime=0;
	float goBackTime_Gap=3;
	float goBackTime_Check=0;
	float goBackTime_CheckLimit=2;

	float goingBackTime_Check=0;
	float goingBackTime=2;
	/// <summary>
	/// Seconds of reduced launch torque; counts down in FixedUpdate and keeps going below zero,
	/// which is what enables the steering brake in ApplyBrake_2.
	/// </summary>
	float launch=2;

	public bool canCheck;
	public int id;
	public bool isPlayerCar;
	void Awake()
	{
	}
	void Start () 
	{
		if(isPlayerCar)
		return;
		
		// Lowers the centre of mass half a unit below the origin in local space; player cars
		// return before this and keep their own.
		rigidbody.centerOfMass = new Vector3 (0,-0.5f,0);
	}
	void Update () 
	{
		// Runs before the player check, so every car, the player's included, is held still once
		// the game is complete.
		if (Controller_StaticValues.currentGameState == (int)EnumGameStates.gameComplete) {
			rigidbody.velocity = Vector3.zero;
			rigidbody.angularVelocity = Vector3.zero;
				}

		if (isPlayerCar)
						return;
		if (Controller_StaticValues.currentGameState == (int)EnumGameStates.gamePlay || Controller_StaticValues.currentGameState == (int)EnumGameStates.gameRaceComplete ) {

			// Projecting velocity onto forward and right and taking the length gives horizontal
			// speed, ignoring vertical motion.
			float forwardSpeed=new Vector2(Vector3.Dot(rigidbody.velocity,transform.forward),Vector3.Dot(rigidbody.velocity,transform.right)).magnitude;
			
			
			
			// Converts metres per second to miles per hour; every comparison against currentSpeed
			// works in these units.
			currentSpeed=forwardSpeed*2.23694f;
			if(!rigidbody.isKinematic)
			{
				// Removes vertical velocity and keeps only the local-y component of spin; skipped
				// while kinematic, as after MakeCarPause.
				rigidbody.velocity=new Vector3(rigidbody.velocity.x,0,rigidbody.velocity.z);
				Vector3 localAngularVelocity=transform.InverseTransformDirection(rigidbody.angularVelocity);
				localAngularVelocity=new Vector3(0,localAngularVelocity.y,0);
				rigidbody.angularVelocity=localAngularVelocity;
			}

			// rpm / 60 * 360 * deltaTime is the degrees turned this frame: 600 rpm at 0.02 s gives
			// 72 degrees.
			wheelFL.Rotate (steerWheel_1.rpm / 60 * 360 * Time.deltaTime, 0, 0);
			wheelFR.Rotate (steerWheel_2.rpm / 60 * 360 * Time.deltaTime, 0, 0);
			wheelRL.Rotate (motorWheel_1.rpm / 60 * 360 * Time.deltaTime, 0, 0);
			wheelRR.Rotate (motorWheel_2.rpm / 60 * 360 * Time.deltaTime, 0, 0);
			// Front wheel meshes yaw to the collider steer angle, offset by their own z angle.
			wheelFL.localEulerAngles = new Vector3(wheelFL.localEulerAngles.x, steerWheel_1.steerAngle - wheelFL.localEulerAngles.z, wheelFL.localEulerAngles.z);
			wheelFR.localEulerAngles = new Vector3(wheelFR.localEulerAngles.x, steerWheel_2.steerAngle - wheelFR.localEulerAngles.z, wheelFR.localEulerAngles.z);
			
			
			// After goBackTime_CheckLimit (2 s) in a row below 1 m/s the car switches to reversing for
			// goBackTime_Gap (3 s). Resetting dontSearchSteer makes steering aim at the node again
			// afterwards.
			if (rigidbody.velocity.magnitude < 1 && !isGoBack && !isLapsCompleted) {
				goBackTime_Check+=Time.deltaTime;
				if(goBackTime_Check>=goBackTime_CheckLimit)
				{
					isGoBack=true;
					goBackTime_Check=0;
					goBackTime=goBackTime_Gap;
					dontSearchSteer=-1;
				}
			} else
				goBackTime_Check=0;
			
			
		}






	}
	
	
	
	void LateUpdate()
	{
		if (isPlayerCar)
						return;
		if (Controller_StaticValues.currentGameState == (int)EnumGameStates.gamePlay || Controller_StaticValues.currentGameState == (int)EnumGameStates.gameRaceComplete ) {
			// The node point is taken at the car's own height, so only horizontal distance counts
			// toward maxDistanceFromNode.
			Vector3 relativePosition = transform.InverseTransformPoint (Controller_PathPoints.node [targetNode].position.x, transform.position.y, Controller_PathPoints.node [targetNode].position.z);
			if (relativePosition.magnitude < maxDistanceFromNode) {
		
							targetNode++;
							// After the last node the index wraps to 1, keeping the loop off node
							// 0.
							if (targetNode >= Controller_PathPoints.node.Length) {
									targetNode = 1;
							}
			// Target speed comes from a Controller_NodeSpeed on the node's parent, so each node
			// needs a parent carrying one.
			targetNode_Speed=Controller_PathPoints.node[targetNode].parent.GetComponent<Controller_NodeSpeed>().targetSpeed;
			
					}
		
		}
	}
	void FixedUpdate()
	{
		if (isPlayerCar)
						return;
		if (Controller_StaticValues.currentGameState == (int)EnumGameStates.gamePlay || Controller_StaticValues.currentGameState == (int)EnumGameStates.gameRaceComplete ) {
			// Counts the launch window down every physics step, including after it has gone
			// negative.
			launch-=Time.fixedDeltaTime;

			if(!isGoBack)
			{
			// Order matters: ApplyBrake_2 overrides the drive set here, DetectObstacles2 can
			// override both and sets isAvoidSteer, and ApplySteer then returns early so the
			// avoidance angle stands.
			ApplyTorque();
			ApplyBrake_2();
			DetectObstacles2();
			ApplySteer();
			}
			else
			GoBack();
		
						} else if (Controller_StaticValues.currentGameState == (int)EnumGameStates.gameRaceComplete) {
			motorWheel_1.brakeTorque=maxBrakeTorque;
			motorWheel_2.brakeTorque=maxBrakeTorque;
			motorWheel_1.motorTorque=0;
			motorWheel_2.motorTorque=0;
				}
		
	}
	/// <summary>
	/// Same node-seeking steering as ApplySteer, but always against the default node list and with
	/// a 0.2 threshold for isSteering.
	/// </summary>
	void Steer()
	{
		float speedFactor=transform.root.rigidbody.velocity.magnitude/10;
		
	    float steerAngle=Mathf.Lerp(10,maxSteerAngle,speedFactor);
		
		Vector3 relativePosition= transform.InverseTransformPoint(Controller_PathPoints.node[targetNode].position.x,transform.position.y, Controller_PathPoints.node[targetNode].position.z);
		steer=relativePosition.x/relativePosition.magnitude;
		distance=relativePosition.magnitude;
		steerWheel_1.steerAngle = steer*steerAngle;
		steerWheel_2.steerAngle = steer*steerAngle;
		if (Mathf.Abs (steer) > 0.2f) 
		{
			isSteering = true;
				} else {
			isSteering = false;
				}
		float steeringWheelValue=(steeringWheelMax*(int)steerWheel_1.steerAngle /maxSteerAngle );
		steerWheel.localEulerAngles=new Vector3(steerWheel.localEulerAngles.x,steerWheel.localEulerAngles.y,steeringWheelValue);
	}
	/// <summary>
	/// Brakes the driven wheels fully and cuts drive while steering above 50 mph; otherwise it only
	/// clears isBraking and leaves the torques as they were.
	/// </summary>
	void ApplyBrake()
	{
		if (isSteering) 
		{
						if(currentSpeed>50)
						{
			motorWheel_1.brakeTorque=maxBrakeTorque;
			motorWheel_2.brakeTorque=maxBrakeTorque;
			motorWheel_1.motorTorque=0;
			motorWheel_2.motorTorque=0;
			isBraking=true;
						}
						else
						{
							isBraking=false;
						}
				} else {
			isBraking=false;
				}
	}
	/// <summary>
	/// Drives toward the node's target speed when not braking, braking above it or above maxSpeed;
	/// at exactly the target speed the torques are left unchanged.
	/// </summary>
	void Move()
	{
		if (!isBraking) 
		{
			if(currentSpeed < maxSpeed)
			{
				if(currentSpeed<targetNode_Speed)
				{
					motorWheel_1.motorTorque=maxMotorTorque;
					motorWheel_2.motorTorque=maxMotorTorque;
					motorWheel_1.brakeTorque=0;
					motorWheel_2.brakeTorque=0;
				}
				else if(currentSpeed>targetNode_Speed)
				{
					motorWheel_1.brakeTorque=maxBrakeTorque;
					motorWheel_2.brakeTorque=maxBrakeTorque;
				}
			}
			else
			{
				motorWheel_1.brakeTorque=maxBrakeTorque;
				motorWheel_2.brakeTorque=maxBrakeTorque;
			}
		} else {
			// While braking, brake force shrinks as steering grows: steer 0.8 gives 20 percent of
			// maxBrakeTorque.
			float driveSpeed = 1-Mathf.Abs (steer);
			motorWheel_1.brakeTorque=driveSpeed*maxBrakeTorque;
			motorWheel_2.brakeTorque=driveSpeed*maxBrakeTorque;

		}
	}
	/// <summary>
	/// Applies drive and releases the brakes only below both maxSpeed and the node's target speed;
	/// otherwise the previous torques remain for ApplyBrake_2 to set.
	/// </summary>
	void ApplyTorque()
	{
		if(currentSpeed < maxSpeed && currentSpeed<targetNode_Speed)
		{
			// Half torque while the launch window is still positive.
			if(launch>0)
			{
				motorWheel_1.motorTorque=maxMotorTorque/2;
				motorWheel_2.motorTorque=maxMotorTorque/2;
			}
			else
			{
			motorWheel_1.motorTorque=maxMotorTorque;
			motorWheel_2.motorTorque=maxMotorTorque;
			}
			motorWheel_1.brakeTorque=0;
			motorWheel_2.brakeTorque=0;
		}
	}
	
	/// <summary>
	/// Later checks overwrite earlier ones: above the node's target speed the brake ends at the
	/// fixed 150, even if maxBrakeTorque was just set by the steering or maxSpeed check.
	/// </summary>
	void ApplyBrake_2()
	{ 
		// Steering above 10 mph brakes only once launch has gone below zero.
		if (isBraking || (isSteering && currentSpeed > 10 && launch<0)) {
			motorWheel_1.motorTorque=0;
			motorWheel_2.motorTorque=0;
			motorWheel_1.brakeTorque=maxBrakeTorque;
			motorWheel_2.brakeTorque=maxBrakeTorque;
		}
		if(currentSpeed > maxSpeed)
		{
			motorWheel_1.motorTorque=0;
			motorWheel_2.motorTorque=0;
			motorWheel_1.brakeTorque=maxBrakeTorque;
			motorWheel_2.brakeTorque=maxBrakeTorque;
		}
		if (currentSpeed > targetNode_Speed) {
			motorWheel_1.motorTorque=0;
			motorWheel_2.motorTorque=0;
			motorWheel_1.brakeTorque=150;
			motorWheel_2.brakeTorque=150;
				}
		
	}
	/// <summary>
	/// Aims the front wheels at the current node unless avoidance already set the angle this step,
	/// and updates isSteering and distance for the braking logic.
	/// </summary>
	void ApplySteer()
	{
		if (isAvoidSteer) 
			return;
		else {
			if(dontSearchSteer<0)
			{
				// Lerp clamps its factor to 0..1, so the angle limit grows from 10 degrees at rest
				// to maxSteerAngle at 10 m/s and above.
				float speedFactor=transform.root.rigidbody.velocity.magnitude/10;
				
				float steerAngle=Mathf.Lerp(10,maxSteerAngle,speedFactor);
				Vector3 relativePosition = transform.InverseTransformPoint (Controller_PathPoints.node [targetNode].position.x, transform.position.y, Controller_PathPoints.node [targetNode].position.z);
				// id selects which of three node lists to follow, all indexed by the same
				// targetNode; any other id keeps the default list computed above.
				switch(id)
				{
				case 1:
					relativePosition = transform.InverseTransformPoint (Controller_PathPoints.node [targetNode].position.x, transform.position.y, Controller_PathPoints.node [targetNode].position.z);
					break;
				case 2:
					relativePosition = transform.InverseTransformPoint (Controller_PathPoints.node2 [targetNode].position.x, transform.position.y, Controller_PathPoints.node2 [targetNode].position.z);
					break;
				case 3:
					relativePosition = transform.InverseTransformPoint (Controller_PathPoints.node3 [targetNode].position.x, transform.position.y, Controller_PathPoints.node3 [targetNode].position.z);
					break;
				}
				
				// x over distance is the sine of the bearing to the node, from -1 to 1. Node 10
				// right and 10 ahead gives steer 0.707; at 5 m/s the limit is 15, so about 10.6
				// degrees.
				steer=relativePosition.x/relativePosition.magnitude;
				distance=relativePosition.magnitude;
				steerWheel_1.steerAngle = steer*steerAngle;
				steerWheel_2.steerAngle = steer*steerAngle;
				// A steer above 0.5 means a bearing beyond about 30 degrees; isSteering then lets
				// ApplyBrake_2 brake.
				if (Mathf.Abs (steer) > 0.5f) 
					{
						isSteering = true;
					} else {
						isSteering = false;
					}
			}
			else
			{
				dontSearchSteer-=Time.deltaTime;
			}
			// The angle is truncated to whole degrees before scaling: 10.6 becomes 10, and with
			// maxSteerAngle 20 the wheel turns 260 degrees.
			float steeringWheelValue=(steeringWheelMax*(int)steerWheel_1.steerAngle /maxSteerAngle );
			steerWheel.localEulerAngles=new Vector3(steerWheel.localEulerAngles.x,steerWheel.localEulerAngles.y,steeringWheelValue);
		}
	}
	/// <summary>
	/// Raises drag toward 10 by deltaTime per call and holds the driven wheels on full brake with
	/// no drive.
	/// </summary>
	void GameCompletes()
	{
		rigidbody.drag = Mathf.MoveTowards (rigidbody.drag, 10, Time.deltaTime);
		motorWheel_1.motorTorque=0;
		motorWheel_2.motorTorque=0;
		motorWheel_1.brakeTorque=maxBrakeTorque;
		motorWheel_2.brakeTorque=maxBrakeTorque;
	}

	/// <summary>
	/// A forward hit brakes and, above 10 mph, rescales velocity to 10 and doubles the brake,
	/// steering by the world x sign of the hit normal; side and angled rays add to
	/// avoidingMagnitude, values above 1 are capped, and the result goes to AvoidingSteer.
	/// </summary>
	void DetectObstacles()
	{
		isAvoidSteer = false;
		Vector3 rayPosition = transform.forward*forwardDistance+relativePosition.position;
		RaycastHit hit;
		if (Physics.Raycast (rayPosition, transform.forward, out hit, forwardRayLength, -4353))
		{

			isAvoidSteer=true;
			motorWheel_1.brakeTorque=maxBrakeTorque;
			motorWheel_2.brakeTorque=maxBrakeTorque;
			if(currentSpeed>10)
			{
				rigidbody.velocity=rigidbody.velocity.normalized*10;
				motorWheel_1.brakeTorque=2*maxBrakeTorque;
				motorWheel_2.brakeTorque=2*maxBrakeTorque;
			}
			motorWheel_1.motorTorque=0;
			motorWheel_2.motorTorque=0;

			if(hit.normal.x<0)
			{
				avoidingMagnitude-=0.5f;
			}
			else if(hit.normal.x>0)
			{
				avoidingMagnitude+=0.5f;
			}
		}

		Vector3 leftSideRayPosition=-transform.right*sideWaysDistance+relativePosition.position;
		RaycastHit hit1;
		if(Physics.Raycast(leftSideRayPosition,-transform.right,out hit1,sideRaysLength,-4353))
		{
			avoidingMagnitude+=0.5f;
			isAvoidSteer=true;
		}
		Vector3 rightSideRayPosition=transform.right*sideWaysDistance+relativePosition.position;
		RaycastHit hit2;
		if(Physics.Raycast(rightSideRayPosition,transform.right,out hit2,sideRaysLength,-4353))
		{
			avoidingMagnitude-=0.5f;
			isAvoidSteer=true;
		}

		Vector3 forwardSidePosition=transform.forward*forwardDistance+relativePosition.position+forwardSideDistance*-transform.right;
		RaycastHit hit3;
		if(Physics.Raycast(forwardSidePosition,transform.forward,out hit3,forwardSideRayLength,-4353))
		{
			avoidingMagnitude+=1;
			isAvoidSteer=true;
		}
		else
		{
			Vector3 forwardMins30DegreePosition=Quaternion.AngleAxis(-30,transform.up)*transform.forward;
			RaycastHit hit4;
			if(Physics.Raycast(forwardSidePosition,forwardMins30DegreePosition,out hit4,forwardAngleRayLength,-4353))
			{
				avoidingMagnitude+=0.5f;
				isAvoidSteer=true;
			}
		}
		Vector3 forwardSidePosition2=transform.forward*forwardDistance+relativePosition.position+forwardSideDistance*transform.right;
		RaycastHit hit5;
		if(Physics.Raycast(forwardSidePosition2,transform.forward,out hit5,forwardSideRayLength,-4353))
		{
			avoidingMagnitude-=1;
			isAvoidSteer=true;
		}
		else
		{
			Vector3 forwardPlus30DegreePosition=Quaternion.AngleAxis(30,transform.up)*transform.forward;
			RaycastHit hit6;
			if(Physics.Raycast(forwardSidePosition2,forwardPlus30DegreePosition,out hit6,forwardAngleRayLength,-4353))
			{
				avoidingMagnitude-=0.5f;
				isAvoidSteer=true;
			}
		}
		if (isAvoidSteer) 
		{
			isSteering=false;

			if(avoidingMagnitude>1)
			avoidingMagnitude=1;

			AvoidingSteer(avoidingMagnitude);	
			avoidingMagnitude=0;
		}


	}
	/// <summary>
	/// Casts six rays from relativePosition and sums a steering score: a left side hit adds 1,
	/// right subtracts 1, the forward-left straight and -30 degree rays add 0.5 each, and their
	/// right mirrors subtract 0.5. The centre forward ray only raises isAvoidSteer, so a head-on
	/// hit alone steers straight under hard brake.
	/// </summary>
	void DetectObstacles2()
	{
		isAvoidSteer=false;
		Vector3 rayPosition = transform.forward*forwardDistance+relativePosition.position;
		RaycastHit hit;
		if (Physics.Raycast (rayPosition, transform.forward, out hit, forwardRayLength, -4353))
		{
			Debug.DrawRay(rayPosition,transform.forward*forwardRayLength,Color.green);
			isAvoidSteer=true;
		}
		
		Vector3 leftSideRayPosition=-transform.right*sideWaysDistance+relativePosition.position;
		RaycastHit hit1;
		if(Physics.Raycast(leftSideRayPosition,-transform.right,out hit1,sideRaysLength,-4353))
		{
			Debug.DrawRay(leftSideRayPosition,-transform.right*(hit1.point-leftSideRayPosition).magnitude,Color.gray);
			avoidingMagnitude++;
			isAvoidSteer=true;
		}
		Vector3 rightSideRayPosition=transform.right*sideWaysDistance+relativePosition.position;
		RaycastHit hit2;
		if(Physics.Raycast(rightSideRayPosition,transform.right,out hit2,sideRaysLength,-4353))
		{
			Debug.DrawRay(rightSideRayPosition,transform.right*(hit2.point-rightSideRayPosition).magnitude,Color.gray);
			avoidingMagnitude--;
			isAvoidSteer=true;
		}
		
		Vector3 forwardSidePosition=transform.forward*forwardDistance+relativePosition.position+forwardSideDistance*-transform.right;
		RaycastHit hit3;
		// The side-forward and angled rays reach 2 units further than their configured lengths.
		if(Physics.Raycast(forwardSidePosition,transform.forward,out hit3,forwardSideRayLength+2,-4353))
		{
			Debug.DrawRay(forwardSidePosition,transform.forward*(hit3.point-forwardSidePosition).magnitude,Color.red);

			avoidingMagnitude+=0.5f;
			isAvoidSteer=true;
		}
		RaycastHit hit4;
		Vector3 forwardMins30DegreePosition=Quaternion.AngleAxis(-30,transform.up)*transform.forward;
		if(Physics.Raycast(forwardSidePosition,forwardMins30DegreePosition,out hit4,forwardAngleRayLength+2,-4353))
		{
			Debug.DrawRay(forwardSidePosition,forwardMins30DegreePosition*(hit4.point-forwardSidePosition).magnitude,Color.green);

				avoidingMagnitude+=0.5f;
				isAvoidSteer=true;
		}
		Vector3 forwardSidePosition2=transform.forward*forwardDistance+relativePosition.position+forwardSideDistance*transform.right;
		RaycastHit hit5;
		if(Physics.Raycast(forwardSidePosition2,transform.forward,out hit5,forwardSideRayLength+2,-4353))
		{
			Debug.DrawRay(forwardSidePosition2,transform.forward*(hit5.point-forwardSidePosition2).magnitude,Color.red);
			avoidingMagnitude-=0.5f;
			isAvoidSteer=true;
		}
		RaycastHit hit6;
		Vector3 forwardPlus30DegreePosition=Quaternion.AngleAxis(30,transform.up)*transform.forward;
		if(Physics.Raycast(forwardSidePosition2,forwardPlus30DegreePosition,out hit6,forwardAngleRayLength+2,-4353))
		{
			Debug.DrawRay(forwardSidePosition2,forwardPlus30DegreePosition*(hit6.point-forwardSidePosition2).magnitude,Color.green);
				avoidingMagnitude-=0.5f;
				isAvoidSteer=true;
		}

		if (isAvoidSteer) 
		{
			// Clamps the score to -1..1: a left side hit plus both forward-left rays gives 2,
			// clamped to 1, a full right turn at maxSteerAngle.
			if(Mathf.Abs(avoidingMagnitude) > 1)
				avoidingMagnitude=Mathf.Sign(avoidingMagnitude)*1f;
			AvoidingSteer(avoidingMagnitude);	
			// Reset after use; every increment also sets isAvoidSteer, so the score never carries
			// into the next step.
			avoidingMagnitude=0;
				
		} else {
			// A clear road ends any braking state.
			isBraking=false;
		}
		
	}
	/// <summary>
	/// Brakes at twice maxBrakeTorque, cuts drive, and steers by steerSensitivity times
	/// maxSteerAngle. A positive value turns right, away from left-side hits.
	/// </summary>
	void AvoidingSteer(float steerSensitivity)
	{
		motorWheel_1.brakeTorque=2*maxBrakeTorque;
		motorWheel_2.brakeTorque=2*maxBrakeTorque;
		motorWheel_1.motorTorque=0;
		motorWheel_2.motorTorque=0;
		steerWheel_1.steerAngle = steerSensitivity*maxSteerAngle;
		steerWheel_2.steerAngle = steerSensitivity*maxSteerAngle;
	}

	/// <summary>
	/// Saves torques, steer angles and velocities of all four wheels and the body into the private
	/// fields, then zeroes them and makes the body kinematic. Call it before MakeCarResume, which
	/// restores exactly these fields; resuming without a pause restores their zero defaults.
	/// </summary>
	public void MakeCarPause()
	{
		motorWheel_1_BrakeTorque = motorWheel_1.brakeTorque;
		motorWheel_2_BrakeTorque = motorWheel_2.brakeTorque;
		steerWheel_1_BrakeTorque=steerWheel_1.brakeTorque;
		steerWheel_2_BrakeTorque=steerWheel_2.brakeTorque;
		motorWheel_1_Torque = motorWheel_1.motorTorque;
		motorWheel_2_Torque = motorWheel_2.motorTorque;
		steerWheel_1_Torque=steerWheel_1.motorTorque;
		steerWheel_2_Torque=steerWheel_2.motorTorque;
		steerWheel_1_SteerAngle = steerWheel_1.steerAngle;
		steerWheel_2_SteerAngle = steerWheel_2.steerAngle;
		motorWheel_1_SteerAngle = motorWheel_1.steerAngle;
		motorWheel_2_SteerAngle = motorWheel_2.steerAngle;
		forwardVelocity=rigidbody.velocity;
		angularVelocity=rigidbody.angularVelocity;
		motorWheel_1.brakeTorque = 0;
		motorWheel_2.brakeTorque = 0;
		steerWheel_1.brakeTorque = 0;
		steerWheel_2.brakeTorque = 0;
		motorWheel_1.motorTorque = 0;
		motorWheel_2.motorTorque = 0;
		steerWheel_1.motorTorque = 0;
		steerWheel_2.motorTorque = 0;
		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;
		rigidbody.isKinematic = true;
	}
	public void MakeCarResume()
	{
		// Kinematic is cleared first so the restored velocities apply to a simulated body.
		rigidbody.isKinematic = false;
		motorWheel_1.brakeTorque = motorWheel_1_BrakeTorque;
		motorWheel_2.brakeTorque = motorWheel_2_BrakeTorque;
		steerWheel_1.brakeTorque = steerWheel_1_BrakeTorque;
		steerWheel_2.brakeTorque = steerWheel_2_BrakeTorque;
		motorWheel_1.motorTorque = motorWheel_1_Torque;
		motorWheel_2.motorTorque = motorWheel_2_Torque;
		steerWheel_1.motorTorque = steerWheel_1_Torque;
		steerWheel_2.motorTorque = steerWheel_2_Torque;
		steerWheel_1.steerAngle = steerWheel_1_SteerAngle;
		steerWheel_2.steerAngle = steerWheel_2_SteerAngle;
		motorWheel_1.steerAngle = motorWheel_1_SteerAngle;
		motorWheel_2.steerAngle = motorWheel_2_SteerAngle;
		rigidbody.velocity=forwardVelocity;
		rigidbody.angularVelocity=angularVelocity;
	}

	/// <summary>
	/// Reverses at half torque with steering mirrored from the last steer value, so the car backs
	/// away from where it was aiming; after goBackTime seconds normal driving resumes.
	/// </summary>
	void GoBack()
	{
		motorWheel_1.brakeTorque = 0;
		motorWheel_2.brakeTorque = 0;
		steerWheel_1.steerAngle=-steer*maxSteerAngle;
		steerWheel_2.steerAngle=-steer*maxSteerAngle;
		motorWheel_1.motorTorque=-maxMotorTorque/2;
		motorWheel_2.motorTorque=-maxMotorTorque/2;
		// Called from FixedUpdate, where Time.deltaTime reports the fixed step.
		goingBackTime_Check += Time.deltaTime;
		if (goingBackTime_Check >= goBackTime) {
			isGoBack=false;
			goingBackTime_Check=0;
				}
	}
}
