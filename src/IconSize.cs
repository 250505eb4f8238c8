/// <summary>
/// Four icon sizes, with Normal as the zero default.
/// </summary>
public enum IconSize
{
	Normal,
	Big,
	Small,
	Font
}
