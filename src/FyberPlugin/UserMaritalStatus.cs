namespace FyberPlugin
{
	/// <summary>
	///   <para>Available marital statuses.</para>
	/// </summary>
	public enum UserMaritalStatus
	{
		/// <summary>
		/// single is 0 and so the default value; engaged is 4.
		/// </summary>
		single,
		relationship,
		married,
		divorced,
		engaged
	}
}
