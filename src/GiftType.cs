/// <summary>
/// Nine gift message types, with LIFE as the zero default.
/// </summary>
public enum GiftType
{
	LIFE,
	GIFT,
	ACCEPT,
	REJECT,
	UNLOCK,
	UNLOCK_ACCEPTED,
	MESSAGE,
	ITEM_REQUEST,
	ITEM_RESPONSE
}
