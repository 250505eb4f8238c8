/// <summary>
/// Two share image sizes, with Standart as the zero default.
/// </summary>
public enum ShareImageSize
{
	Standart,
	Small
}
