namespace FyberPlugin
{
	/// <summary>
	///   <para>Available user types of education.</para>
	/// </summary>
	public enum UserEducation
	{
		/// <summary>
		/// other is 0 and so the default, ahead of none at 1.
		/// </summary>
		other,
		none,
		high_school,
		in_college,
		some_college,
		associates,
		bachelors,
		masters,
		doctorate
	}
}
