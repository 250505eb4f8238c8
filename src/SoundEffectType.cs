/// <summary>
/// Sound channels Music, Sounds and Voices, listed after None at 0.
/// </summary>
public enum SoundEffectType
{
	None,
	Music,
	Sounds,
	Voices
}
