/// <summary>
/// Five JSON value kinds with no null member; String is the zero default.
/// </summary>
public enum Ferr_JSONType
{
	String,
	Number,
	Object,
	Array,
	Bool
}
