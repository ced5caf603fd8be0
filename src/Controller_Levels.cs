/*
 * Drives the level-select screen: Start marks each level button as unlocked or locked from the
 * shared unlock count, then animates the current level's button every 0.1 s. Level 1, when
 * unlocked, opens a details prompt; levels 2 to 10 open the locked prompt when not yet unlocked.
 * Either prompt disables every level collider until its close handler turns them back on.
 * SetLevelPrompt fills the details prompt with stars, laps, distance and time, and stores the lap
 * count in Controller_StaticValues. Go and Escape start a fade, and a coroutine loads the next
 * scene after the fade time plus 0.2 s.
 */
using UnityEngine;
using System.Collections;

public class Controller_Levels : MonoBehaviour
{
    /// <summary>
    /// Level buttons in order, so index i is level i+1; each needs a UISprite and a collider, which
    /// Start, ShowCurrentLevel and the collider helpers use.
    /// </summary>
    public GameObject[] levels;
    public GameObject levelPrompt;
    public GameObject levelLockedPrompt;
    /// <summary>
    /// Star sprites in the prompt; SetLevelPrompt lights as many as the level's star count.
    /// </summary>
    public UISprite[] stars;
    public UILabel laps;
    public UILabel distance;
    public UILabel finishTime;

    /// <summary>
    /// Frame number of the current-level animation, cycling 1 to 6 to pick the sprites
    /// "currentLevel_1" to "currentLevel_6".
    /// </summary>
    int animationCounter = 1;
	// Use this for initialization
	void Start ()
    {
        // Levels below the unlock count are lit: with totalUnlocked_Level at 3, indices 0 to 2 get
        // "level_on" and the rest get "level_off".
        for (int i = 0; i < levels.Length; i++)
        {
            if (i < Controller_StaticValues.totalUnlocked_Level)
            {
                levels[i].GetComponent<UISprite>().spriteName = "level_on";
            }
            else
            {
                levels[i].GetComponent<UISprite>().spriteName = "level_off";
            }
        }

        // From here on, one frame is written over the current level's sprite every 0.1 s, so a
        // full six-frame cycle takes 0.6 s.
        InvokeRepeating("ShowCurrentLevel", 0f, 0.1f);
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The fade starts first and the coroutine waits for it before loading, so the scene
            // change happens behind a faded screen.
            Controller_Fading.BeginFade(1);
            StartCoroutine("Load_MenuScene");
        }
	}

    void ShowCurrentLevel()
    {
        // currentLevel is 1-based; it must lie between 1 and levels.Length or the index goes out
        // of range.
        levels[Controller_StaticValues.currentLevel - 1].GetComponent<UISprite>().spriteName = "currentLevel_" + animationCounter;
        animationCounter++;
        // After frame 6 the counter wraps back to 1.
        if (animationCounter > 6)
            animationCounter = 1;
    }

    public void Level_1_Clicked()
    {
        // With no level unlocked, the click does nothing.
        if (Controller_StaticValues.totalUnlocked_Level >= 1)
        {
            Controller_StaticValues.currentSelectedLevel = 1;

            levelPrompt.animation.Play("LevelPrompt_GoIn");
            // Disabling every level collider keeps the buttons behind the open prompt from taking
            // clicks; Close_LevelPrompt turns them back on.
            DisableColliders();

            // These locals shadow the laps and distance fields; they are only the values passed to
            // SetLevelPrompt.
            int laps = 4; float distance = 2; float time = Controller_StaticValues.time_Level_1;
            // Experience and money for the round go into the shared static values before any race
            // scene is loaded.
            Controller_StaticValues.currentRoundExp = 1000;
            Controller_StaticValues.currentRoundMoney = 5000;

            SetLevelPrompt(Controller_StaticValues.stars_Level_1, laps, distance, time);
        }
    }

    public void Level_2_Clicked()
    {
        if (Controller_StaticValues.totalUnlocked_Level >= 2)
        {
        }
        else
        {
            // The locked prompt plays its sound here because SetLevelPrompt, which plays it for
            // the details prompt, is not called on this path.
            DisableColliders();
            levelLockedPrompt.animation.Play("LevelPrompt_GoIn");
            GameObject.Find("Controller_Sound").GetComponent<Controller_Sound>().Sound_PromptIn();
        }
    }

    public void Level_3_Clicked()
    {
        if (Controller_StaticValues.totalUnlocked_Level >= 3)
        {
        }
        else
        {
            DisableColliders();
            levelLockedPrompt.animation.Play("LevelPrompt_GoIn");
            GameObject.Find("Controller_Sound").GetComponent<Controller_Sound>().Sound_PromptIn();
        }
    }

    public void Level_4_Clicked()
    {
        if (Controller_StaticValues.totalUnlocked_Level >= 4)
        {
        }
        else
        {
            DisableColliders();
            levelLockedPrompt.animation.Play("LevelPrompt_GoIn");
            GameObject.Find("Controller_Sound").GetComponent<Controller_Sound>().Sound_PromptIn();
        }
    }

    public void Level_5_Clicked()
    {
        if (Controller_StaticValues.totalUnlocked_Level >= 5)
        {
        }
        else
        {
            DisableColliders();
            levelLockedPrompt.animation.Play("LevelPrompt_GoIn");
            GameObject.Find("Controller_Sound").GetComponent<Controller_Sound>().Sound_PromptIn();
        }
    }

    public void Level_6_Clicked()
    {
        if (Controller_StaticValues.totalUnlocked_Level >= 6)
        {
        }
        else
        {
            DisableColliders();
            levelLockedPrompt.animation.Play("LevelPrompt_GoIn");
            GameObject.Find("Controller_Sound").GetComponent<Controller_Sound>().Sound_PromptIn();
        }
    }

    public void Level_7_Clicked()
    {
        if (Controller_StaticValues.totalUnlocked_Level >= 7)
        {
        }
        else
        {
            DisableColliders();
            levelLockedPrompt.animation.Play("LevelPrompt_GoIn");
            GameObject.Find("Controller_Sound").GetComponent<Controller_Sound>().Sound_PromptIn();
        }
    }

    public void Level_8_Clicked()
    {
        if (Controller_StaticValues.totalUnlocked_Level >= 8)
        {
        }
        else
        {
            DisableColliders();
            levelLockedPrompt.animation.Play("LevelPrompt_GoIn");
            GameObject.Find("Controller_Sound").GetComponent<Controller_Sound>().Sound_PromptIn();
        }
    }

    public void Level_9_Clicked()
    {
        if (Controller_StaticValues.totalUnlocked_Level >= 9)
        {
        }
        else
        {
            DisableColliders();
            levelLockedPrompt.animation.Play("LevelPrompt_GoIn");
            GameObject.Find("Controller_Sound").GetComponent<Controller_Sound>().Sound_PromptIn();
        }
    }

    public void Level_10_Clicked()
    {
        if (Controller_StaticValues.totalUnlocked_Level >= 10)
        {
        }
        else
        {
            DisableColliders();
            levelLockedPrompt.animation.Play("LevelPrompt_GoIn");
            GameObject.Find("Controller_Sound").GetComponent<Controller_Sound>().Sound_PromptIn();
        }
    }

    public void Close_LevelPrompt()
    {
        // Each close handler pairs with the DisableColliders call made when its prompt opened.
        levelPrompt.animation.Play("LevelPrompt_GoOut");
        EnableColliders();
    }

    public void Close_LevelLockedPrompt()
    {
        levelLockedPrompt.animation.Play("LevelPrompt_GoOut");
        EnableColliders();
    }

    public void Go_Clicked()
    {
        // Colliders are left disabled here; the scene is replaced once Load_GameScene finishes its
        // wait.
        levelPrompt.animation.Play("LevelPrompt_GoOut");
        Controller_Fading.BeginFade(1);
        StartCoroutine("Load_GameScene");
    }

    IEnumerator Load_MenuScene()
    {
        // Waits the fade duration plus 0.2 s so the fade has finished before the menu scene loads.
        yield return new WaitForSeconds(Controller_Fading.fadespeed + 0.2f);
        Application.LoadLevel("Scene_MainMenu");
    }
    IEnumerator Load_GameScene()
    {
        yield return new WaitForSeconds(Controller_Fading.fadespeed + 0.2f);

        // currentSelectedLevel was set by the level click; case 1 loads the level intro scene.
        switch (Controller_StaticValues.currentSelectedLevel)
        {
            case 1:
                Application.LoadLevel("Scene_LevelIntro");
                break;
            case 2:

                break;
            case 3:

                break;
            case 4:

                break;
            case 5:

                break;
            case 6:

                break;
            case 7:

                break;
            case 8:

                break;
            case 9:

                break;
            case 10:

                break;
        }
    }

    /// <summary>
    /// The parameters laps and distance shadow the fields of the same names, so the labels below
    /// are reached through this.
    /// </summary>
    public void SetLevelPrompt(int star, int laps, float distance, float time)
    {
        GameObject.Find("Controller_Sound").GetComponent<Controller_Sound>().Sound_PromptIn();

        // With star at 2 and three sprites, indices 0 and 1 become "star" and index 2 becomes
        // "off_star"; a count at or above stars.Length lights them all.
        for (int i = 0; i < stars.Length; i++)
        {
            if (i < star)
            {
                stars[i].spriteName = "star";
            }
            else
            {
                stars[i].spriteName = "off_star";
            }
        }

        float timeMinutes = 0;
        float timeSeconds = 0;
        // For 90 s this gives 1 minute and 30 s left over, rounded to two places and shown as
        // "1 : 30".
        if (time >= 60)
        {
            // The cast truncates to whole minutes: for 135.456 s, minutes is 2 and the remaining
            // 15.456 s round to 15.46, shown as "2 : 15.46".
            timeMinutes = (int)(time / 60);
            timeSeconds = time - timeMinutes * 60;
            timeSeconds = Mathf.Round(timeSeconds * 100) / 100;
        }
        else
        {
            timeMinutes = 0;
            // Under a minute the whole time goes to seconds, so 45.678 s shows as "0 : 45.68";
            // seconds are not zero-padded, so 62 s shows as "1 : 2".
            timeSeconds = Mathf.Round(time * 100) / 100;
        }

        this.laps.text = laps.ToString();
        this.distance.text = distance.ToString();
        finishTime.text = timeMinutes.ToString() + " : " + timeSeconds.ToString();

        // The lap count is kept in a static field, which persists across the scene load that
        // follows.
        Controller_StaticValues.currentRoundLaps = laps;
    }

    public void EnableColliders()
    {
        for (int i = 0; i < levels.Length; i++)
        {
            // Each level entry must carry a collider, or this line throws.
            levels[i].transform.collider.enabled = true;
        }
    }

    public void DisableColliders()
    {
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i].transform.collider.enabled = false;
        }
    }
}
