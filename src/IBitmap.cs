/// <summary>
/// Read-only bitmap of bool cells, sized by Width and Height and indexed by x and y.
/// </summary>
public interface IBitmap
{
	int Width
	{
		get;
	}

	int Height
	{
		get;
	}

	bool this[int x, int y]
	{
		get;
	}
}
