using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
	/// <summary>
	/// The entry point: each method signs in (or helps to) and hands a Client to its success callback.
	/// </summary>
	public static class PlayerIO
	{
		/// <summary>The address of the API, such as "http://127.0.0.1:8080/api".</summary>
		public static string ApiEndpoint;

		private const string ClientAPI = "csharp";

		private static PlayerIOChannel createChannel()
		{
			QueuedCallRunner.Ensure();
			return new PlayerIOChannel.HTTPEndpointClient(ApiEndpoint);
		}

		private static Callback<PlayerIOChannel.ConnectOutput> connected(PlayerIOChannel channel, string gameId, Callback<Client> successCallback)
		{
			return output => { if (successCallback != null) successCallback(new Client(channel, gameId, output)); };
		}

		/// <summary>Signs in with a username or e-mail address and a password.</summary>
		public static void SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
		{
			var channel = createChannel();
			channel.SimpleConnect(gameId, usernameOrEmail, password, PlayerInsightImpl.GetSegments(playerInsightSegments), ClientAPI, null, connected(channel, gameId, successCallback), errorCallback);
		}

		/// <summary>Registers a user and signs in as that user; what is wrong with the input comes as a PlayerIORegistrationError.</summary>
		public static void SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string, string> extraData, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIORegistrationError> errorCallback)
		{
			var channel = createChannel();
			channel.SimpleRegister(gameId, username, password, email, captchaKey, captchaValue, extraData, partnerId, PlayerInsightImpl.GetSegments(playerInsightSegments), ClientAPI, null, connected(channel, gameId, successCallback), errorCallback);
		}

		/// <summary>Asks for a mail to the user with a way to choose a new password.</summary>
		public static void SimpleRecoverPassword(string gameId, string usernameOrEmail, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			createChannel().SimpleRecoverPassword(gameId, usernameOrEmail, successCallback, errorCallback);
		}

		/// <summary>Gets a captcha to show before registering: its key and the address of its image.</summary>
		public static void SimpleGetCaptcha(string gameId, int width, int height, Callback<SimpleCaptcha> successCallback, Callback<PlayerIOError> errorCallback)
		{
			createChannel().SimpleGetCaptcha(gameId, width, height, output => { if (successCallback != null) successCallback(new SimpleCaptcha(output.CaptchaKey, output.CaptchaImageUrl)); }, errorCallback);
		}

		/// <summary>Signs in a Kongregate user.</summary>
		public static void KongregateConnect(string gameId, string userId, string gameAuthToken, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
		{
			var channel = createChannel();
			channel.KongregateConnect(gameId, userId, gameAuthToken, PlayerInsightImpl.GetSegments(playerInsightSegments), ClientAPI, null, connected(channel, gameId, successCallback), errorCallback);
		}

		/// <summary>Signs in a Facebook user with an OAuth access token.</summary>
		public static void FacebookOAuthConnect(string gameId, string accessToken, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
		{
			var channel = createChannel();
			channel.FacebookOAuthConnect(gameId, accessToken, partnerId, PlayerInsightImpl.GetSegments(playerInsightSegments), ClientAPI, null, connected(channel, gameId, successCallback), errorCallback);
		}

		/// <summary>Signs in a Steam user with a session ticket.</summary>
		public static void SteamConnect(string gameId, string steamAppId, string steamSessionTicket, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
		{
			var channel = createChannel();
			channel.SteamConnect(gameId, steamAppId, steamSessionTicket, PlayerInsightImpl.GetSegments(playerInsightSegments), ClientAPI, null, connected(channel, gameId, successCallback), errorCallback);
		}
	}

	/// <summary>
	/// A captcha: the key to register with, and the address of the image to show.
	/// </summary>
	public class SimpleCaptcha
	{
		public string CaptchaKey { get; private set; }
		public string CaptchaImageUrl { get; private set; }

		internal SimpleCaptcha(string captchaKey, string captchaImageUrl)
		{
			CaptchaKey = captchaKey;
			CaptchaImageUrl = captchaImageUrl;
		}
	}
}
