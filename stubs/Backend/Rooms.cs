// Stand-in for the game's backend server, rooms part: rooms in memory per room type. It hands out
// join keys and the address of a game server, but runs no game server.
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Msg = PlayerIOClient.Internal.PlayerIOChannel;

namespace Backend
{
	public partial class BackendServer
	{
		private class Room
		{
			public string Id, Type;
			public bool Visible, IsDev, Closed;
			public int OnlineUsers;
			public Dictionary<string, string> Data;
		}

		private readonly List<Room> rooms = new List<Room>();
		private int nextRoom;

		/// <summary>The port of the game server that create and join answers name, on 127.0.0.1.</summary>
		public int GameServerPort = 8184;

		private Room room(string id)
		{
			return rooms.Find(r => r.Id == id);
		}

		private List<Msg.ConnectionEndpoint> gameServer()
		{
			return new List<Msg.ConnectionEndpoint> { new Msg.ConnectionEndpoint { Address = "127.0.0.1", Port = GameServerPort } };
		}

		private Room register(string id, string type, bool visible, bool isDev, List<Msg.KeyValuePairEntry> data)
		{
			if (string.IsNullOrEmpty(id))
				id = "room" + (++nextRoom);
			if (room(id) != null)
				throw new BackendError(ErrorCode.GeneralError, "The room " + id + " already exists");
			var created = new Room { Id = id, Type = type, Visible = visible, IsDev = isDev, Data = Converter.Convert(data) };
			rooms.Add(created);
			return created;
		}

		private void AddRooms()
		{
			On<Msg.CreateRoomInput>(27, (me, args) =>
			{
				var created = register(args.RoomId, args.RoomType, args.Visible, args.IsDevRoom, args.RoomData);
				return new Msg.CreateRoomOutput { RoomId = created.Id, JoinKey = Guid.NewGuid().ToString("N"), Endpoints = gameServer() };
			});
			On<Msg.JoinRoomInput>(24, (me, args) =>
			{
				var found = room(args.RoomId);
				// Player.IO answers an unknown room with its UnknownRoom error code, not with
				// GeneralError as here.
				if (found == null || found.IsDev != args.IsDevRoom)
					throw new BackendError(ErrorCode.GeneralError, "Unknown room " + args.RoomId);
				return new Msg.JoinRoomOutput { JoinKey = Guid.NewGuid().ToString("N"), Endpoints = gameServer() };
			});
			On<Msg.ListRoomsInput>(30, (me, args) =>
			{
				var criteria = Converter.Convert(args.SearchCriteria);
				// Criteria may name any room data key here, while Player.IO only searches the
				// columns set up for the room type.
				var found = rooms.FindAll(r => r.Type == args.RoomType && r.Visible && !r.Closed && r.IsDev == args.OnlyDevRooms
					&& new List<KeyValuePair<string, string>>(criteria).TrueForAll(c => { string v; return r.Data.TryGetValue(c.Key, out v) && v == c.Value; }));
				int from = Math.Min(Math.Max(0, args.ResultOffset), found.Count);
				int count = args.ResultLimit > 0 ? Math.Min(args.ResultLimit, found.Count - from) : found.Count - from;
				var listed = found.GetRange(from, count).ConvertAll(r => new Msg.RoomInfo { Id = r.Id, RoomType = r.Type, OnlineUsers = r.OnlineUsers, RoomData = Converter.Convert(r.Data) });
				return new Msg.ListRoomsOutput { Rooms = listed };
			});
			On<Msg.UpdateRoomInput>(40, (me, args) =>
			{
				var found = room(args.ExtendedRoomId);
				if (found == null)
					throw new BackendError(ErrorCode.GeneralError, "Unknown room " + args.ExtendedRoomId);
				found.OnlineUsers = args.NewPlayerCount;
				found.Closed = args.Closed;
				return new Msg.UpdateRoomOutput();
			});
			On<Msg.ServerCreateRoomInput>(53, (me, args) =>
			{
				register(args.ExtendedRoomId, null, args.Visible != 0, false, args.RoomData);
				return new Msg.ServerCreateRoomOutput();
			});
		}
	}
}
