/*
 * Waits five seconds of frame time, then runs once: if a privacy-policy key is already saved it
 * loads the main menu, otherwise it disables the fading controller's GUI and shows the privacy
 * prompt. Either way it then asks the Android activity to hide its splash view.
 * PrivacyPolicyAccept saves the key, hides the prompt, re-enables fading and loads the menu.
 */
using UnityEngine;
public class temp : MonoBehaviour {
    float timeToLoad = 5.0f;
    float time;
    bool isCalled;
    public GameObject PrivacyPolicyPromt;
	// Use this for initialization
	void Start () {
        

    }

	// Update is called once per frame
	void Update () {
        time += Time.deltaTime;
        if(time > timeToLoad && !isCalled)
        {
            // Set first so the branch runs on only one frame, even though time keeps growing.
            isCalled = true;

            if (PlayerPrefs.HasKey("PrivacyPolicy"))
            {
                Application.LoadLevel("Scene_MainMenu_2");
            }
            else
            {
                Controller_Fading.DisableGUI = true;
                NGUITools.SetActive(PrivacyPolicyPromt, true);
            }
            //disable splash view
            using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
                {
                    jo.Call("hideSplashView");
                }
            }
        }
	}
    public void PrivacyPolicyAccept()
    {
        Controller_Fading.DisableGUI = false;
        // Only the key's existence is checked later; the stored value 0 is never read.
        PlayerPrefs.SetInt("PrivacyPolicy",0);
        NGUITools.SetActive(PrivacyPolicyPromt, false);
        Application.LoadLevel("Scene_MainMenu_2");
    }
    
}
