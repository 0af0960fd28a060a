/*
 * Signs in to the live server through the PlayerIO entry points. It checks that each call returns
 * a Client with its services, or an error of the expected type through the error callback. The
 * endpoint client called directly throws a PlayerIOError instead.
 */
using System.Collections.Generic;
using PlayerIOClient;
using Xunit;

public class ConnectTests
{
	[Fact]
	public void ConnectGivesAClientWithItsServices()
	{
		string name = Live.NewName();
		var registered = Live.NewUser(name, new[] { "level:high" }, "partnerA");
		var client = Live.Wait<Client>((ok, error) => PlayerIO.SimpleConnect(Live.GameId, name + "@example.com", "secret", null, ok, error));
		Assert.Equal(registered.ConnectUserId, client.ConnectUserId);
		Assert.NotNull(client.Token);
		Assert.NotEqual(registered.Token, client.Token);
		Assert.Equal("partnerA", client.PartnerPay.CurrentPartner);
		// The "level:high" segment reads back as "high" under "level".
		Assert.Equal("high", client.PlayerInsight.GetSegment("level"));
		Assert.NotNull(client.GameFS);
	}

	[Fact]
	public void AWrongPasswordReachesTheErrorCallback()
	{
		string name = Live.NewName();
		Live.NewUser(name);
		var error = Live.Fails<Client, PlayerIOError>((ok, failed) => PlayerIO.SimpleConnect(Live.GameId, name, "wrong", null, ok, failed));
		// A wrong password arrives as a PlayerIOError with GeneralError.
		Assert.Equal(ErrorCode.GeneralError, error.ErrorCode);
	}

	[Fact]
	public void ARegistrationErrorComesAsPlayerIORegistrationError()
	{
		string name = Live.NewName();
		Live.NewUser(name);
		// A taken user name fails with a message containing "taken"; a new name with the taken
		// address fails too.
		var error = Live.Fails<Client, PlayerIORegistrationError>((ok, failed) => PlayerIO.SimpleRegister(Live.GameId, name, "pw", null, null, null, null, null, null, ok, failed));
		Assert.Contains("taken", error.Message);
		Live.Fails<Client, PlayerIORegistrationError>((ok, failed) => PlayerIO.SimpleRegister(Live.GameId, Live.NewName(), "pw", name + "@example.com", null, null, null, null, null, ok, failed));
	}

	[Fact]
	public void OtherWaysToSignIn()
	{
		string name = Live.NewName();
		Live.NewUser(name);
		// The captcha key appears in its image address, and a wrong answer to it stops
		// registration.
		var captcha = Live.Wait<SimpleCaptcha>((ok, error) => PlayerIO.SimpleGetCaptcha(Live.GameId, 100, 40, ok, error));
		Assert.Contains(captcha.CaptchaKey, captcha.CaptchaImageUrl);
		Live.Fails<Client, PlayerIORegistrationError>((ok, failed) => PlayerIO.SimpleRegister(Live.GameId, Live.NewName(), "pw", null, captcha.CaptchaKey, "wrong", null, null, null, ok, failed));
		Live.Wait((ok, error) => PlayerIO.SimpleRecoverPassword(Live.GameId, name, ok, error));
		// Password recovery succeeds for a known user and fails for an unknown one.
		Live.Fails<bool, PlayerIOError>((ok, failed) => PlayerIO.SimpleRecoverPassword(Live.GameId, "no-such-user", () => ok(true), failed));

		var kong = Live.Wait<Client>((ok, error) => PlayerIO.KongregateConnect(Live.GameId, "k1", "auth", null, ok, error));
		var kongAgain = Live.Wait<Client>((ok, error) => PlayerIO.KongregateConnect(Live.GameId, "k1", "auth", null, ok, error));
		// The same Kongregate id signs in to the same user each time; the three providers give
		// three different users.
		Assert.Equal(kong.ConnectUserId, kongAgain.ConnectUserId);
		var facebook = Live.Wait<Client>((ok, error) => PlayerIO.FacebookOAuthConnect(Live.GameId, "fbtoken", null, null, ok, error));
		var steam = Live.Wait<Client>((ok, error) => PlayerIO.SteamConnect(Live.GameId, "app", "ticket", null, ok, error));
		Assert.Equal(3, new HashSet<string> { kong.ConnectUserId, facebook.ConnectUserId, steam.ConnectUserId }.Count);
	}

	[Fact]
	public void ASynchronousCallThrows()
	{
		var channel = new PlayerIOClient.Internal.PlayerIOChannel.HTTPEndpointClient(Live.Server.Url);
		// Called directly, with no callbacks, the endpoint client throws the failure at the call.
		var error = Assert.Throws<PlayerIOError>(() => channel.SimpleConnect(Live.GameId, "a", "b", null, "csharp", null));
		Assert.Equal(ErrorCode.GeneralError, error.ErrorCode);
	}
}
