/*
 * Draws a full-screen fade texture and a looping eight-frame loading sprite, and keeps one
 * instance alive across scene loads so it spans every transition. Other scripts call the static
 * BeginFade(1) to fade to opaque before loading a scene, then wait fadespeed seconds. Update moves
 * alpha in the chosen direction and OnGUI draws with that alpha. When a new scene finishes
 * loading, OnLevelWasLoaded reverses the fade and flags the next OnGUI pass to start that scene's
 * music and, for race scenes, the race camera intro.
 */
using UnityEngine;

public class Controller_Fading : MonoBehaviour {
	
	/// <summary>
	/// Alpha change per second, so a full fade from 0 to 1 takes about 1.67 seconds; callers also
	/// wait this many seconds before loading a scene.
	/// </summary>
	public static float fadespeed = 0.6f;
	private int drawDepth = -1000;
	private float alpha = 1.0f; // the texture's alpha value between 0 and 1
	/// <summary>
	/// Static so BeginFade works without an instance: 1 raises alpha, -1 lowers it, 0 holds it.
	/// </summary>
	private static int fadeDirection;
	
	public Texture2D fadingTexture;
	
	public Texture2D load_1;
	public Texture2D load_2;
	public Texture2D load_3;
	public Texture2D load_4;
	public Texture2D load_5;
	public Texture2D load_6;
	public Texture2D load_7;
	public Texture2D load_8;
	
	private float xPos;
	private float yPos;
	public float xPos_Delta;
	public float yPos_Delta;
	
	public float loading_WidthPer;
	public float loading_HeightPer;
	private float loading_Width;
	private float loading_Height;
	
	private float time;
	public float loadAnim_time;
	
	/// <summary>
	/// Loading frame index, 1 to 8; Update advances it and OnGUI wraps it back to 1.
	/// </summary>
	private int counter = 1;
	
	/// <summary>
	/// Set by OnLevelWasLoaded so that AfterLevelLoad runs once, from OnGUI.
	/// </summary>
	private bool makeCallAtZeroAlpha;

	/// <summary>
	/// While true, OnGUI draws nothing, and a pending AfterLevelLoad call waits until the flag is
	/// false again.
	/// </summary>
	public static bool DisableGUI;
	
	/// <summary>
	/// Alpha is already 1, so the screen starts opaque; the object survives scene loads so the fade
	/// can cover each switch.
	/// </summary>
	void Awake () {
		BeginFade(1);
		DontDestroyOnLoad (gameObject);
	}
	
	void Update () {
		// Places the sprite toward the bottom-right corner, shifted by the deltas: with a 1000 px
		// wide screen and loading_WidthPer 10, the width is 100 and xPos is 900 plus xPos_Delta.
		xPos = Screen.width - (loading_WidthPer * Screen.width / 100f) + xPos_Delta;
		yPos = Screen.height - (loading_HeightPer * Screen.height / 100f) + yPos_Delta;
		
		loading_Width = loading_WidthPer * Screen.width / 100f;
		// Height copies width so the sprite stays square; loading_HeightPer only moves yPos.
		loading_Height = loading_Width;
		
		time += Time.deltaTime;
		
		// Advances one loading frame every loadAnim_time seconds.
		if (time > loadAnim_time) {
			time = 0;
			counter++;
		}
		
		// Calculate the new alpha value once a frame; OnGUI runs for several GUI events a frame.
		alpha = alpha + fadeDirection * fadespeed * Time.deltaTime;
		alpha = Mathf.Clamp01 (alpha);
	}
	
	void OnGUI () {
		
		if (DisableGUI)
			return;
		
		GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		// A lower GUI depth draws on top, so -1000 keeps the fade above other OnGUI output.
		GUI.depth = drawDepth;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadingTexture );
		
		Texture2D loadSprite = load_1;
		switch (counter) {
		case 1:
			loadSprite = load_1;
			break;
		case 2:
			loadSprite = load_2;
			break;
		case 3:
			loadSprite = load_3;
			break;
		case 4:	
			loadSprite = load_4;
			break;
		case 5:
			loadSprite = load_5;
			break;
		case 6:
			loadSprite = load_6;
			break;
		case 7:
			loadSprite = load_7;
			break;
		case 8:
			loadSprite = load_8;
			break;
		}
			GUI.DrawTexture (new Rect (xPos, yPos, loading_Width, loading_Height), loadSprite);

		// Counter can reach 9 between wraps; that pass draws the default load_1 before counter
		// resets.
		if (counter > 8)
			counter = 1;

		if (makeCallAtZeroAlpha)
		{
			makeCallAtZeroAlpha = false;
			AfterLevelLoad();
		}
	}
	
	public static float BeginFade (int direction) {
		fadeDirection = direction;
		return (fadespeed); // return the fadeSpeed variable so it's easy to time the Application.LoadLevel() call
	}
	
	/// <summary>
	/// Unity calls this after each new scene loads; it starts the fade back in and hands
	/// AfterLevelLoad to the next OnGUI pass.
	/// </summary>
	void OnLevelWasLoaded () {
		makeCallAtZeroAlpha = true;
		BeginFade(-1);
	}
	
	void AfterLevelLoad () {
		// Scene build index 1 starts menu music, indices 2 to 7 start in-game music and the race
		// count, and any other index does nothing.
		switch (Application.loadedLevel) {
			case 1:		// Menu
				GameObject.Find ("Controller_Sound_2").GetComponent<Controller_Sound_2>().Play_MenuMusic();
				break;
			case 2:
				GameObject.Find ("Controller_Sound_2").GetComponent<Controller_Sound_2>().Play_InGameMusic();
				StartRaceCount ();
				break;
			case 3:
				GameObject.Find ("Controller_Sound_2").GetComponent<Controller_Sound_2>().Play_InGameMusic();
				StartRaceCount ();
				break;
			case 4:
				GameObject.Find ("Controller_Sound_2").GetComponent<Controller_Sound_2>().Play_InGameMusic();
				StartRaceCount ();
				break;
			case 5:
				GameObject.Find ("Controller_Sound_2").GetComponent<Controller_Sound_2>().Play_InGameMusic();
				StartRaceCount ();
				break;
			case 6:
				GameObject.Find ("Controller_Sound_2").GetComponent<Controller_Sound_2>().Play_InGameMusic();
				StartRaceCount ();
				break;
			case 7:
				GameObject.Find ("Controller_Sound_2").GetComponent<Controller_Sound_2>().Play_InGameMusic();
				StartRaceCount ();
				break;
		}
	}
	
	public void StartRaceCount () {
		GameObject raceMngr = GameObject.Find ("Controller_RaceManager2");
		// Scenes without a Controller_RaceManager2 object skip the camera animation.
		if (raceMngr) {
			raceMngr.GetComponent<Controller_RaceManager2>().StartCam_Anim ();
		}
	}
}
