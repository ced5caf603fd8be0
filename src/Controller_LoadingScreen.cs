using UnityEngine;

/// <summary>
/// Resets the shared progress value, survives scene loads, and loads the track.
/// </summary>
public class Controller_LoadingScreen : MonoBehaviour
{
    public static float progress;

	// Use this for initialization
	void Start ()
    {
        progress = 0;
        // Kept alive so this object and its Update logging carry on into the track scene.
        DontDestroyOnLoad(gameObject);

        Application.LoadLevel("Example_Track");
	}
	
	// Update is called once per frame
	void Update ()
    {
        Debug.Log("Async Operation " + progress);
	}
}
