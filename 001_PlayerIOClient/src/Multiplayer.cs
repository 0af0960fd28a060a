using System.Collections.Generic;

namespace PlayerIOClient
{
	/// <summary>
	/// Makes it possible to create new game server rooms as well as listing and joining existing rooms
	/// </summary>
    public abstract class Multiplayer
    {
		/// <summary>
		/// The development server to use (null = Use normal cloud servers)
		/// </summary>
		[System.Obsolete("Please use DevelopmentServer property instead")]
		public ServerEndpoint DevServer
		{
			// Both accessors forward to DevelopmentServer, so the two properties always hold the
			// same value.
			get { return DevelopmentServer; }
			set { DevelopmentServer = value; }
		}

		/// <summary>
		/// The development server to use (null = Use normal cloud servers)
		/// </summary>
		public ServerEndpoint DevelopmentServer { get; set; }

		/// <summary>
		/// Use secure connections (SSL) when communicating with the server
		/// </summary>
		public bool UseSecureConnections { get; set; }

        /// <summary>
        /// Creates a new room at the game server
        /// The client will automatically join the created room
        /// </summary>
        /// <param name="roomId">The id of the room to be created (leave empty to have the game server generate one)</param>
        /// <param name="roomType">The type of the room to create</param>
        /// <param name="visible">If the room should be listed when calling listRooms</param>
        /// <param name="roomData">A set of strings that is sent to game servers when creating rooms</param>
		/// <param name="successCallback">Callback when the request completes. Will be called with room id as argument when complete</param>
        public void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Callback<string> successCallback)
        {
            // Passes a null error callback, so implementations must handle errorCallback being
            // null.
            CreateRoom(roomId, roomType, visible, roomData, successCallback, null);
        }

        /// <summary>
        /// Creates a new room at the game server
        /// The client will automatically join the created room
        /// </summary>
        /// <param name="roomId">The id of the room to be created (leave empty to have the game server generate one)</param>
        /// <param name="roomType">The type of the room to create</param>
        /// <param name="visible">If the room should be listed when calling listRooms</param>
        /// <param name="roomData">A set of strings that is sent to game servers when creating rooms</param>
        /// <param name="successCallback">Callback when the request completes. Will be called with room id as argument when complete</param>
        /// <param name="errorCallback">Callback when an error occurs. Will be called with PlayerIOError object as argument</param>
        public abstract void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Callback<string> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Joins an already existing room at the game server
		/// </summary>
		/// <param name="roomId">The id of the room to join</param>
		/// <param name="joinData">A set of strings that is sent to game servers when joining rooms</param>
		/// <param name="successCallback">A callback that will be called with room as argument when query successes</param>
		public void JoinRoom(string roomId, Dictionary<string, string> joinData, Callback<Connection> successCallback)
		{
			// Passes a null error callback; the implementation receives null for errorCallback.
			JoinRoom(roomId, joinData, successCallback, null);
		}

		/// <summary>
		/// Joins an already existing room at the game server
		/// </summary>
		/// <param name="roomId">The id of the room to join</param>
		/// <param name="joinData">A set of strings that is sent to game servers when joining rooms</param>
		/// <param name="successCallback">A callback that will be called with room as argument when query successes</param>
		/// <param name="errorCallback">A callback that will be called with error as argument when an error occurs</param>
		public abstract void JoinRoom(string roomId, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback);

        /// <summary>
        /// Lists rooms matching a specific search criteria.
        /// Rooms in a table will never be listed
        /// </summary>
        /// <param name="roomType">The type of room to list</param>
		/// <param name="searchCriteria">
		/// A set of strings that is sent to game servers when listing rooms.
		/// All room information added in the roomdata argument are available as searchcriteria, plus the built-in online users property.
		///	Example search criteria:
		///  - "onlineusers&gt;10" (Online users is more than 10)
		///  - "mapname=Crashsite" (Map is Crashsite)
		///  - "minimapname=backalley" (Map contains the word backalley)
		///  - "!private" (Room is not marked as private)
		///  </param>
        /// <param name="resultLimit">Maximum number of rooms to list. Must be between 0 and 100</param>
		/// <param name="resultOffset">Skips the x first rooms in the result set</param>
        /// <param name="successCallback">A callback that will called with rooms as argument when query succeeds</param>
		public void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, Callback<RoomInfo[]> successCallback)
		{
			// Arguments pass through unchanged with a null error callback; resultLimit and
			// resultOffset are not checked here.
			ListRooms(roomType, searchCriteria, resultLimit, resultOffset, successCallback, null);
		}

        /// <summary>
        /// Lists rooms matching a specific search criteria.
        /// Rooms in a table will never be listed
        /// </summary>
        /// <param name="roomType">The type of room to list</param>
		/// <param name="searchCriteria">
		/// A set of strings that is sent to game servers when listing rooms.
		/// All room information added in the roomdata argument are available as searchcriteria, plus the built-in online users property.
		///	Example search criteria:
		///  - "onlineusers&gt;10" (Online users is more than 10)
		///  - "mapname=Crashsite" (Map is Crashsite)
		///  - "minimapname=backalley" (Map contains the word backalley)
		///  - "!private" (Room is not marked as private)
		///  </param>
        /// <param name="resultLimit">Maximum number of rooms to list. Must be between 0 and 100</param>
		/// <param name="resultOffset">Skips the x first rooms in the result set</param>
        /// <param name="successCallback">A callback that will called with rooms as argument when query succeeds</param>
        /// <param name="errorCallback">A callback that will be called with error as argument when an error occurs</param>
        public abstract void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, Callback<RoomInfo[]> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Create a room and join it with the same client. This requires the same permissions as CreateRoom
		/// and JoinRoom together
		/// </summary>
		/// <param name="roomId">The id of the room to be created (leave empty to have the game server generate one)</param>
		/// <param name="roomType">The type of the room to create</param>
		/// <param name="visible">If the room should be listed when calling listRooms</param>
		/// <param name="roomData">A set of strings that is sent to game servers when creating rooms</param>
		/// <param name="joinData">A set of strings that is sent to game servers when joining rooms</param>
		/// <param name="successCallback">Callback when the request completes. Will be called with room id as argument when complete</param>
		public void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback)
		{
			// Forwards with a null error callback; the success callback receives a Connection, not
			// the room id.
			CreateJoinRoom(roomId, roomType, visible, roomData, joinData, successCallback, null);
		}

		/// <summary>
		/// Create a room and join it with the same client. This requires the same permissions as CreateRoom
		/// and JoinRoom together
		/// </summary>
		/// <param name="roomId">The id of the room to be created (leave empty to have the game server generate one)</param>
		/// <param name="roomType">The type of the room to create</param>
		/// <param name="visible">If the room should be listed when calling listRooms</param>
		/// <param name="roomData">A set of strings that is sent to game servers when creating rooms</param>
		/// <param name="joinData">A set of strings that is sent to game servers when joining rooms</param>
		/// <param name="successCallback">Callback when the request completes. Will be called with room id as argument when complete</param>
		/// <param name="errorCallback">Callback when an error occurs. Will be called with PlayerIOError object as argument</param>
		public abstract void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback);

    }
}
