/*
 * Runs room calls against the shared backend from Live. The tests cover creating and joining
 * rooms, joins that fail, and listing rooms filtered by room data with a limit and offset. They
 * also switch to a development server. Each test uses a fresh user and room types that contain a
 * GUID, so rooms left by other tests on the same server cannot match.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using Xunit;

public class MultiplayerTests
{
	/// <summary>
	/// Builds room data with the two keys that the listing test filters on and reads back.
	/// </summary>
	static Dictionary<string, string> Data(string mode, string map) { return new Dictionary<string, string> { { "mode", mode }, { "map", map } }; }

	[Fact]
	public void CreateAndJoinRooms()
	{
		var rooms = Live.NewUser().Multiplayer;
		// A null id lets the server choose one; the test only requires that it is non-empty.
		string id = Live.Wait<string>((ok, error) => rooms.CreateRoom(null, "race", true, Data("duel", "alps"), ok, error));
		Assert.False(string.IsNullOrEmpty(id));
		var joined = Live.Wait<Connection>((ok, error) => Live.NewUser().Multiplayer.JoinRoom(id, null, ok, error));
		Assert.Equal(id, joined.RoomId);
		Assert.NotNull(joined.JoinKey);
		// The connection must point at the local backend's game server port.
		Assert.Equal("127.0.0.1", joined.Endpoint.Address);
		Assert.Equal(Live.Server.GameServerPort, joined.Endpoint.Port);

		string named = "room-" + Guid.NewGuid().ToString("N");
		// CreateJoinRoom creates the named room and joins it in one call, returning a connection
		// instead of an id.
		var both = Live.Wait<Connection>((ok, error) => rooms.CreateJoinRoom(named, "race", true, null, null, ok, error));
		Assert.Equal(named, both.RoomId);
		// A second create with an id already in use must fail.
		Live.Fails<string, PlayerIOError>((ok, failed) => rooms.CreateRoom(named, "race", true, null, ok, failed));
	}

	[Fact]
	public void JoiningAnUnknownRoomFails()
	{
		var rooms = Live.NewUser().Multiplayer;
		Live.Fails<Connection, PlayerIOError>((ok, failed) => rooms.JoinRoom("no-such-room", null, ok, failed));
	}

	[Fact]
	public void ListingFiltersByCriteriaWithLimitAndOffset()
	{
		var rooms = Live.NewUser().Multiplayer;
		string type = "list" + Guid.NewGuid().ToString("N");
		foreach (var map in new[] { "a", "b", "c" })
			Live.Wait<string>((ok, error) => rooms.CreateRoom(type + map, type, true, Data("duel", map), ok, error));
		Live.Wait<string>((ok, error) => rooms.CreateRoom(type + "team", type, true, Data("team", "a"), ok, error));
		// This room is not visible, so it must stay out of listings even though its mode matches.
		Live.Wait<string>((ok, error) => rooms.CreateRoom(type + "hidden", type, false, Data("duel", "d"), ok, error));

		// A limit and offset of 0 return every match. That gives the three duel rooms in creation
		// order, without the team room or the hidden one.
		var duels = Live.Wait<RoomInfo[]>((ok, error) => rooms.ListRooms(type, new Dictionary<string, string> { { "mode", "duel" } }, 0, 0, ok, error));
		Assert.Equal(new[] { type + "a", type + "b", type + "c" }, Array.ConvertAll(duels, r => r.Id));
		Assert.Equal("b", duels[1].RoomData["map"]);
		Assert.Equal(type, duels[1].RoomType);
		// Limit 1 with offset 1 skips the first match and yields only b.
		var page = Live.Wait<RoomInfo[]>((ok, error) => rooms.ListRooms(type, new Dictionary<string, string> { { "mode", "duel" } }, 1, 1, ok, error));
		Assert.Equal(new[] { type + "b" }, Array.ConvertAll(page, r => r.Id));
	}

	[Fact]
	public void TheDevelopmentServerHasItsOwnRooms()
	{
		var rooms = Live.NewUser().Multiplayer;
		string type = "dev" + Guid.NewGuid().ToString("N");
		Live.Wait<string>((ok, error) => rooms.CreateRoom(type + "live", type, true, null, ok, error));
		// From here on the same Multiplayer object works against a separate set of rooms on this
		// endpoint.
		rooms.DevelopmentServer = new ServerEndpoint("127.0.0.1", 9999);
		var dev = Live.Wait<Connection>((ok, error) => rooms.CreateJoinRoom(type + "dev", type, true, null, null, ok, error));
		Assert.Equal(9999, dev.Endpoint.Port);
		var listed = Live.Wait<RoomInfo[]>((ok, error) => rooms.ListRooms(type, null, 0, 0, ok, error));
		Assert.Equal(new[] { type + "dev" }, Array.ConvertAll(listed, r => r.Id));
		// The room created before the switch can no longer be joined.
		Live.Fails<Connection, PlayerIOError>((ok, failed) => rooms.JoinRoom(type + "live", null, ok, failed));
	}
}
