using System;
using PlayerIOClient;

namespace SharedGameData
{
	/// <summary>
	/// This is a chat message. This is stored in the private messages database.
	/// </summary>
	[Serializable]
	public class ChatMessage
	{
		public string sender;
		public string senderId;
		public string message;
		public DateTime time = DateTime.UtcNow;

		public ChatMessage()
		{
		}

		public ChatMessage(string _sender, string _senderId, string _message, DateTime _time)
		{
			sender = _sender;
			senderId = _senderId;
			message = _message;
			time = _time;
		}

		public override string ToString()
		{
			return "[" + time.ToLocalTime() + "] " + sender + ": " + message; 
		}
	}


	[Serializable]
	public class PrivateChatData : ChatData
	{
		/// <summary>
		/// Get the key used to validate the PrivateChat row if the player is one of the parties.
		/// </summary>
		/// <returns>The chat key.</returns>
		/// <param name="player1Id">Player1 identifier.</param>
		/// <param name="player2Id">Player2 identifier.</param>
		public static string GetChatKey(string player1Id, string player2Id)
		{
			// Ordering the two ids makes the key the same whichever player starts the chat:
			// "b","a" and "a","b" both give "a_b".
			if (string.Compare(player1Id, player2Id) > 0)
				return player2Id + "_" + player1Id; //First player is this, second is other.
			else
				return player1Id + "_" + player2Id; //First player is other, second is this.
		}

		/// <summary>
		/// Format all current messages into a text readable format like a log file.
		/// </summary>
		/// <returns>The string.</returns>
		public override string ToString ()
		{
			string str = "Chat log has " + messages.Count + " messages:";
			for(int i = 0; i < messages.Count; ++i)
				str += "\n" + messages[i].ToString();
			return str;
		}

		#region Saving and loading to PlayerIO DatabaseObjects

		/// <summary>
		/// Save data to DatabaseObject
		/// </summary>
		/// <param name="dbObj">DatabaseObject</param>
		public override void Save(DatabaseObject dbObj)
		{
			DatabaseArray arr = new DatabaseArray();
			//Save the changed stuff.
			dbObj.Set("messageCount", messages.Count);
			for(int i = 0; i < messages.Count; ++i)
			{
				DatabaseObject singleMessage = new DatabaseObject();
				singleMessage.Set("time", messages[i].time);
				singleMessage.Set("sender", messages[i].sender);
				singleMessage.Set("senderId", messages[i].senderId);
				singleMessage.Set("message", messages[i].message);
				arr.Add(singleMessage);
			}
			dbObj.Set("messages", arr);
		}

		/// <summary>
		/// Load data from DatabaseObject
		/// </summary>
		/// <param name="dbObj">DatabaseObject</param>
		public override void Load(DatabaseObject dbObj)
		{
			// Load always starts from an empty list, so a record missing either key loads no
			// messages.
			messages.Clear();

			if (dbObj.Contains("messageCount") && dbObj.Contains("messages"))
			{
				int nrOfMessages = dbObj.GetInt("messageCount");
				DatabaseArray arr = dbObj.GetArray("messages");
				for(int i = 0; i < nrOfMessages; ++i)
				{
					DatabaseObject messageEntry = arr.GetObject(i);
					// Entries missing any of the four fields are dropped rather than half filled.
					if (messageEntry.Contains("time") && messageEntry.Contains("sender") && messageEntry.Contains("senderId") && messageEntry.Contains("message"))
					{
						ChatMessage message = new ChatMessage();
						message.time = messageEntry.GetDateTime("time");
						message.sender = messageEntry.GetString("sender");
						message.senderId = messageEntry.GetString("senderId");
						message.message = messageEntry.GetString("message");

						messages.Add(message);
					}
				}
			}
		}

		#endregion

		#region Serialization to Bytes

		/// <summary>
		/// Write to byte array.
		/// </summary>
		/// <param name="bw">Bw.</param>
		protected override void WriteToBytes(System.IO.BinaryWriter bw)
		{
			bw.Write(this.messages.Count);
			for(int i = 0; i < this.messages.Count; ++i)
			{
				// Time goes through ToBinary so that its DateTimeKind survives the round trip.
				bw.Write(this.messages[i].time.ToBinary());
				// BinaryWriter.Write(string) throws on null, so sender, senderId and message must
				// be set before writing.
				bw.Write(this.messages[i].sender);
				bw.Write(this.messages[i].senderId);
				bw.Write(this.messages[i].message);
			}
		}

		/// <summary>
		/// Read data from byte array.
		/// </summary>
		/// <param name="br">Br.</param>
		protected override void ReadFromBytes(System.IO.BinaryReader br)
		{
			int messageCount = br.ReadInt32();
			this.messages.Clear();
			for(int i = 0; i < messageCount; ++i)
			{
				ChatMessage message = new ChatMessage();
				message.time = DateTime.FromBinary(br.ReadInt64());
				message.sender = br.ReadString();
				message.senderId = br.ReadString();
				message.message = br.ReadString();

				this.messages.Add(message);
			}
		}
		#endregion
	}
}
