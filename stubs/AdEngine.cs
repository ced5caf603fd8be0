// Stand-in for the ad network layer. No ads are fetched or shown: the banner is a flag, and a rewarded
// video counts as watched to its end at once, which sets startappReward for the game to poll.
public class AdEngine
{
	public static AdEngine _instance = new AdEngine();
	public bool startappReward;
	public bool bannerShown = true;

	public void Hide_Ads() { bannerShown = false; }
	public void videoAd() { startappReward = true; }
}
