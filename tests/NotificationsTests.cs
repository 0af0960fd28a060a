/*
 * Tests the notification endpoints of a signed-in user against the shared backend. Endpoints are
 * registered, listed, toggled and deleted. Registering an identical endpoint again is skipped on
 * the client, and reading endpoints before they are loaded throws. A sent notification shows up in
 * the backend's record.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using Xunit;

public class NotificationsTests
{
	static Dictionary<string, string> Config(string value) { return new Dictionary<string, string> { { "sound", value } }; }

	[Fact]
	public void EndpointsAreRegisteredToggledAndDeleted()
	{
		var notifications = Live.NewUser().Notifications;
		// Refresh loads the endpoint list; a fresh user has none.
		Live.Wait((ok, error) => notifications.Refresh(ok, error));
		Assert.Empty(notifications.MyEndpoints);
		Live.Wait((ok, error) => notifications.RegisterEndpoint("android", "device1", Config("on"), true, ok, error));
		Live.Wait((ok, error) => notifications.RegisterEndpoint("email", "a@example.com", null, true, ok, error));
		Assert.Equal(2, notifications.MyEndpoints.Length);
		// Endpoints come back in registration order, so index 0 is the android device.
		var device = notifications.MyEndpoints[0];
		Assert.Equal("device1", device.Identifier);
		Assert.Equal("on", device.Configuration["sound"]);

		Live.Wait((ok, error) => notifications.ToggleEndpoints(new[] { device }, false, ok, error));
		// The endpoint is looked up again by type, because each reply replaces the cached list
		// with new instances.
		Assert.False(Array.Find(notifications.MyEndpoints, e => e.Type == "android").Enabled);
		Live.Wait((ok, error) => notifications.DeleteEndpoints(new[] { notifications.MyEndpoints[1] }, ok, error));
		Assert.Single(notifications.MyEndpoints);
	}

	[Fact]
	public void AnEqualEndpointSendsNoRequest()
	{
		var notifications = Live.NewUser().Notifications;
		Live.Wait((ok, error) => notifications.RegisterEndpoint("ios", "phone", Config("on"), true, ok, error));
		var before = notifications.MyEndpoints;
		// Type, identifier, configuration and enabled flag all equal the stored endpoint, so the
		// list instance stays the same.
		Live.Wait((ok, error) => notifications.RegisterEndpoint("ios", "phone", Config("on"), true, ok, error));
		Assert.Same(before, notifications.MyEndpoints); // no reply replaced the list
		// A changed configuration value does send a request, and its reply replaces the list.
		Live.Wait((ok, error) => notifications.RegisterEndpoint("ios", "phone", Config("off"), true, ok, error));
		Assert.NotSame(before, notifications.MyEndpoints);
		Assert.Equal("off", notifications.MyEndpoints[0].Configuration["sound"]);
	}

	[Fact]
	public void MyEndpointsBeforeARefreshThrows()
	{
		var error = Assert.Throws<PlayerIOError>(() => Live.NewUser().Notifications.MyEndpoints);
		Assert.Equal(ErrorCode.NotificationsNotLoaded, error.ErrorCode);
	}

	[Fact]
	public void NotificationsAreSent()
	{
		var sender = Live.NewUser();
		string recipient = Live.NewUser().ConnectUserId;
		var notification = new Notification(recipient, "email");
		notification.Data["subject"] = "Your turn";
		Live.Wait((ok, error) => sender.Notifications.Send(new[] { notification }, ok, error));
		// The backend keeps every sent notification, so the test finds this one by recipient.
		var sent = Live.Server.SentNotifications.Find(n => n.Recipient == recipient);
		Assert.Equal("email", sent.EndpointType);
		Assert.Equal("Your turn", sent.Data[0].Value);
	}
}
