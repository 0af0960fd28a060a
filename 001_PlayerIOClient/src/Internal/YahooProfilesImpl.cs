/*
 * Keeps the signed-in user's profile, which YahooImpl's refresh hands to Refreshed, and looks up
 * other users' profiles through a channel call. MyProfile throws until a refresh has stored a
 * profile. GetProfiles builds a ProfilesLookup, whose Convert wraps each returned wire profile.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The portal profiles of a Client: the own profile from the last refresh, others through
	/// the profile lookup call (604).
	/// </summary>
	internal class YahooProfilesImpl : YahooProfiles
	{
		private readonly PlayerIOChannel channel;
		/// <summary>
		/// Null until Refreshed runs; a later refresh replaces it.
		/// </summary>
		private YahooProfile myProfile;

		public YahooProfilesImpl(PlayerIOChannel channel, YahooImpl yahoo)
		{
			this.channel = channel;
		}

		internal void Refreshed(YahooProfile myProfile)
		{
			this.myProfile = myProfile;
		}

		public override YahooProfile MyProfile
		{
			get
			{
				if (myProfile == null)
					throw new PlayerIOError(ErrorCode.YahooNotLoaded, "Cannot access the profile before Yahoo has loaded. Please call client.Yahoo.Refresh() first.");
				return myProfile;
			}
		}

		public override void GetProfiles(string[] userIds, Callback<YahooProfile[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// The ids are copied into a new list, so a null array throws ArgumentNullException
			// here before any call is made.
			new ProfilesLookup { Channel = channel, UserIds = new List<string>(userIds) }.CallAsync(successCallback, errorCallback);
		}

		private class ProfilesLookup : PlayerIOChannel.GetProfiles<YahooProfile[]>
		{
			public override YahooProfile[] Convert(PlayerIOChannel.GetProfilesOutput output)
			{
				// Each wire profile becomes one YahooProfileImpl, in the same order.
				return Conversions.ConvertToArray(output.Profiles, p => (YahooProfile)new YahooProfileImpl(p));
			}
		}
	}

	/// <summary>
	/// A portal profile read from the wire.
	/// </summary>
	internal class YahooProfileImpl : YahooProfile
	{
		private readonly string userId;

		public YahooProfileImpl(PlayerIOChannel.Profile profile)
		{
			// Only the user id is kept from the wire profile.
			userId = profile.UserId;
		}

		public override string UserId { get { return userId; } }
	}
}
