using UnityEngine;

/// <summary>
/// Builds the three waypoint lists at Awake so they exist before any Start that reads them.
/// </summary>
public class Controller_PathPoints : MonoBehaviour 
{
	public static Transform[] node; // Array of nodes for line1 which actually contains some Extra Nodes also
	public static Transform[] node2; // Array of nodes for line2 which actually contains some Extra Nodes also
	public static Transform[] node3; // Array of nodes for line3 which actually contains some Extra Nodes also

	void Awake()
	{
		//Add all the child objects of Path Empty object to nodes array and set the defined parameters
		GameObject path = GameObject.Find("Path");      
		node = new Transform[path.transform.childCount];
		node2 = new Transform[path.transform.childCount];
		node3 = new Transform[path.transform.childCount];

		for(int i = 0; i < node.Length; i++){
			// Child order under "Path" sets the route order; each waypoint holds one marker per
			// line at indexes 0, 1 and 2.
			node[i] = path.transform.GetChild(i).GetChild(0);
			node2[i] = path.transform.GetChild(i).GetChild(1);
			node3[i] = path.transform.GetChild(i).GetChild(2);
		}
		
		// One checkpoint per waypoint group, not per marker: 20 children give 20 checkpoints.
		Controller_StaticValues.current_TotalCheckPoint = path.transform.childCount;
	}    
}
