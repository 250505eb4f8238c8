/// <summary>
/// Six widget states, with Normal as the zero default.
/// </summary>
public enum WidgetState
{
	Normal,
	Hover,
	Pressed,
	Disabled,
	Active,
	Passive
}
