/*
 * Draws editor gizmos for three parallel lines of path points, read from the children of the scene
 * object named Path. Each child's first three children feed node2, node3 and node4 at the same
 * index. OnDrawGizmos fills these shared static arrays on first use. After that it draws a wire
 * sphere at every point and joins consecutive points of each line in blue, green and red.
 */
using UnityEngine;

public class Controller_PathGizmoScript : MonoBehaviour {

	public static Transform[] node2;
	public static Transform[] node3;
	public static Transform[] node4;

	// Use this for initialization
	void FillNodes () {
		GameObject path = GameObject.Find("Path");
		// All three arrays get one slot per Path child, and every child needs at least three
		// children of its own.
		node2 = new Transform[path.transform.childCount];
		node3 = new Transform[path.transform.childCount];
		node4 = new Transform[path.transform.childCount];

		for(int i = 0; i < node2.Length; i++){
			node2[i] = path.transform.GetChild(i).GetChild(0);
			node3[i] = path.transform.GetChild(i).GetChild(1);
			node4[i] = path.transform.GetChild(i).GetChild(2);
		}
	}
	
	// Update is called once per frame
	void  Update () {
	
	}
	
	// Methods
	void  OnDrawGizmos (){
		if (node2 != null && node2.Length > 0) {
			Vector3 previousBlue = node2[0].position;
			Gizmos.DrawWireSphere(node2[0].position, 1f);
			
			Vector3 previousGreen = node3[0].position;
			Gizmos.DrawWireSphere(node3[0].position, 1f);
			
			
			Vector3 previousRed = node4[0].position;
			Gizmos.DrawWireSphere(node4[0].position, 1f);
			
			
			for (int i = 1; i<node2.Length; i++)
			{
				Gizmos.color = Color.blue;
				Gizmos.DrawLine(previousBlue, node2[i].position);
				Gizmos.color = Color.green;
				Gizmos.DrawLine(previousGreen, node3[i].position);
				Gizmos.color = Color.red;
				Gizmos.DrawLine(previousRed, node4[i].position);
				
				// Color is reset to white after each segment, so the spheres stay white while the
				// lines take their per-line colors.
				Gizmos.color = Color.white;
				previousBlue = node2[i].position;
				previousGreen = node3[i].position;
				previousRed = node4[i].position;
				Gizmos.DrawWireSphere(previousBlue, 1f);
				Gizmos.DrawWireSphere(previousGreen, 1f);
				Gizmos.DrawWireSphere(previousRed, 1f);
				
				

			}
		}
		else
		{
			// Nothing is drawn on the call that fills the arrays; drawing starts on the next
			// OnDrawGizmos call.
			FillNodes();
		}
	}
}
