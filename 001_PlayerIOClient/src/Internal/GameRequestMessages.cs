/*
 * Wire messages and caller wrappers for several numbered service calls: deleting notification
 * endpoints (225), sending game requests (241), refreshing waiting game requests by play code
 * (244), deleting game requests (247), and the achievement refresh messages. The message classes
 * write non-default fields as tagged fields (field number plus wire type). They read fields back
 * by looping over headers, skipping unknown numbers and throwing on a known number with the wrong
 * wire type. They compute their encoded size with a cache keyed by an object token. Caller classes
 * build a fresh Args object from their public fields and pass it with the call id to Channel.Call.
 * They either return the converted reply synchronously or route it through a private success
 * handler to the user's callback.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class PlayerIOChannel
	{
		public partial class NotificationsDeleteEndpointsOutput : ISerializable
		{
			/// <summary>
			/// Reads fields until ReadHeader returns false. Field 1 overwrites Version, so if it
			/// appears twice the last value wins. Each field 2 entry is parsed into a new
			/// NotificationsEndpoint and appended. Unknown field numbers are skipped, so a reply
			/// carrying extra fields still parses. A known number with an unexpected wire type
			/// throws InvalidWireTypeException and stops parsing.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == WireType.LengthDelimited)
								Version = reader.ReadString();
							else
								throw new InvalidWireTypeException(1, "Version");
							break;
						case 2:
							if (wireType == WireType.LengthDelimited)
							{
								// The list is created only when the first endpoint arrives, so on
								// a fresh instance a reply with no endpoints leaves Endpoints null
								// rather than empty; readers of the result must allow for null.
								if (Endpoints == null)
									Endpoints = new List<PlayerIOChannel.NotificationsEndpoint>();

								Endpoints.Add(reader.ReadMessage<NotificationsEndpoint>(new NotificationsEndpoint()));
							}
							else
								throw new InvalidWireTypeException(2, "Endpoints");
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				// The token is compared by reference. Within one pass the same token is reused, so
				// sizing a message and then writing it computes the size only once. Fields must
				// not change between two calls that share a token, or the stored size no longer
				// matches the bytes written. A null token matches the never-set cache field and
				// returns the stored size (0 before any sizing) without computing.
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int size = 0;
				// Only null is skipped, so an empty but non-null string is still counted as a tag
				// plus its encoded string size.
				if (Version != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Version);

				if (Endpoints != null && Endpoints.Count > 0)
				{
					// Each non-null element costs its own field 2 tag plus its message size, and
					// null elements add nothing. The token is handed down so nested messages cache
					// their sizes under the same pass.
					foreach (var obj_var in Endpoints)
						if (obj_var != null)
							size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetMessageSize(obj_var, sizeCacheId);
				}

				// Stores the result under this token so that a later call in the same pass, such
				// as the one made while writing, reuses it.
				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Generic wrapper for call 225. It sends LastVersion and the endpoint ids, and turns the
		/// raw reply into T through the subclass's Convert.
		/// </summary>
		public abstract class NotificationsDeleteEndpointsCaller<T>
		{
			public PlayerIOChannel Channel;
			/// <summary>
			/// Set by the first CallAsync and not cleared anywhere in this class, so an instance
			/// can start at most one asynchronous call; Call neither checks nor sets it.
			/// </summary>
			private bool inUse;
			private Callback<T> onSuccess;
			public System.String LastVersion;
			public System.Collections.Generic.List<NotificationsEndpointId> Endpoints;

			/// <summary>
			/// Synchronous path: the reply returned by Channel.Call goes straight into Convert.
			/// Args are rebuilt from the current field values on every call, and the Endpoints list
			/// is passed by reference, not copied.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<NotificationsDeleteEndpointsArgs, NotificationsDeleteEndpointsOutput, PlayerIOError>(225, new NotificationsDeleteEndpointsArgs { LastVersion = LastVersion, Endpoints = Endpoints }));
			}

			/// <summary>
			/// The success callback is stored before the call starts because the private success
			/// handler reads it when the reply arrives; onError goes directly to the channel. A
			/// second call on the same instance throws instead of replacing the stored callback.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse == false)
				{
					inUse = true;
					this.onSuccess = onSuccess;

					Channel.Call<NotificationsDeleteEndpointsArgs, NotificationsDeleteEndpointsOutput, PlayerIOError>(225, new NotificationsDeleteEndpointsArgs { LastVersion = LastVersion, Endpoints = Endpoints }, success, onError);
				}
				else
					throw new Exception("Caller already in use");
			}

			/// <summary>
			/// Convert runs even when no success callback was supplied; in that case its result is
			/// simply dropped.
			/// </summary>
			private void success(NotificationsDeleteEndpointsOutput output)
			{
				var output_T = Convert(output);
				if (onSuccess != null)
					onSuccess(output_T);
			}

			public abstract T Convert(NotificationsDeleteEndpointsOutput output);
		}

		/// <summary>
		/// Arguments for call 241. Field 1 is the request type string, field 2 is repeated
		/// KeyValuePairEntry messages, and field 3 is repeated recipient strings.
		/// </summary>
		public class GameRequestsSendArgs : ISerializable
		{
			/// <summary>
			/// Token of the last sizing pass and the size computed in it; see CalculateSize.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private System.String _requestType;
			public System.String RequestType
			{
				get { return _requestType; }
				set { _requestType = value;}
			}
			private System.Collections.Generic.List<KeyValuePairEntry> _requestData;
			public System.Collections.Generic.List<KeyValuePairEntry> RequestData
			{
				get { return _requestData; }
				set { _requestData = value; }
			}
			private System.Collections.Generic.List<System.String> _requestRecipients;
			public System.Collections.Generic.List<System.String> RequestRecipients
			{
				get { return _requestRecipients; }
				set { _requestRecipients = value; }
			}

			/// <summary>
			/// Writes fields in number order. A null scalar or a null or empty list writes nothing,
			/// and Deserialize then leaves that property null. Every term written here has a
			/// matching term in CalculateSize; a field added to one must be added to the other, or
			/// the length computed for the enclosing message will be wrong.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (RequestType != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(RequestType);
				}

				// The Count check only avoids an empty loop. Null entries inside the list are
				// dropped, so a list of [a, null, b] goes out as two field 2 entries and comes
				// back as a two-item list.
				if (RequestData != null && RequestData.Count > 0)
				{
					foreach (var obj_var in RequestData)
					{
						if (obj_var != null)
						{
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(obj_var, sizeCacheId);
						}
					}
				}

				if (RequestRecipients != null && RequestRecipients.Count > 0)
				{
					foreach (var obj_var in RequestRecipients)
					{
						if (obj_var != null)
						{
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteString(obj_var);
						}
					}
				}
			}


			/// <summary>
			/// Mirrors Serialize. Repeated fields 2 and 3 are appended in arrival order, one
			/// element per header, while a repeated field 1 keeps only its last value.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == WireType.LengthDelimited)
								RequestType = reader.ReadString();
							else
								throw new InvalidWireTypeException(1, "RequestType");
							break;
						case 2:
							if (wireType == WireType.LengthDelimited)
							{
								// Created lazily on the first entry; if the instance already held
								// a list, new entries are appended to it rather than replacing it.
								if (RequestData == null)
									RequestData = new List<KeyValuePairEntry>();

								RequestData.Add(reader.ReadMessage<KeyValuePairEntry>(new KeyValuePairEntry()));
							}
							else
								throw new InvalidWireTypeException(2, "RequestData");
							break;
						case 3:
							if (wireType == WireType.LengthDelimited)
							{
								if (RequestRecipients == null)
									RequestRecipients = new List<string>();

								RequestRecipients.Add(reader.ReadString());
							}
							else
								throw new InvalidWireTypeException(3, "RequestRecipients");
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				// Same token cache as the other messages: a repeated token returns the stored size
				// without rescanning the lists.
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int size = 0;
				if (RequestType != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(RequestType);
				// Counts one field 2 tag per non-null entry, matching Serialize entry for entry.
				if (RequestData != null && RequestData.Count > 0)
				{
					foreach (var obj_var in RequestData)
						if (obj_var != null)
							size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetMessageSize(obj_var, sizeCacheId);
				}
				// Recipients are sized like RequestType, but with field number 3 and one tag per
				// non-null string.
				if (RequestRecipients != null && RequestRecipients.Count > 0)
				{
					foreach (var obj_var in RequestRecipients)
						if (obj_var != null)
							size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetStringSize(obj_var);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Reply to call 241. It defines no fields, so Serialize writes nothing, CalculateSize
		/// yields 0, and Deserialize skips every field it meets.
		/// </summary>
		public class GameRequestsSendOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}

			/// <summary>
			/// Any field in the reply falls to the default branch and is skipped; nothing is
			/// stored.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				// Even the constant size of 0 is recorded under the token, keeping the same cache
				// pattern as the other messages.
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int size = 0;

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Wrapper for call 241. RequestData is a string dictionary turned into wire entries by
		/// Converter.Convert on each call; the reply carries no data.
		/// </summary>
		public class GameRequestsSendCaller
		{
			public PlayerIOChannel Channel;
			/// <summary>
			/// Same single-use rule as the other callers: the second CallAsync on an instance
			/// throws.
			/// </summary>
			private bool inUse;
			private Callback onSuccess;
			public System.String RequestType;
			public System.Collections.Generic.Dictionary<System.String, System.String> RequestData;
			public System.Collections.Generic.List<System.String> RequestRecipients;

			/// <summary>
			/// Unlike the generic callers there is no Convert step and nothing is returned; the
			/// empty reply is discarded once Channel.Call returns.
			/// </summary>
			public void Call()
			{
				Channel.Call<GameRequestsSendArgs, GameRequestsSendOutput, PlayerIOError>(241, new GameRequestsSendArgs { RequestType = RequestType, RequestData = Converter.Convert(RequestData), RequestRecipients = RequestRecipients });
			}

			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse == false)
				{
					inUse = true;
					this.onSuccess = onSuccess;

					// RequestData is converted again here rather than in the constructor, so the
					// dictionary's contents at this moment are what is sent.
					Channel.Call<GameRequestsSendArgs, GameRequestsSendOutput, PlayerIOError>(241, new GameRequestsSendArgs { RequestType = RequestType, RequestData = Converter.Convert(RequestData), RequestRecipients = RequestRecipients }, success, onError);
				}
				else
					throw new Exception("Caller already in use");
			}

			/// <summary>
			/// The empty reply is ignored, and the callback, if any, is invoked with no arguments.
			/// </summary>
			private void success(GameRequestsSendOutput output)
			{
				if (onSuccess != null)
					onSuccess();
			}
		}

		/// <summary>
		/// Arguments for call 244: the play codes are sent as repeated field 1 strings.
		/// </summary>
		public class GameRequestsRefreshArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;

			private System.Collections.Generic.List<System.String> _playCodes;
			public System.Collections.Generic.List<System.String> PlayCodes
			{
				get { return _playCodes; }
				set { _playCodes = value; }
			}

			/// <summary>
			/// One field 1 tag per non-null code; a null or empty list sends an empty message.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (PlayCodes != null && PlayCodes.Count > 0)
				{
					foreach (var obj_var in PlayCodes)
					{
						if (obj_var != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteString(obj_var);
						}
					}
				}
			}


			/// <summary>
			/// Each field 1 entry appends one code in arrival order; the list stays null if none
			/// arrive.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == WireType.LengthDelimited)
							{
								if (PlayCodes == null)
									PlayCodes = new List<string>();

								PlayCodes.Add(reader.ReadString());
							}
							else
								throw new InvalidWireTypeException(1, "PlayCodes");
							break;
					}
				}
			}

			/// <summary>
			/// Sums a tag plus string size for each non-null code, matching exactly what Serialize
			/// writes.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int size = 0;
				if (PlayCodes != null && PlayCodes.Count > 0)
				{
					foreach (var obj_var in PlayCodes)
						if (obj_var != null)
							size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(obj_var);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Reply to call 244. Field 1 holds repeated WaitingGameRequest messages, field 2 is the
		/// MoreRequestsWaiting flag, and field 3 holds the new play codes.
		/// </summary>
		public class GameRequestsRefreshOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<WaitingGameRequest> _requests;
			public System.Collections.Generic.List<WaitingGameRequest> Requests
			{
				get { return _requests; }
				set { _requests = value; }
			}
			private bool _moreRequestsWaiting;
			public bool MoreRequestsWaiting
			{
				get { return _moreRequestsWaiting; }
				set { _moreRequestsWaiting = value; }
			}
			private System.Collections.Generic.List<System.String> _newPlayCodes;
			public System.Collections.Generic.List<System.String> NewPlayCodes
			{
				get { return _newPlayCodes; }
				set { _newPlayCodes = value; }
			}

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Requests != null && Requests.Count > 0)
				{
					foreach (var obj_var in Requests)
					{
						if (obj_var != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(obj_var, sizeCacheId);
						}
					}
				}

				// False is the default and is not written, so a reply without field 2 reads back
				// as false; the flag still round-trips correctly either way.
				if (MoreRequestsWaiting != false)
				{
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(MoreRequestsWaiting);
				}

				if (NewPlayCodes != null && NewPlayCodes.Count > 0)
				{
					foreach (var obj_var in NewPlayCodes)
					{
						if (obj_var != null)
						{
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteString(obj_var);
						}
					}
				}
			}


			public void Deserialize(MessageReader reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == WireType.LengthDelimited)
							{
								if (Requests == null)
									Requests = new List<WaitingGameRequest>();

								// Each field 1 entry is parsed into a new WaitingGameRequest,
								// whose own Deserialize reads only that entry's bytes.
								Requests.Add(reader.ReadMessage<WaitingGameRequest>(new WaitingGameRequest()));
							}
							else
								throw new InvalidWireTypeException(1, "Requests");
							break;
						case 2:
							// The flag must arrive as a varint; any other wire type for field 2
							// throws.
							if (wireType == WireType.Varint)
								MoreRequestsWaiting = reader.ReadBool();
							else
								throw new InvalidWireTypeException(2, "MoreRequestsWaiting");
							break;
						case 3:
							if (wireType == WireType.LengthDelimited)
							{
								if (NewPlayCodes == null)
									NewPlayCodes = new List<string>();

								NewPlayCodes.Add(reader.ReadString());
							}
							else
								throw new InvalidWireTypeException(3, "NewPlayCodes");
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int size = 0;
				if (Requests != null && Requests.Count > 0)
				{
					foreach (var obj_var in Requests)
						if (obj_var != null)
							size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(obj_var, sizeCacheId);
				}
				// Uses the same true-only condition as Serialize, so a false flag adds no bytes.
				if (MoreRequestsWaiting != false)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetBoolSize(MoreRequestsWaiting);
				if (NewPlayCodes != null && NewPlayCodes.Count > 0)
				{
					foreach (var obj_var in NewPlayCodes)
						if (obj_var != null)
							size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetStringSize(obj_var);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// One waiting game request. Id, Type and SenderUserId are strings in fields 1 to 3,
		/// Created is a 64-bit varint in field 4, and Data is repeated KeyValuePairEntry messages
		/// in field 5.
		/// </summary>
		public class WaitingGameRequest : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private System.String _id;
			public System.String Id
			{
				get { return _id; }
				set { _id = value;}
			}
			private System.String _type;
			public System.String Type
			{
				get { return _type; }
				set { _type = value;}
			}
			private System.String _senderUserId;
			public System.String SenderUserId
			{
				get { return _senderUserId; }
				set { _senderUserId = value;}
			}
			private System.Int64 _created;
			public System.Int64 Created
			{
				get { return _created; }
				set { _created = value;}
			}
			private System.Collections.Generic.List<KeyValuePairEntry> _data;
			public System.Collections.Generic.List<KeyValuePairEntry> Data
			{
				get { return _data; }
				set { _data = value; }
			}

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Id != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Id);
				}

				if (Type != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Type);
				}

				if (SenderUserId != null)
				{
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(SenderUserId);
				}

				// A Created of 0 is treated as unset and omitted; on reading, an absent field 4
				// leaves the default 0, so zero round-trips unchanged.
				if (Created != 0)
				{
					writer.WriteTag(4, WireType.Varint);
					writer.WriteInt64(Created);
				}

				if (Data != null && Data.Count > 0)
				{
					foreach (var obj_var in Data)
					{
						if (obj_var != null)
						{
							writer.WriteTag(5, WireType.LengthDelimited);
							writer.WriteMessage(obj_var, sizeCacheId);
						}
					}
				}
			}


			/// <summary>
			/// Scalar fields overwrite on repeat, and Data entries append. Unknown fields are
			/// skipped, so entries carrying extra fields still parse.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == WireType.LengthDelimited)
								Id = reader.ReadString();
							else
								throw new InvalidWireTypeException(1, "Id");
							break;
						case 2:
							if (wireType == WireType.LengthDelimited)
								Type = reader.ReadString();
							else
								throw new InvalidWireTypeException(2, "Type");
							break;
						case 3:
							if (wireType == WireType.LengthDelimited)
								SenderUserId = reader.ReadString();
							else
								throw new InvalidWireTypeException(3, "SenderUserId");
							break;
						// Created is read as a varint; a Created sent with another wire type
						// throws instead of being skipped.
						case 4:
							if (wireType == WireType.Varint)
								Created = reader.ReadInt64();
							else
								throw new InvalidWireTypeException(4, "Created");
							break;
						case 5:
							if (wireType == WireType.LengthDelimited)
							{
								if (Data == null)
									Data = new List<KeyValuePairEntry>();

								Data.Add(reader.ReadMessage<KeyValuePairEntry>(new KeyValuePairEntry()));
							}
							else
								throw new InvalidWireTypeException(5, "Data");
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int size = 0;
				if (Id != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Id);
				if (Type != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(Type);
				if (SenderUserId != null)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetStringSize(SenderUserId);
				// Mirrors the zero check in Serialize; GetInt64Size supplies the varint length of
				// the value.
				if (Created != 0)
					size += SerializationUtility.GetTagSize(4) + SerializationUtility.GetInt64Size(Created);
				if (Data != null && Data.Count > 0)
				{
					foreach (var obj_var in Data)
						if (obj_var != null)
							size += SerializationUtility.GetTagSize(5) + SerializationUtility.GetMessageSize(obj_var, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Generic wrapper for call 244: it sends PlayCodes and converts the refresh reply into T.
		/// </summary>
		public abstract class GameRequestsRefreshCaller<T>
		{
			public PlayerIOChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public System.Collections.Generic.List<System.String> PlayCodes;

			/// <summary>
			/// A fresh Args object shares the current PlayCodes list reference; the reply goes
			/// straight through Convert.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<GameRequestsRefreshArgs, GameRequestsRefreshOutput, PlayerIOError>(244, new GameRequestsRefreshArgs { PlayCodes = PlayCodes }));
			}

			/// <summary>
			/// Single use per instance, as in the other callers; the stored callback is read later
			/// by success.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse == false)
				{
					inUse = true;
					this.onSuccess = onSuccess;

					Channel.Call<GameRequestsRefreshArgs, GameRequestsRefreshOutput, PlayerIOError>(244, new GameRequestsRefreshArgs { PlayCodes = PlayCodes }, success, onError);
				}
				else
					throw new Exception("Caller already in use");
			}

			/// <summary>
			/// Convert always runs on arrival, and its result reaches the caller only if a success
			/// callback was given.
			/// </summary>
			private void success(GameRequestsRefreshOutput output)
			{
				var output_T = Convert(output);
				if (onSuccess != null)
					onSuccess(output_T);
			}

			public abstract T Convert(GameRequestsRefreshOutput output);
		}

		/// <summary>
		/// Arguments for call 247: the ids of requests to delete are sent as repeated field 1
		/// strings.
		/// </summary>
		public class GameRequestsDeleteArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;

			private System.Collections.Generic.List<System.String> _requestIds;
			public System.Collections.Generic.List<System.String> RequestIds
			{
				get { return _requestIds; }
				set { _requestIds = value; }
			}

			/// <summary>
			/// Null ids are skipped, so they never reach the server.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (RequestIds != null && RequestIds.Count > 0)
				{
					foreach (var obj_var in RequestIds)
					{
						if (obj_var != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteString(obj_var);
						}
					}
				}
			}


			/// <summary>
			/// Appends each field 1 string in arrival order; the list stays null when none arrive.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == WireType.LengthDelimited)
							{
								if (RequestIds == null)
									RequestIds = new List<string>();

								RequestIds.Add(reader.ReadString());
							}
							else
								throw new InvalidWireTypeException(1, "RequestIds");
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int size = 0;
				if (RequestIds != null && RequestIds.Count > 0)
				{
					foreach (var obj_var in RequestIds)
						if (obj_var != null)
							size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(obj_var);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Reply to call 247. It uses the same field 1 and field 2 layout as the refresh reply, but
		/// has no play code field.
		/// </summary>
		public class GameRequestsDeleteOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<WaitingGameRequest> _requests;
			public System.Collections.Generic.List<WaitingGameRequest> Requests
			{
				get { return _requests; }
				set { _requests = value; }
			}
			private bool _moreRequestsWaiting;
			public bool MoreRequestsWaiting
			{
				get { return _moreRequestsWaiting; }
				set { _moreRequestsWaiting = value; }
			}

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Requests != null && Requests.Count > 0)
				{
					foreach (var obj_var in Requests)
					{
						if (obj_var != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(obj_var, sizeCacheId);
						}
					}
				}

				// Written only when true, matching the skip in CalculateSize.
				if (MoreRequestsWaiting != false)
				{
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(MoreRequestsWaiting);
				}
			}


			public void Deserialize(MessageReader reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == WireType.LengthDelimited)
							{
								if (Requests == null)
									Requests = new List<WaitingGameRequest>();

								// Requests are parsed one message per field 1 header into new
								// WaitingGameRequest instances.
								Requests.Add(reader.ReadMessage<WaitingGameRequest>(new WaitingGameRequest()));
							}
							else
								throw new InvalidWireTypeException(1, "Requests");
							break;
						case 2:
							if (wireType == WireType.Varint)
								MoreRequestsWaiting = reader.ReadBool();
							else
								throw new InvalidWireTypeException(2, "MoreRequestsWaiting");
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int size = 0;
				if (Requests != null && Requests.Count > 0)
				{
					foreach (var obj_var in Requests)
						if (obj_var != null)
							size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(obj_var, sizeCacheId);
				}
				if (MoreRequestsWaiting != false)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetBoolSize(MoreRequestsWaiting);

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Generic wrapper for call 247: it sends RequestIds and converts the delete reply into T.
		/// </summary>
		public abstract class GameRequestsDeleteCaller<T>
		{
			public PlayerIOChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public System.Collections.Generic.List<System.String> RequestIds;

			/// <summary>
			/// The reply is converted synchronously, and the RequestIds list is passed by reference
			/// into a new Args object on each call.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<GameRequestsDeleteArgs, GameRequestsDeleteOutput, PlayerIOError>(247, new GameRequestsDeleteArgs { RequestIds = RequestIds }));
			}

			/// <summary>
			/// Starting a second asynchronous call on the same instance throws; onError goes
			/// directly to the channel.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse == false)
				{
					inUse = true;
					this.onSuccess = onSuccess;

					Channel.Call<GameRequestsDeleteArgs, GameRequestsDeleteOutput, PlayerIOError>(247, new GameRequestsDeleteArgs { RequestIds = RequestIds }, success, onError);
				}
				else
					throw new Exception("Caller already in use");
			}

			/// <summary>
			/// Convert runs before the null check on the callback, so it executes even when no one
			/// receives its result.
			/// </summary>
			private void success(GameRequestsDeleteOutput output)
			{
				var output_T = Convert(output);
				if (onSuccess != null)
					onSuccess(output_T);
			}

			public abstract T Convert(GameRequestsDeleteOutput output);
		}

		/// <summary>
		/// Arguments for the achievement refresh: only LastVersion, as field 1. When it is null,
		/// nothing is written and the message is empty.
		/// </summary>
		public class AchievementRefreshArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private System.String _lastVersion;
			public System.String LastVersion
			{
				get { return _lastVersion; }
				set { _lastVersion = value;}
			}

			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (LastVersion != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(LastVersion);
				}
			}


			/// <summary>
			/// A repeated field 1 keeps the last value; a non-string wire type for it throws.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == WireType.LengthDelimited)
								LastVersion = reader.ReadString();
							else
								throw new InvalidWireTypeException(1, "LastVersion");
							break;
					}
				}
			}

			/// <summary>
			/// Zero when LastVersion is null; otherwise a tag plus the string size, matching
			/// Serialize.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int size = 0;
				if (LastVersion != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(LastVersion);

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		public partial class AchievementRefreshOutput : ISerializable
		{
			/// <summary>
			/// Token and stored size for this reply, whose Version is field 1 and whose
			/// Achievements are repeated field 2 messages.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private System.String _version;
			public System.String Version
			{
				get { return _version; }
				set { _version = value;}
			}
			private System.Collections.Generic.List<Achievement> _achievements;
			public System.Collections.Generic.List<Achievement> Achievements
			{
				get { return _achievements; }
				set { _achievements = value; }
			}

			/// <summary>
			/// Version is omitted when null. Each non-null Achievement gets its own field 2 tag,
			/// and null entries are skipped.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Version != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Version);
				}

				if (Achievements != null && Achievements.Count > 0)
				{
					foreach (var obj_var in Achievements)
					{
						if (obj_var != null)
						{
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(obj_var, sizeCacheId);
						}
					}
				}
			}


			/// <summary>
			/// Version is overwritten by a repeated field 1. Achievements append in arrival order
			/// and remain null if none arrive.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == WireType.LengthDelimited)
								Version = reader.ReadString();
							else
								throw new InvalidWireTypeException(1, "Version");
							break;
						case 2:
							if (wireType == WireType.LengthDelimited)
							{
								// Created on the first achievement entry; an instance that already
								// held a list gets new entries appended.
								if (Achievements == null)
									Achievements = new List<Achievement>();

								Achievements.Add(reader.ReadMessage<Achievement>(new Achievement()));
							}
							else
								throw new InvalidWireTypeException(2, "Achievements");
							break;
					}
				}
			}
		}
	}
}
