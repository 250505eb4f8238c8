/// <summary>
/// Lock colors: None at 0, _1 to _4 at 1 to 4, and _Unused at 5.
/// </summary>
public enum LockColor
{
	None,
	_1,
	_2,
	_3,
	_4,
	_Unused
}
