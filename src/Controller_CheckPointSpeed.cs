/*
 * When a collider whose grandparent object is named SportCoupe_XX enters this trigger, this
 * trigger's own name is converted into an integer checkpoint number by comparing it with a fixed
 * list of strings.
 */
using UnityEngine;

public class Controller_CheckPointSpeed : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	void OnTriggerEnter(Collider other) {

		// The entering collider must sit exactly two levels below the object named SportCoupe_XX
		// in the hierarchy.
		if (other.transform.parent.parent != null && other.transform.parent.parent.name == "SportCoupe_XX") {

			// Stays 0 when this trigger's name matches none of the listed strings.
			int inputChkPointName = 0;
			
			// Names are compared as exact strings, so "01" or " 1" match nothing.
			if (transform.name == "1")
				inputChkPointName = 1;
			if (transform.name == "2")
				inputChkPointName = 2;
			if (transform.name == "3")
				inputChkPointName = 3;
			if (transform.name == "4")
				inputChkPointName = 4;
			if (transform.name == "5")
				inputChkPointName = 5;
			if (transform.name == "6")
				inputChkPointName = 6;
			if (transform.name == "7")
				inputChkPointName = 7;
			if (transform.name == "8")
				inputChkPointName = 8;
			if (transform.name == "9")
				inputChkPointName = 9;
			if (transform.name == "10")
				inputChkPointName = 10;
			if (transform.name == "11")		
				inputChkPointName = 10;
			if (transform.name == "12")
				inputChkPointName = 12;
			if (transform.name == "13")
				inputChkPointName = 13;
			if (transform.name == "14")
				inputChkPointName = 14;
			if (transform.name == "15")
				inputChkPointName = 15;
			if (transform.name == "16")
				inputChkPointName = 16;
			if (transform.name == "17")
				inputChkPointName = 17;
			if (transform.name == "18")
				inputChkPointName = 18;
			if (transform.name == "19")
				inputChkPointName = 19;
			if (transform.name == "20")
				inputChkPointName = 20;
			if (transform.name == "21")
				inputChkPointName = 21;
		}
	}
}
