/// <summary>
/// Contract for rebuilding a path, where a flag asks for a full rebuild.
/// </summary>
public interface Ferr2D_IPath
{
	void RecreatePath(bool aFullRebuild);
}
