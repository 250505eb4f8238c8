namespace FyberPlugin
{
	/// <summary>
	///   <para>Available user connection types.</para>
	/// </summary>
	public enum UserConnection
	{
		/// <summary>
		/// three_g uses an underscore because identifiers cannot start with a digit.
		/// </summary>
		wifi,
		three_g
	}
}
