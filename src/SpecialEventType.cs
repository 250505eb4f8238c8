/// <summary>
/// Four special event types, with SALE_POPUP as the zero default.
/// </summary>
public enum SpecialEventType
{
	SALE_POPUP,
	FAST_REFILL,
	ITEM_BONUS,
	VIDEO_AD
}
