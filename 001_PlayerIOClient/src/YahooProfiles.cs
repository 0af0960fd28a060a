namespace PlayerIOClient
{
	/// <summary>
	/// The profiles of portal users: the signed-in user's own, and others looked up by id.
	/// </summary>
	public abstract class YahooProfiles
	{
		/// <summary>The signed-in user's profile; Yahoo.Refresh loads it.</summary>
		public abstract YahooProfile MyProfile { get; }

		/// <summary>Looks up the profiles of the given users.</summary>
		public abstract void GetProfiles(string[] userIds, Callback<YahooProfile[]> successCallback, Callback<PlayerIOError> errorCallback);
	}

	/// <summary>
	/// A portal user's profile.
	/// </summary>
	public abstract class YahooProfile
	{
		public abstract string UserId { get; }
	}
}
