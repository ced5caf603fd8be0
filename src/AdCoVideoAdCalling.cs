/*
 * Grants rewards after a video ad. Update polls the ad engine's startappReward flag each frame,
 * clears it and hands out the reward named by the static reward_type. A gold reward shows a prompt
 * with the amount, and videoOkyBtn later adds that amount to the saved gold and restores the main
 * menu.
 */
using UnityEngine;

public class AdCoVideoAdCalling : MonoBehaviour {


    public int amountForVideo;
    public GameObject VideoAddCongoPrompt;
    public static bool is_reward_btn;
	public static Reward_Type reward_type;
    // Use this for initialization
    void Start ()
    {
        VideoAddCongoPrompt.SetActive(false);
	}




    // Update is called once per frame
    void Update ()
    {
        if (AdEngine._instance.startappReward)
        {
            // Cleared before rewarding, so one finished ad gives one reward rather than one per
            // frame.
            AdEngine._instance.startappReward = false;
            RewardReceived();
        }
	}

	private void RewardReceived()
	{

		switch (reward_type)
		{

		case Reward_Type.Home_gold:
            amountForVideo = 10;
            VideoAddCongoPrompt.SetActive(true);
            GetComponent<Controller_MainMenu_2>().mainMenu_2.SetActive(false);
            VideoAddCongoPrompt.transform.Find("amount").GetComponent<UILabel>().text = amountForVideo.ToString();
			break;
		case Reward_Type.tyre_upgrade_by_ads:
			GetComponent<Controller_MainMenu_2> ().UpgradeTyre ();
			break;
		case Reward_Type.acc_upgrade_by_ads:
			GetComponent<Controller_MainMenu_2> ().UpgradeAcc ();

			break;
		case Reward_Type.engine_upgrade_by_ads:
			GetComponent<Controller_MainMenu_2> ().UpgradeEngine ();
			break;
		case Reward_Type.brake_upgrade_by_ads:
			GetComponent<Controller_MainMenu_2> ().UpgradeBrake ();
			break;
		case Reward_Type.Other:
                amountForVideo = 0;
                break;



		}
		// Reset after every reward, so a later ad with no type set falls into Other and grants
		// nothing.
		reward_type = Reward_Type.Other;
	}
   






    public void onVideoAddCalling()
    {
        AdEngine._instance.videoAd();
    }
    void videoOkyBtn()
    {
        // Adds the 10 set by Home_gold and saves it; zeroing afterwards keeps a repeat call from
        // adding it twice.
        Controller_StaticValues.currentGold_Bricks += amountForVideo;
        PlayerPrefs.SetInt("currentGold_Bricks", Controller_StaticValues.currentGold_Bricks);
        amountForVideo = 0;
        VideoAddCongoPrompt.SetActive(false);
        GetComponent<Controller_MainMenu_2>().mainMenu_2.SetActive(true);
    }
}
