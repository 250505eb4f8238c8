/// <summary>
/// Build target groups numbered with gaps, for example Android 7, GLESEmu 9, NaCl 11 and
/// FlashPlayer 12.
/// </summary>
public enum BuildTargetGroupDaldeRio
{
	Unknown,
	Standalone,
	WebPlayer,
	Wii,
	iPhone,
	PS3,
	XBOX360,
	Android,
	GLESEmu = 9,
	NaCl = 11,
	FlashPlayer,
	Metro = 14,
	WP8,
	BB10 = 16,
	Tizen = 17
}
