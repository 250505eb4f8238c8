/// <summary>
/// Card ranks where each numbered rank equals its face value, _2 at 2 up to _10 at 10, followed by
/// Jack at 11 through Joker at 15.
/// </summary>
public enum ValueKind
{
	None,
	_2 = 2,
	_3,
	_4,
	_5,
	_6,
	_7,
	_8,
	_9,
	_10,
	Jack,
	Queen,
	King,
	Ace,
	Joker
}
