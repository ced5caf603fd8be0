using UnityEngine;

public class temp_2 : MonoBehaviour {
    public Transform source, Des, car;
    
	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        // Car-to-Des distance as a fraction of source-to-Des: 0 at Des.
        float remainingShare = (car.position - Des.position).magnitude / (Des.position - source.position).magnitude;
        Debug.Log(remainingShare);

    }
}
