/*
 * Runs the main menu. Start plays the menu music and sets the sound icon from the stored sound
 * flag. Each button handler either changes shared static values or fades out and loads a scene
 * from a coroutine after the fade time. Escape toggles an exit dialog, whose open state is read
 * from its x scale, and disables the six menu button colliders while it shows so only the dialog
 * takes clicks.
 */
using UnityEngine;
using System.Collections;

public class Controller_MainMenu : MonoBehaviour
{
    public UISprite sound_Sprite;
    public GameObject exitMenu;

    public BoxCollider button_CR;
    public BoxCollider button_QR;
    public BoxCollider button_LB;
    public BoxCollider button_TR;
    public BoxCollider button_SH;
    public BoxCollider button_SO;

	// Use this for initialization
	void Start ()
    {
        GameObject.Find("Controller_Sound").GetComponent<Controller_Sound>().Sound_GameMusic_2();

        // A value of 1 means sound on; any other value shows the off icon.
        if (Controller_StaticValues.isSound == 1)
        {
            sound_Sprite.spriteName = "sound_on";
        }
        else
        {
            sound_Sprite.spriteName = "sound_off";
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The dialog counts as closed while its x scale is below 0.5; it moves in and out with
            // the same animations as the level prompts.
            if (exitMenu.transform.localScale.x < 0.5f)
            {
                DisableColliders();
                exitMenu.animation.Play("LevelPrompt_GoIn");
            }
            else
            {
                EnableColliders();
                exitMenu.animation.Play("LevelPrompt_GoOut");
            }

            // This Android call runs on every Escape press, whether the dialog just opened or
            // closed, and calls backPressed on the object held in the Java class's static ctx
            // field.
            using (AndroidJavaClass activityClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject activityContext = activityClass.GetStatic<AndroidJavaObject>("ctx"))
                {
                    activityContext.Call("backPressed");
                }
            }
        }
    }

    public void Career_Clicked()
    {
        // An isFirst of 0 sends the player to the manager intro; any other value goes straight to
        // the garage.
        if (Controller_StaticValues.isFirst == 0)
        {
            Controller_Fading.BeginFade(1);
            StartCoroutine("Load_ManagerIntro");
        }
        else
        {
            Controller_Fading.BeginFade(1);
            StartCoroutine("Load_Garage");
        } 
        
        GameObject.Find("Controller_Sound").GetComponent<Controller_Sound>().Sound_ButtonClick();
    }

    public void QuickRace_Clicked()
    {
        // The mode goes into a static field, which persists across the scene load that follows.
        Controller_StaticValues.currentGameMode = Controller_StaticValues.QUICK_RACE_MODE;
        Controller_Fading.BeginFade(1);
        StartCoroutine("Load_LevelScene");
    }

    public void LeaderBoard_Clicked()
    {
    }

    public void Tournament_Clicked()
    {
    }

    public void Share_Clicked()
    {
    }

    public void Sound_Clicked()
    {
        if (Controller_StaticValues.isSound == 1)
        {
            // Toggles between 1 and 0 and keeps the icon in step.
            Controller_StaticValues.isSound = 0;
            sound_Sprite.spriteName = "sound_off";
        }
        else
        {
            Controller_StaticValues.isSound = 1;
            sound_Sprite.spriteName = "sound_on";
        }

        // The new flag is then passed on through Sound_SetPrefab on the scene object named
        // Controller_StaticValues.
        GameObject.Find("Controller_StaticValues").transform.GetComponent<Controller_StaticValues>().Sound_SetPrefab();
    }

    public void Yes_Clicked()
    {
        Application.Quit();
    }

    public void No_Clicked()
    {
        // Does the same as the second Escape branch: it closes the dialog and re-enables the
        // buttons.
        EnableColliders();
        exitMenu.animation.Play("LevelPrompt_GoOut");
    }

    IEnumerator Load_LevelScene()
    {
        // These loads wait only the fade duration, without the extra 0.2 s used on the level
        // screen.
        yield return new WaitForSeconds(Controller_Fading.fadespeed);
        Application.LoadLevel("Scene_Levels");
    }

    IEnumerator Load_ManagerIntro()
    {
        yield return new WaitForSeconds(Controller_Fading.fadespeed);
        Application.LoadLevel("Scene_ManagerIntro");
    }

    IEnumerator Load_Garage()
    {
        yield return new WaitForSeconds(Controller_Fading.fadespeed);
        Application.LoadLevel("Scene_Garage");
    }

    private void DisableColliders()
    {
        // Each button field must be assigned, or this method throws.
        button_CR.collider.enabled = false;
        button_QR.collider.enabled = false;
        button_LB.collider.enabled = false;
        button_TR.collider.enabled = false;
        button_SH.collider.enabled = false;
        button_SO.collider.enabled = false;
    }

    private void EnableColliders()
    {
        button_CR.collider.enabled = true;
        button_QR.collider.enabled = true;
        button_LB.collider.enabled = true;
        button_TR.collider.enabled = true;
        button_SH.collider.enabled = true;
        button_SO.collider.enabled = true;
    }
}
