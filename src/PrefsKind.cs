/// <summary>
/// Preference kinds valued 0 to 35 by declaration order. levelsPatch (9) and LevelsPatch (35) are
/// separate members whose names differ only in letter case.
/// </summary>
public enum PrefsKind
{
	vginstsecondtime,
	vginstshowtimeout,
	GenericVolume,
	Language,
	MusicVolume,
	SelectedQualityLevel,
	AutotuneQuality,
	levelsVersion,
	levelsPatchVersion,
	levelsPatch,
	ShowShortcuts,
	nextad,
	rated,
	userAgreementAccepted,
	auth_info,
	login,
	password,
	bonusHistory,
	DebugRandomKakaoUserId,
	noads,
	SaveTransactions,
	LegacyServerSaveProcessed4,
	ratelevel,
	Sound,
	EnableNotifications,
	FriendsKeys,
	ExportDifficultyPath,
	ExportLevelsPath,
	VoicesVolume,
	HouseAdsHistory,
	RubyTutorialSeen,
	MailTutorialSeen,
	ShownIntroPopup,
	PlayerGender,
	AnalyticsLevel,
	LevelsPatch
}
