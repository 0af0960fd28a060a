using System.Collections.Generic;

namespace PlayerIOClient
{
	/// <summary>
	/// A joined multiplayer room: the room, the key that admits the player, and the game server to
	/// connect to.
	/// </summary>
	public class Connection
	{
		public string RoomId { get; private set; }
		public string JoinKey { get; private set; }
		/// <summary>The game server that hosts the room.</summary>
		public ServerEndpoint Endpoint { get; private set; }

		internal Connection(string roomId, string joinKey, ServerEndpoint endpoint)
		{
			RoomId = roomId;
			JoinKey = joinKey;
			Endpoint = endpoint;
		}
	}

	/// <summary>
	/// The address and port of a game server.
	/// </summary>
	public class ServerEndpoint
	{
		public string Address { get; set; }
		public int Port { get; set; }

		public ServerEndpoint(string address, int port)
		{
			Address = address;
			Port = port;
		}
	}

	/// <summary>
	/// A room as listed: its id and type, the users in it, and its room data.
	/// </summary>
	public class RoomInfo
	{
		public string Id { get; private set; }
		public string RoomType { get; private set; }
		public int OnlineUsers { get; private set; }
		public Dictionary<string, string> RoomData { get; private set; }

		internal RoomInfo(string id, string roomType, int onlineUsers, Dictionary<string, string> roomData)
		{
			Id = id;
			RoomType = roomType;
			OnlineUsers = onlineUsers;
			RoomData = roomData;
		}
	}
}
