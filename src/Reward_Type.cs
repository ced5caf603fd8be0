/// <summary>
/// What a finished rewarded video grants; AdCoVideoAdCalling sets it before the ad plays and resets it
/// to Other afterwards. Home_gold comes first, so it is the default.
/// </summary>
public enum Reward_Type {
	Home_gold,
	tyre_upgrade_by_ads,
	acc_upgrade_by_ads,
	engine_upgrade_by_ads,
	brake_upgrade_by_ads,
	Other
}
