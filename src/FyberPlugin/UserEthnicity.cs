namespace FyberPlugin
{
	/// <summary>
	///   <para>Available user types of ethnicity.</para>
	/// </summary>
	public enum UserEthnicity
	{
		/// <summary>
		/// asian is 0 and so the default; other is last at 8.
		/// </summary>
		asian,
		black,
		hispanic,
		indian,
		middle_eastern,
		native_american,
		pacific_islander,
		white,
		other
	}
}
