/// <summary>
/// Purchase kinds valued by declaration order, with None as the zero default. The other members
/// group into generic ruby packs, three store-suffixed sets of seven sizes from 25 to 4000, goldbar
/// packs, six limited offers and three unlimited-lives durations. For example,
/// purchase_25_rubies_playstore is 17 and purchase_72h_unlimitedlives_playstore is 56. Inserting a
/// member anywhere but the end shifts the value of every member after it, so any stored or compared
/// integer would then refer to a different kind.
/// </summary>
public enum PurchaseKind
{
	None,
	purchase_rubies,
	premium_account,
	premium_account_subscription,
	no_ads,
	purchase_100_rubies,
	purchase_250_rubies,
	purchase_750_rubies,
	purchase_2000_rubies,
	purchase_1_rubies,
	purchase_15_rubies,
	purchase_30_rubies,
	purchase_55_rubies,
	purchase_120_rubies,
	purchase_260_rubies,
	purchase_700_rubies,
	purchase_1500_rubies,
	purchase_25_rubies_playstore,
	purchase_55_rubies_playstore,
	purchase_120_rubies_playstore,
	purchase_260_rubies_playstore,
	purchase_700_rubies_playstore,
	purchase_1500_rubies_playstore,
	purchase_4000_rubies_playstore,
	purchase_25_rubies_appstore,
	purchase_55_rubies_appstore,
	purchase_120_rubies_appstore,
	purchase_260_rubies_appstore,
	purchase_700_rubies_appstore,
	purchase_1500_rubies_appstore,
	purchase_4000_rubies_appstore,
	purchase_25_rubies,
	purchase_350_rubies,
	purchase_4000_rubies,
	purchase_25_rubies_samsung,
	purchase_55_rubies_samsung,
	purchase_120_rubies_samsung,
	purchase_260_rubies_samsung,
	purchase_700_rubies_samsung,
	purchase_1500_rubies_samsung,
	purchase_4000_rubies_samsung,
	purchase_100_goldbars,
	purchase_225_goldbars,
	purchase_500_goldbars,
	purchase_1050_goldbars,
	purchase_2800_goldbars,
	purchase_6000_goldbars,
	purchase_24000_goldbars,
	limited_offer_n1,
	limited_offer_n2,
	limited_offer_n3,
	limited_offer_s1,
	limited_offer_s2,
	limited_offer_s3,
	purchase_1h_unlimitedlives_playstore,
	purchase_24h_unlimitedlives_playstore,
	purchase_72h_unlimitedlives_playstore
}
