/// <summary>
/// Map dimension modes, with _2D as the zero default.
/// </summary>
public enum MapVolume
{
	_2D,
	_3D,
	_3DMap
}
