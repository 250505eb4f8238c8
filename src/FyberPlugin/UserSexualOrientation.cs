namespace FyberPlugin
{
	/// <summary>
	///   <para>Available sexual orientations.</para>
	/// </summary>
	public enum UserSexualOrientation
	{
		/// <summary>
		/// straight is 0 and the default; unknown is last at 3.
		/// </summary>
		straight,
		bisexual,
		gay,
		unknown
	}
}
