using UnityEngine;

public class Controller_CameraSmoothFollow : MonoBehaviour {
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float targetHeightRatio = 0.5f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	void Update () {
		
		// Until a target is set, it searches by name each frame and moves nothing; .transform
		// throws if no such object exists.
		if (!target){
			target = GameObject.Find ("SportCoupe_XX").transform;
				return;
		}

		// Calculate the current rotation angles
		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;
		
		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;
		
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, 1);
		currentRotationAngle = wantedRotationAngle;
	
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, 1);
		currentHeight = wantedHeight;

		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// Puts the camera distance units behind the target's heading. For example, a target facing
		// +X with distance 10 leaves the camera 10 units toward -X.
		transform.position -= currentRotation * Vector3.forward * distance;
	
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
	
		// Always look at the target
		if(target.rigidbody)
			transform.LookAt (target.position + Vector3.up * height*targetHeightRatio);
		else
			transform.LookAt (target.position + Vector3.up*height*targetHeightRatio);
	}
}
