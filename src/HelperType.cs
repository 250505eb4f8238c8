/// <summary>
/// Ten helper shapes, with None last at 9, so the zero default is Cube, not None.
/// </summary>
public enum HelperType
{
	Cube,
	Sphere,
	WireCube,
	WireSphere,
	Dot,
	Cross,
	X,
	Circle,
	Polygon,
	None
}
