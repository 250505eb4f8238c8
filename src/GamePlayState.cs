/// <summary>
/// Two gameplay states, with Normal as the zero default.
/// </summary>
public enum GamePlayState
{
	Normal,
	SelectCardForRemoval
}
