/// <summary>
/// Ways a popup can be closed, with Unknown as the zero default.
/// </summary>
public enum ClosePopupReason
{
	Unknown,
	X,
	Button,
	Back
}
