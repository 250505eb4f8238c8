/// <summary>
/// Tabs: built-in ones are numbered 0 to 5, and custom ones run from 100 to 102.
/// </summary>
public enum TabType
{
	None,
	Ruby,
	Lives,
	Spells,
	Gold,
	Stars,
	Custom1 = 100,
	Custom2,
	Custom3
}
