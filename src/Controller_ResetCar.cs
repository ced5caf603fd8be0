/*
 * Moves a slow or stopped car back onto the path node for its last covered checkpoint, clearing
 * its motion.
 */
using UnityEngine;

public class Controller_ResetCar : MonoBehaviour {

	void Start () {
	}

	public void Clicked_ResetCar()
	{
		if(rigidbody.velocity.magnitude<5f){
		
		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;
		int reset_point_Number = transform.GetComponent<Controller_LapCounter>().checkPoint_Covered;
		// Zero checkpoints covered still uses node 0; three covered uses node 2.
		if(reset_point_Number<1){
			reset_point_Number =1;
		}

		transform.position = Controller_PathPoints.node [reset_point_Number-1].position;
		transform.rotation = Controller_PathPoints.node [reset_point_Number-1].rotation;
		}
	}
}
