namespace FyberPlugin
{
	/// <summary>
	///   <para>Available user types of gender.</para>
	/// </summary>
	public enum UserGender
	{
		/// <summary>
		/// male is 0 and so the default value of this type.
		/// </summary>
		male,
		female,
		other
	}
}
