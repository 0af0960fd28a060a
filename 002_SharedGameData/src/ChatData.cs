/*
 * Keeps a chat log as an in-memory list of messages and persists it in two ways: as fields of a
 * PlayerIO DatabaseObject (Save/Load), and as a compact binary stream (WriteToBytes/ReadFromBytes)
 * whose read order must match its write order. ReportedChatData adds a reporter name and a
 * timestamp on top of the same message list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PlayerIOClient;

namespace SharedGameData
{
[System.Serializable]
public class ChatData : BaseData
{
		public List<ChatMessage> messages = new List<ChatMessage>();
	
		/// <summary>
		/// Stamps the message with the current UTC time so that times from different machines
		/// compare directly.
		/// </summary>
		public ChatMessage AddMessage(string sender, string senderId, string message) {
			return AddMessage(sender,senderId,message,System.DateTime.UtcNow);
		}
		public ChatMessage AddMessage(string sender, string senderId, string message, System.DateTime time) {
			ChatMessage msg = new ChatMessage(sender,senderId,message,time);
			messages.Add(msg);
			return msg;
		}

		public override string ToString() {
			string toRet = "Chat log has "+messages.Count+" messages:";
			for(int i = 0; i < messages.Count; i++)
				toRet += "\n"+messages[i].ToString();
			return toRet;
		}



		/// <summary>
		/// Writes the message count and the message array side by side; Load needs both keys before
		/// it reads any messages.
		/// </summary>
		public override void Save(PlayerIOClient.DatabaseObject dbObj) {
                DatabaseArray messageslist = new DatabaseArray();;

				dbObj.Set("messageCount", messages.Count);
				for(int i = 0; i < messages.Count; i++) {
					DatabaseObject cur = new DatabaseObject();
					cur.Set("time", messages[i].time);
					cur.Set("sender",messages[i].sender);
					cur.Set("message",messages[i].message);
					messageslist.Add(cur);
				}
				dbObj.Set("messages",messageslist);
		}
		public override void Load(PlayerIOClient.DatabaseObject dbObj) {
			// Clears the list first, so a record that lacks either key loads as an empty log
			// rather than keeping earlier messages.
			messages.Clear();
			if(dbObj.Contains("messageCount") && dbObj.Contains("messages")) {
				int numMessages = dbObj.GetInt("messageCount");
				DatabaseArray messagelist = dbObj.GetArray("messages");
				for(int i = 0; i < numMessages; i++) {
					DatabaseObject cur = messagelist.GetObject(i);
					// A stored message missing any of the three fields is skipped, so the loaded
					// list can be shorter than messageCount.
					if(cur.Contains("time") && cur.Contains("sender") && cur.Contains("message")) {
						ChatMessage nMessage = new ChatMessage();
						nMessage.time = cur.GetDateTime("time");
						nMessage.sender = cur.GetString("sender");
						nMessage.message = cur.GetString("message");
						messages.Add(nMessage);
					}
				}
			}
		}
		
		/// <summary>
		/// Binary layout is an Int32 count, then for each message its time as an Int64 from
		/// ToBinary, then sender and message as length-prefixed strings.
		/// </summary>
		protected override void WriteToBytes(System.IO.BinaryWriter bw)
		{
			// Convert our structure to a Byte Array.
			bw.Write(messages.Count);
			for(int i = 0; i < messages.Count; i++) {
				bw.Write(messages[i].time.ToBinary());
				bw.Write(messages[i].sender);
				bw.Write(messages[i].message);
			}
		}
		protected override void ReadFromBytes(System.IO.BinaryReader br)
		{
			int numMessages = br.ReadInt32();
			messages.Clear();
			for(int i = 0; i < numMessages; i++) {
				ChatMessage nMessage = new ChatMessage();
				// FromBinary reverses ToBinary, so the DateTimeKind written with the time is
				// restored with it.
				nMessage.time = DateTime.FromBinary(br.ReadInt64());
				nMessage.sender = br.ReadString();
				nMessage.message = br.ReadString();
                messages.Add(nMessage);
			}
		}
	}
	
	/// <summary>
	/// The log as a report: adds who reported it and when, defaulting the time to the moment the
	/// object is created.
	/// </summary>
	[System.Serializable]
	public class ReportedChatData : ChatData
	{
		public string reporterName;
		public System.DateTime time;
	
			public ReportedChatData() {
				time = System.DateTime.UtcNow;
			}
	
            public override void Load(PlayerIOClient.DatabaseObject dbObj) {
                // A missing key leaves the field's current value in place (the constructor's
                // UtcNow for time); the top-level time key does not clash with the per-message
                // time keys, which sit inside the messages array.
                if (dbObj.Contains("reporterName")) reporterName = dbObj.GetString("reporterName");
                if (dbObj.Contains("time")) time = dbObj.GetDateTime("time");
                base.Load(dbObj);
            }
            public override void Save(PlayerIOClient.DatabaseObject dbObj) {
				dbObj.Set("reporterName",reporterName);
				dbObj.Set("time",time);
				base.Save(dbObj);
			}
	
	}
}
