/*
 * Tests portal and channel calls against the shared backend. Friendships, blocks and achievements
 * are set up directly on the backend and then read back through the client. Channel calls go
 * through a channel built from the user's session token.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Xunit;

/// <summary>Portal profiles, relations and payments; achievements, game requests and management calls on the channel.</summary>
public class PortalAndChannelCallsTests
{
	/// <summary>A channel of the client's own session, as a caller of the public channel calls makes it.</summary>
	static PlayerIOChannel ChannelOf(Client client)
	{
		// The channel targets the endpoint that Live configured and carries the user's token, so
		// its calls run as that user.
		return new PlayerIOChannel.HTTPEndpointClient(PlayerIO.ApiEndpoint) { PlayerToken = client.Token };
	}

	[Fact]
	public void YahooProfilesAndRelations()
	{
		var me = Live.NewUser();
		var friend = Live.NewUser();
		var blocked = Live.NewUser();
		// Friendship and blocking are set on the backend directly, so the Refresh below has
		// something to load.
		Live.Server.AddFriend(me.ConnectUserId, friend.ConnectUserId);
		Live.Server.Block(me.ConnectUserId, blocked.ConnectUserId);
		Live.Wait((ok, error) => me.Yahoo.Refresh(ok, error));

		Assert.Equal(me.ConnectUserId, me.Yahoo.Profiles.MyProfile.UserId);
		Assert.Equal(new[] { friend.ConnectUserId }, Array.ConvertAll(me.Yahoo.Relations.Friends, f => f.UserId));
		Assert.True(me.Yahoo.Relations.IsFriend(friend.ConnectUserId));
		Assert.True(me.Yahoo.Relations.IsBlocked(blocked.ConnectUserId));
		Assert.False(me.Yahoo.Relations.IsBlocked(friend.ConnectUserId));
		// Ids that have no profile are left out of the result rather than failing the call.
		var found = Live.Wait<YahooProfile[]>((ok, error) => me.Yahoo.Profiles.GetProfiles(new[] { friend.ConnectUserId, "nobody" }, ok, error));
		Assert.Equal(new[] { friend.ConnectUserId }, Array.ConvertAll(found, p => p.UserId));
	}

	[Fact]
	public void FriendsBeforeARefreshThrow()
	{
		var yahoo = Live.NewUser().Yahoo;
		// Each relation read made before a refresh throws YahooNotLoaded.
		Assert.Equal(ErrorCode.YahooNotLoaded, Assert.Throws<PlayerIOError>(() => yahoo.Relations.Friends).ErrorCode);
		Assert.Equal(ErrorCode.YahooNotLoaded, Assert.Throws<PlayerIOError>(() => yahoo.Relations.IsBlocked("x")).ErrorCode);
	}

	[Fact]
	public void PortalDialogsCloseAndABuyDialogIsUnpaid()
	{
		var client = Live.NewUser();
		Live.Wait((ok, error) => client.Yahoo.Refresh(ok, error));
		// These dialogs only have a close callback, which the test turns into a result.
		Live.Wait<bool>((ok, error) => client.Yahoo.Relations.ShowRequestFriendshipDialog("someone", () => ok(true)));
		Live.Wait<bool>((ok, error) => client.Yahoo.Relations.ShowBlockedUsersManager(() => ok(true)));
		// Nothing pays for the coins, so the dialog reports an error whose message says they were
		// not paid.
		var unpaid = Live.Fails<Dictionary<string, string>, PlayerIOError>((ok, failed) =>
			client.Yahoo.Payments.ShowBuyCoinsDialog(100, null, ok, failed));
		Assert.Contains("not paid", unpaid.Message);
	}

	[Fact]
	public void AchievementProgressIsReadBack()
	{
		var client = Live.NewUser();
		string id = "ach" + Guid.NewGuid().ToString("N");
		// The achievement must exist on the backend before progress can be added to it.
		Live.Server.DefineAchievement(id, "Collector", 10);
		var channel = ChannelOf(client);
		// The progress of 4 added here must come back both from a refresh and from a load for the
		// user's id.
		Live.Wait<PlayerIOChannel.AchievementAddProgressOutput>((ok, error) => channel.AchievementsProgressAdd(id, 4, ok, error));
		var refreshed = Live.Wait<PlayerIOChannel.AchievementRefreshOutput>((ok, error) => channel.AchievementsRefresh(null, ok, error));
		Assert.Equal(4u, refreshed.Achievements.Find(a => a.Identifier == id).Progress);
		var loaded = Live.Wait<List<PlayerIOChannel.AchievementsOfUser>>((ok, error) => channel.AchievementsLoad(new List<string> { client.ConnectUserId }, ok, error));
		Assert.Equal(4u, loaded[0].Achievements.Find(a => a.Identifier == id).Progress);
	}

	[Fact]
	public void GameRequestsAreSentReadAndDeleted()
	{
		var sender = ChannelOf(Live.NewUser());
		var recipient = Live.NewUser();
		// One user sends the request to another user's id; it is then read through the recipient's
		// own channel.
		Live.Wait((ok, error) => sender.GameRequestsSend("invite", new Dictionary<string, string> { { "room", "r1" } }, new List<string> { recipient.ConnectUserId }, ok, error));
		var theirs = ChannelOf(recipient);
		var requests = Live.Wait<PlayerIOChannel.GameRequestsRefreshOutput>((ok, error) => theirs.GameRequestsRefresh(null, ok, error)).Requests;
		Assert.Equal("invite", requests[0].Type);
		// Request data arrives as key-value pairs, and Converter turns them into a dictionary.
		Assert.Equal("r1", Converter.Convert(requests[0].Data)["room"]);
		var left = Live.Wait<PlayerIOChannel.GameRequestsDeleteOutput>((ok, error) => theirs.GameRequestsDelete(new List<string> { requests[0].Id }, ok, error));
		Assert.True(left.Requests == null || left.Requests.Count == 0); // an empty list is not on the wire
	}

	[Fact]
	public void ManagementCalls()
	{
		var channel = ChannelOf(Live.NewUser());
		// These calls only need to succeed; their arguments are not checked.
		Live.Wait<PlayerIOChannel.JoinClusterOutput>((ok, error) => channel.JoinCluster("key", true, new List<int> { 8184 }, "m", "1", "id", "linux", "x64", 2, 2, 64, 3000, 24000, 3200, ok, error));
		Live.Wait<PlayerIOChannel.ServerHeartbeatOutput>((ok, error) => channel.ServerHeartbeat("s1", 1, 1, 5, 5, 100, 200, 100, new List<PlayerIOChannel.RunningRoom>(), new List<PlayerIOChannel.Metric>(), 1, 0, 0, 0, 0, 1, 0, ok, error));
		Live.Wait<List<string>>((ok, error) => channel.GetGameAssemblyUrl("key", "code7", "id", ok, error));
	}

	[Fact]
	public void PlayCodesAreKeptOnAndroid()
	{
		// The platform is set to Android for the storage calls and put back in finally, so other
		// tests see the Linux player.
		UnityEngine.Application.platform = UnityEngine.RuntimePlatform.Android;
		try
		{
			// No codes are stored before the first set.
			Assert.Empty(AndroidPlayCodeStorage.GetPlayCodes());
			AndroidPlayCodeStorage.SetPlayCodes(new List<string> { "a", "b" });
			Assert.Equal(new List<string> { "a", "b" }, AndroidPlayCodeStorage.GetPlayCodes());
		}
		finally { UnityEngine.Application.platform = UnityEngine.RuntimePlatform.LinuxPlayer; }
	}
}
