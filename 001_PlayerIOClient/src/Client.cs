/*
 * Builds the signed-in session from a connect reply. It puts the returned token on the channel and
 * then creates each service over that same channel, so every service calls with the session's
 * token.
 */
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
	/// <summary>
	/// A signed-in session, and the services it gives access to.
	/// </summary>
	public class Client
	{
		/// <summary>
		/// Shared by every service built below. Token reads the channel's token each time, so a
		/// later change on the channel shows through.
		/// </summary>
		internal readonly PlayerIOChannel Channel;

		/// <summary>The id of the signed-in user.</summary>
		public string ConnectUserId { get; private set; }
		/// <summary>The session token sent with every call.</summary>
		public string Token { get { return Channel.PlayerToken; } }
		public BigDB BigDB { get; private set; }
		public ErrorLog ErrorLog { get; private set; }
		public GameFS GameFS { get; private set; }
		public Multiplayer Multiplayer { get; private set; }
		public Notifications Notifications { get; private set; }
		public PartnerPay PartnerPay { get; private set; }
		public PayVault PayVault { get; private set; }
		public PlayerInsight PlayerInsight { get; private set; }
		public Yahoo Yahoo { get; private set; }

		/// <summary>
		/// Order matters here. The token is set before any service is built, and the redirect map
		/// is installed for the game id before GameFS is constructed. A reply without a token
		/// leaves the channel's current token, and a missing PlayerInsight state becomes an empty
		/// one.
		/// </summary>
		internal Client(PlayerIOChannel channel, string gameId, PlayerIOChannel.ConnectOutput connected)
		{
			Channel = channel;
			if (connected.Token != null)
				channel.PlayerToken = connected.Token;
			ConnectUserId = connected.UserId;
			BigDB = new BigDBImpl(channel);
			if (connected.GameFSRedirectMap != null)
				Internal.GameFS.SetMap(gameId, connected.GameFSRedirectMap);
			GameFS = new Internal.GameFS(channel, gameId);
			ErrorLog = new ErrorLogImpl(channel);
			Multiplayer = new MultiplayerImpl(channel);
			Notifications = new NotificationsImpl(channel);
			PayVault = new PayVaultImpl(channel);
			PartnerPay = new PartnerPayImpl(channel, connected.PartnerId);
			Yahoo = new YahooImpl(channel);
			PlayerInsight = new PlayerInsightImpl(channel, connected.PlayerInsightState ?? new PlayerIOChannel.PlayerInsightCoreState());
		}
	}
}
