/*
 * Checks each smaller player service against the shared backend, often by reading back what the
 * backend recorded for the user. A test that changes a backend setting for one call restores it in
 * a finally block, because every test shares that backend.
 */
using System.Collections.Generic;
using PlayerIOClient;
using Xunit;

/// <summary>PlayerInsight, PartnerPay, ErrorLog and GameFS.</summary>
public class PlayerServicesTests
{
	[Fact]
	public void PlayerInsightSegmentsPlayersOnlineAndTracking()
	{
		// Segments are given as key:value at registration and read back by key.
		var client = Live.NewUser(segments: new[] { "country:no" });
		var insight = client.PlayerInsight;
		Assert.Equal("no", insight.GetSegment("country"));
		Assert.True(insight.PlayersOnline >= 1);
		// SetSegments adds the tier segment and keeps the country segment.
		Live.Wait((ok, error) => insight.SetSegments(new[] { "tier:gold" }, ok, error));
		Assert.Equal("gold", insight.GetSegment("tier"));
		Assert.Equal("no", insight.GetSegment("country"));
		// After a refresh, the new segment is still reported.
		Live.Wait((ok, error) => insight.Refresh(ok, error));
		Assert.Equal("gold", insight.GetSegment("tier"));
		Assert.Null(insight.GetSegment("unknown"));

		Live.Wait((ok, error) => insight.TrackInvitedBy("friend1", "email", ok, error));
		Live.Wait((ok, error) => insight.TrackEvent("jump", 3, ok, error));
		Live.Wait((ok, error) => insight.TrackExternalPayment("USD", 5, ok, error));
		// The backend records tracking calls for each user in call order, in the formats shown.
		Assert.Equal(new[] { "invitedby:friend1/email", "event:jump=3", "payment:USD 5" }, Live.Server.TrackedFor(client.ConnectUserId));
	}

	[Fact]
	public void PlayersOnlineThatMayNotBeReadThrows()
	{
		var insight = Live.NewUser().PlayerInsight;
		Live.Server.HidePlayersOnline = true;
		// Refresh runs while the count is hidden. The flag is reset even if the call fails.
		try { Live.Wait((ok, error) => insight.Refresh(ok, error)); }
		finally { Live.Server.HidePlayersOnline = false; }
		// After such a refresh, reading PlayersOnline throws AccessDenied instead of returning a
		// number.
		Assert.Equal(ErrorCode.AccessDenied, Assert.Throws<PlayerIOError>(() => insight.PlayersOnline).ErrorCode);
	}

	[Fact]
	public void PartnerPayTriggersAndTags()
	{
		var client = Live.NewUser();
		Live.Wait((ok, error) => client.PartnerPay.Trigger("level-up", 2, ok, error));
		Assert.Contains("partner:level-up*2", Live.Server.TrackedFor(client.ConnectUserId));
		Assert.Null(client.PartnerPay.CurrentPartner);
		Live.Wait((ok, error) => client.PartnerPay.SetTag("shop7", ok, error));
		Assert.Equal("shop7", client.PartnerPay.CurrentPartner);
		// An empty tag is refused by the server.
		Live.Fails<bool, PlayerIOError>((ok, failed) => client.PartnerPay.SetTag("", () => ok(true), failed));
		Assert.Equal("shop7", client.PartnerPay.CurrentPartner); // unchanged when the server refuses
	}

	[Fact]
	public void ErrorsAreWrittenToTheLog()
	{
		var client = Live.NewUser();
		string marker = System.Guid.NewGuid().ToString("N");
		// WriteError takes no callbacks, so the test polls the backend's log for the unique
		// marker.
		client.ErrorLog.WriteError(marker, "details", "stack", new Dictionary<string, string> { { "level", "3" } });
		var entry = Live.Wait<PlayerIOClient.Internal.PlayerIOChannel.ReportErrorInput>((ok, error) =>
			System.Threading.Tasks.Task.Run(() =>
			{
				// Up to 400 checks 25 ms apart, about 10 seconds in all, which stays inside the
				// 20-second limit of Wait.
				for (int i = 0; i < 400; i++)
				{
					lock (Live.Server.ErrorLogEntries)
					{
						var found = Live.Server.ErrorLogEntries.Find(e => e.Error == marker);
						if (found != null) { ok(found); return; }
					}
					System.Threading.Thread.Sleep(25);
				}
			}));
		Assert.Equal("details", entry.Details);
		Assert.Equal("stack", entry.Stacktrace);
		Assert.Equal("3", entry.ExtraData[0].Value);
	}

	[Fact]
	public void GameFSUsesTheRedirectMap()
	{
		// The map is taken when the client connects, so it only needs to be set around the
		// register call.
		Live.Server.RedirectMap = "cdnmap|http://cdn.example/|alltoredirectsecure|https://cdn.example/|/a.png|/a-2.png";
		Client client;
		try
		{
			client = Live.Wait<Client, PlayerIORegistrationError>((ok, error) => PlayerIO.SimpleRegister("fs-game", Live.NewName(), "pw", null, null, null, null, null, null, ok, error));
		}
		finally { Live.Server.RedirectMap = null; }
		// The mapped path is replaced by its new name and prefixed with the cdn base. The doubled
		// slash comes from joining the base and the path as they are.
		Assert.Equal("http://cdn.example//a-2.png", client.GameFS.GetUrl("/a.png"));
		// Asking for a secure url uses the https base.
		Assert.Equal("https://cdn.example//b.png", client.GameFS.GetUrl("/b.png", true));
		// A path without a leading slash is rejected.
		Assert.Throws<PlayerIOError>(() => client.GameFS.GetUrl("a.png"));
	}
}
