/*
 * Each room operation builds a channel caller and sends it asynchronously, setting the development
 * flag from whether DevelopmentServer is set. Create-and-join and join results pass through
 * connection(), which picks the server to connect to. Create and join callers return their output
 * unchanged, while the list caller turns the room list into RoomInfo values. Success callbacks may
 * be null, and error callbacks go straight to the channel call.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Multiplayer rooms over the room calls of the channel. With a DevelopmentServer set, rooms
	/// are development rooms and connections go to that server.
	/// </summary>
	class MultiplayerImpl : Multiplayer
	{
		private readonly PlayerIOChannel channel;

		public MultiplayerImpl(PlayerIOChannel channel)
		{
			this.channel = channel;
		}

		/// <summary>
		/// Read on every call, so setting DevelopmentServer affects only calls made after it.
		/// </summary>
		private bool dev { get { return DevelopmentServer != null; } }

		/// <summary>
		/// A set DevelopmentServer wins over the endpoints the server returned. Otherwise the first
		/// returned endpoint is used. With no development server and a null or empty list, the
		/// Connection gets a null endpoint.
		/// </summary>
		private Connection connection(string roomId, string joinKey, List<PlayerIOChannel.ConnectionEndpoint> endpoints)
		{
			ServerEndpoint endpoint = DevelopmentServer;
			if (endpoint == null && endpoints != null && endpoints.Count > 0)
				endpoint = new ServerEndpoint(endpoints[0].Address, endpoints[0].Port);
			return new Connection(roomId, joinKey, endpoint);
		}

		public override void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Callback<string> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// The success callback gets only the room id, with no connection.
			new CreateCaller { Channel = channel, RoomId = roomId, RoomType = roomType, Visible = visible, RoomData = roomData, IsDevRoom = dev }
				.CallAsync(output => { if (successCallback != null) successCallback(output.RoomId); }, errorCallback);
		}

		public override void JoinRoom(string roomId, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// The connection is made with the room id the caller passed in.
			new JoinCaller { Channel = channel, RoomId = roomId, JoinData = joinData, IsDevRoom = dev }
				.CallAsync(output => { if (successCallback != null) successCallback(connection(roomId, output.JoinKey, output.Endpoints)); }, errorCallback);
		}

		public override void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Unlike JoinRoom, the connection uses the room id in the server's answer rather than
			// the roomId argument.
			new CreateCaller { Channel = channel, RoomId = roomId, RoomType = roomType, Visible = visible, RoomData = roomData, JoinData = joinData, IsDevRoom = dev }
				.CallAsync(output => { if (successCallback != null) successCallback(connection(output.RoomId, output.JoinKey, output.Endpoints)); }, errorCallback);
		}

		public override void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, Callback<RoomInfo[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// The success callback is passed through unchanged because ListCaller.Convert already
			// produces the RoomInfo array it expects.
			new ListCaller { Channel = channel, RoomType = roomType, SearchCriteria = searchCriteria, ResultLimit = resultLimit, ResultOffset = resultOffset, OnlyDevRooms = dev }
				.CallAsync(successCallback, errorCallback);
		}

		private class CreateCaller : PlayerIOChannel.CreateRoomCaller<PlayerIOChannel.CreateRoomOutput>
		{
			/// <summary>
			/// Identity conversion, so the callbacks above can read RoomId, JoinKey and Endpoints
			/// from the raw output.
			/// </summary>
			public override PlayerIOChannel.CreateRoomOutput Convert(PlayerIOChannel.CreateRoomOutput output) { return output; }
		}

		private class JoinCaller : PlayerIOChannel.JoinRoomCaller<PlayerIOChannel.JoinRoomOutput>
		{
			public override PlayerIOChannel.JoinRoomOutput Convert(PlayerIOChannel.JoinRoomOutput output) { return output; }
		}

		private class ListCaller : PlayerIOChannel.ListRoomsCaller<RoomInfo[]>
		{
			public override RoomInfo[] Convert(PlayerIOChannel.ListRoomsOutput output)
			{
				// Each listed room becomes a RoomInfo holding its id, type, online user count and
				// converted room data.
				return Conversions.ConvertToArray(output.Rooms, r => new RoomInfo(r.Id, r.RoomType, r.OnlineUsers, Converter.Convert(r.RoomData)));
			}
		}
	}
}
