/// <summary>
/// Campaigns numbered by declaration order: None is 0 and each later member takes the next integer,
/// so FirstCampaign is 1, TwentiethCampaign is 20 and ThirtyFifth is 35, and a member's value
/// equals its position counted from FirstCampaign.
/// </summary>
public enum Campaign
{
	None,
	FirstCampaign,
	SecondCampaign,
	ThirdCampaign,
	FourthCampaign,
	FifthCampaign,
	SixthCampaign,
	SeventhCampaign,
	EighthCampaign,
	NinthCampaign,
	TenthCampaign,
	EleventhCampaign,
	TwelveCampaign,
	ThirteenthCampaign,
	FourteenthCampaign,
	FifteenthCampaign,
	SixteenthCampaign,
	SeventeenthCampaign,
	EighteenthCampaign,
	Ninineteenth,
	TwentiethCampaign,
	TwentiethFirstCampaign,
	TwentiethSecondCampaign,
	TwentiethThirdCampaign,
	TwentiethFourthCampaign,
	TwentiethFifthCampaign,
	TwentiethSixthCampaign,
	TwentiethSeventhCampaign,
	TwentiethEightCampaign,
	TwentiethNinthCampaign,
	Thirtieth,
	ThirtyFirst,
	ThirtySecond,
	ThirtyThird,
	ThirtyFourth,
	ThirtyFifth
}
