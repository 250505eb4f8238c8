/// <summary>
/// Twenty-three feature flags after None at 0, numbered by position up to ShowInterstitialAds at
/// 23. Inserting a member shifts the number of every member after it.
/// </summary>
public enum Flag
{
	None,
	DynamicDifficulty,
	AUTH_DISABLED,
	AUTHORIZE_BY_GOOGLE,
	LOCAL_BONUSES,
	PUBLISH_ACTIONS,
	SHOW_HOUSEADS,
	SPAWN_TEXT_STAR,
	MULTIPLE_WORLDMAPS,
	SHOW_TUTORIAL,
	VIP_ENABLED,
	HasStarring,
	GUI_BOUNCE_BUTTONS,
	SkipGiftPopups,
	MapLog,
	HasGiftConfirmations,
	ShowMailBox,
	VideoAds,
	IgnoreGCM,
	AvocadoSupport,
	ShowBannerAds,
	HasUserAgreementPopup,
	AdMobVideoAds,
	ShowInterstitialAds
}
