/*
 * Defines request and response messages for several remote calls, plus caller classes that send
 * them through a PlayerIOChannel. Each caller copies its public fields into a new input message
 * and passes it, with a numeric method id, to Channel.Call. The message classes write a tagged
 * wire format: only non-default fields are written, and list fields become one record per element.
 * CalculateSize caches its result per sizeCacheId object and passes that same id down to nested
 * messages. Output classes carry no fields and only drain the reader.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class PlayerIOChannel
	{
		public abstract partial class ListRoomsCaller<T>
		{
			/// <summary>
			/// Builds the ListRoomsInput from the caller's current properties, so changes made
			/// after this call do not affect the request. onError goes straight to the channel;
			/// replies go through success, which converts them.
			/// </summary>
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					// The flag is set before the request is sent, so a repeated CallAsync throws
					// rather than replacing this.onSuccess, which success reads when the reply
					// arrives.
					inUse = true;
					this.onSuccess = onSuccess;

					// Method id 30 and the input and output types must agree with what the
					// receiving side expects for this call.
					Channel.Call<ListRoomsInput, ListRoomsOutput, PlayerIOError> (30, new ListRoomsInput
					{
						RoomType = RoomType,
						SearchCriteria = Converter.Convert (SearchCriteria),
						ResultLimit = ResultLimit,
						ResultOffset = ResultOffset,
						OnlyDevRooms = OnlyDevRooms,
					}, success, onError);
				}
				else
					throw new System.Exception ("Caller already in use");
			}

			private void success(ListRoomsOutput output)
			{
				// Convert runs on every successful reply, even when no callback was given, and its
				// result is then dropped.
				var result = Convert (output);
				if (onSuccess != null)
					onSuccess (result);
			}
		}

		/// <summary>
		/// Request message for method id 40: a string id in field 1, a varint count in field 2 and
		/// a varint flag in field 3.
		/// </summary>
		public class UpdateRoomInput : ISerializable
		{
			/// <summary>
			/// Together these memoize CalculateSize. The id is compared by reference, so only the
			/// same object passed again returns the stored size.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;

			private string _ExtendedRoomId;

			public string ExtendedRoomId
			{
				get { return _ExtendedRoomId; }
				set { _ExtendedRoomId = value; }
			}

			private int _NewPlayerCount;

			public int NewPlayerCount
			{
				get { return _NewPlayerCount; }
				set { _NewPlayerCount = value; }
			}

			private bool _Closed;

			public bool Closed
			{
				get { return _Closed; }
				set { _Closed = value; }
			}

			/// <summary>
			/// Fields are written in tag order and only when they differ from their defaults. For
			/// example, with ExtendedRoomId "r1", NewPlayerCount 0 and Closed false, only the field
			/// 1 tag and string are written.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				if (ExtendedRoomId != null)
				{
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (ExtendedRoomId);
				}
				// A count of 0 is sent by omission; the reader's field then stays at its default
				// 0, so the value still round-trips.
				if (NewPlayerCount != 0)
				{
					writer.WriteTag (2, WireType.Varint);
					writer.WriteInt32 (NewPlayerCount);
				}
				// Because this branch runs only when Closed is true, WriteBool always writes true
				// here; false is expressed by leaving the field out.
				if (Closed)
				{
					writer.WriteTag (3, WireType.Varint);
					writer.WriteBool (Closed);
				}
			}

			/// <summary>
			/// Reads headers until ReadHeader returns false. A known field with the wrong wire type
			/// throws InvalidWireTypeException, and unknown fields are skipped. If a field repeats,
			/// the later value overwrites the earlier one.
			/// </summary>
			public void Deserialize (MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader (out field, out wireType))
				{
					switch (field)
					{
						case 1:
							if (wireType != WireType.LengthDelimited)
								throw new InvalidWireTypeException (1, "ExtendedRoomId");
							ExtendedRoomId = reader.ReadString ();
							break;
						case 2:
							if (wireType != WireType.Varint)
								throw new InvalidWireTypeException (2, "NewPlayerCount");
							NewPlayerCount = reader.ReadInt32 ();
							break;
						case 3:
							if (wireType != WireType.Varint)
								throw new InvalidWireTypeException (3, "Closed");
							Closed = reader.ReadBool ();
							break;
						default:
							reader.Skip (field, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Uses exactly the same conditions as Serialize, so the computed size matches the
			/// bytes Serialize writes. Changing one without the other breaks that match.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				// A size computed earlier is reused whenever the same id object comes back, even
				// if fields changed since then, so a new id object is needed to force
				// recomputation.
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (ExtendedRoomId != null)
					size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetStringSize (ExtendedRoomId);
				if (NewPlayerCount != 0)
					size += SerializationUtility.GetTagSize (2) + SerializationUtility.GetInt32Size (NewPlayerCount);
				if (Closed)
					size += SerializationUtility.GetTagSize (3) + SerializationUtility.GetBoolSize (Closed);

				// The id and size are stored only after the full sum, so a second call with this
				// id returns at once.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Reply for method id 40. It holds no fields, so Serialize writes nothing and its size is
		/// 0.
		/// </summary>
		public class UpdateRoomOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
			}

			public void Deserialize (MessageReader reader)
			{
				int field;
				WireType wireType;
				// Every field is skipped, so the reader is drained to the end of the message
				// whatever the sender included.
				while (reader.ReadHeader (out field, out wireType))
					reader.Skip (field, wireType);
			}

			/// <summary>
			/// Always computes 0, but it still records the id so the cache behaves the same way as
			/// in the other messages.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Callers set the public fields first, then call Call or CallAsync. Each call copies the
		/// fields into a new UpdateRoomInput.
		/// </summary>
		public class UpdateRoomCaller
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;

			private Callback onSuccess;

			public string ExtendedRoomId;
			public int NewPlayerCount;
			public bool Closed;

			/// <summary>
			/// Neither checks nor sets inUse and takes no callbacks, so it can be called any number
			/// of times. It uses the same id, 40, as CallAsync.
			/// </summary>
			public void Call ()
			{
				Channel.Call<UpdateRoomInput, UpdateRoomOutput, PlayerIOError> (40, new UpdateRoomInput
				{
					ExtendedRoomId = ExtendedRoomId,
					NewPlayerCount = NewPlayerCount,
					Closed = Closed,
				});
			}

			public void CallAsync (Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					// Nothing in this class clears inUse, so an instance accepts one CallAsync;
					// any later one throws.
					inUse = true;
					this.onSuccess = onSuccess;

					Channel.Call<UpdateRoomInput, UpdateRoomOutput, PlayerIOError> (40, new UpdateRoomInput
					{
						ExtendedRoomId = ExtendedRoomId,
						NewPlayerCount = NewPlayerCount,
						Closed = Closed,
					}, success, onError);
				}
				else
					throw new System.Exception ("Caller already in use");
			}

			/// <summary>
			/// The output is ignored because UpdateRoomOutput carries no data; a null onSuccess is
			/// allowed.
			/// </summary>
			private void success(UpdateRoomOutput output)
			{
				if (onSuccess != null)
					onSuccess ();
			}
		}

		/// <summary>
		/// Request message for method id 50: four optional strings in fields 1 to 4 and a repeated
		/// KeyValuePairEntry list in field 5.
		/// </summary>
		public class ReportErrorInput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;

			private string _Source;

			public string Source
			{
				get { return _Source; }
				set { _Source = value; }
			}

			private string _Error;

			public string Error
			{
				get { return _Error; }
				set { _Error = value; }
			}

			private string _Details;

			public string Details
			{
				get { return _Details; }
				set { _Details = value; }
			}

			private string _Stacktrace;

			public string Stacktrace
			{
				get { return _Stacktrace; }
				set { _Stacktrace = value; }
			}

			/// <summary>
			/// Written as one field 5 record per non-null entry, not as a single packed block.
			/// </summary>
			private System.Collections.Generic.List<KeyValuePairEntry> _ExtraData;

			public System.Collections.Generic.List<KeyValuePairEntry> ExtraData
			{
				get { return _ExtraData; }
				set { _ExtraData = value; }
			}

			/// <summary>
			/// A null string is omitted, but an empty string is non-null and is written, so the two
			/// stay distinct on the wire. A null or empty ExtraData writes nothing.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				if (Source != null)
				{
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (Source);
				}
				if (Error != null)
				{
					writer.WriteTag (2, WireType.LengthDelimited);
					writer.WriteString (Error);
				}
				if (Details != null)
				{
					writer.WriteTag (3, WireType.LengthDelimited);
					writer.WriteString (Details);
				}
				if (Stacktrace != null)
				{
					writer.WriteTag (4, WireType.LengthDelimited);
					writer.WriteString (Stacktrace);
				}
				if (ExtraData != null && ExtraData.Count > 0)
				{
					foreach (var item in ExtraData)
					{
						// Null entries are dropped: a list of [a, null, b] produces two field 5
						// records and reads back as two entries.
						if (item != null)
						{
							writer.WriteTag (5, WireType.LengthDelimited);
							writer.WriteMessage (item, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize (MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader (out field, out wireType))
				{
					switch (field)
					{
						case 1:
							if (wireType != WireType.LengthDelimited)
								throw new InvalidWireTypeException (1, "Source");
							Source = reader.ReadString ();
							break;
						case 2:
							if (wireType != WireType.LengthDelimited)
								throw new InvalidWireTypeException (2, "Error");
							Error = reader.ReadString ();
							break;
						case 3:
							if (wireType != WireType.LengthDelimited)
								throw new InvalidWireTypeException (3, "Details");
							Details = reader.ReadString ();
							break;
						case 4:
							if (wireType != WireType.LengthDelimited)
								throw new InvalidWireTypeException (4, "Stacktrace");
							Stacktrace = reader.ReadString ();
							break;
						case 5:
							if (wireType != WireType.LengthDelimited)
								throw new InvalidWireTypeException (5, "ExtraData");
							// The list is created only when the first field 5 arrives, so a
							// message with no entries leaves ExtraData null; an empty list sent
							// becomes null after reading.
							if (ExtraData == null)
								ExtraData = new System.Collections.Generic.List<KeyValuePairEntry> ();
							// Entries are appended, so calling Deserialize on an instance that
							// already has entries adds to them instead of replacing them.
							ExtraData.Add (reader.ReadMessage<KeyValuePairEntry> (new KeyValuePairEntry ()));
							break;
						default:
							reader.Skip (field, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Each nested entry is sized with the same sizeCacheId, so one id covers this message
			/// and all its entries.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (Source != null)
					size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetStringSize (Source);
				if (Error != null)
					size += SerializationUtility.GetTagSize (2) + SerializationUtility.GetStringSize (Error);
				if (Details != null)
					size += SerializationUtility.GetTagSize (3) + SerializationUtility.GetStringSize (Details);
				if (Stacktrace != null)
					size += SerializationUtility.GetTagSize (4) + SerializationUtility.GetStringSize (Stacktrace);
				if (ExtraData != null && ExtraData.Count > 0)
				{
					foreach (var item in ExtraData)
					{
						if (item != null)
							size += SerializationUtility.GetTagSize (5) + SerializationUtility.GetMessageSize (item, sizeCacheId);
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Reply for method id 50. It has no fields; Deserialize discards everything it reads.
		/// </summary>
		public class ReportErrorOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
			}

			public void Deserialize (MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader (out field, out wireType))
					reader.Skip (field, wireType);
			}

			/// <summary>
			/// Always yields 0; the cache fields are kept only for the same pattern as the other
			/// messages.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Sends method id 50 from its public fields; ExtraData is held as a dictionary and turned
		/// into a list on each call.
		/// </summary>
		public class ReportErrorCaller
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;

			private Callback onSuccess;

			public string Source;
			public string Error;
			public string Details;
			public string Stacktrace;
			/// <summary>
			/// Converter.Convert runs again on every Call or CallAsync, so edits to the dictionary
			/// between calls are picked up.
			/// </summary>
			public System.Collections.Generic.Dictionary<string, string> ExtraData;

			/// <summary>
			/// Sends with no callbacks and without touching inUse, so it stays usable after
			/// CallAsync has been used.
			/// </summary>
			public void Call ()
			{
				Channel.Call<ReportErrorInput, ReportErrorOutput, PlayerIOError> (50, new ReportErrorInput
				{
					Source = Source,
					Error = Error,
					Details = Details,
					Stacktrace = Stacktrace,
					ExtraData = Converter.Convert (ExtraData),
				});
			}

			/// <summary>
			/// Only one CallAsync per instance: inUse is set here and nothing in this class clears
			/// it.
			/// </summary>
			public void CallAsync (Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					inUse = true;
					this.onSuccess = onSuccess;

					Channel.Call<ReportErrorInput, ReportErrorOutput, PlayerIOError> (50, new ReportErrorInput
					{
						Source = Source,
						Error = Error,
						Details = Details,
						Stacktrace = Stacktrace,
						ExtraData = Converter.Convert (ExtraData),
					}, success, onError);
				}
				else
					throw new System.Exception ("Caller already in use");
			}

			/// <summary>
			/// ReportErrorOutput has no fields, so there is nothing to pass on and the callback
			/// takes no arguments.
			/// </summary>
			private void success(ReportErrorOutput output)
			{
				if (onSuccess != null)
					onSuccess ();
			}
		}

		/// <summary>
		/// Request message for method id 53: a string id in field 1, an int in field 2 and a
		/// repeated KeyValuePairEntry list in field 3.
		/// </summary>
		public class ServerCreateRoomInput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;

			private string _ExtendedRoomId;

			public string ExtendedRoomId
			{
				get { return _ExtendedRoomId; }
				set { _ExtendedRoomId = value; }
			}

			private int _Visible;

			public int Visible
			{
				get { return _Visible; }
				set { _Visible = value; }
			}

			private System.Collections.Generic.List<KeyValuePairEntry> _RoomData;

			public System.Collections.Generic.List<KeyValuePairEntry> RoomData
			{
				get { return _RoomData; }
				set { _RoomData = value; }
			}

			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				if (ExtendedRoomId != null)
				{
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (ExtendedRoomId);
				}
				// Visible is an int, not a bool: any non-zero value is written as is, and 0 is
				// sent by omission.
				if (Visible != 0)
				{
					writer.WriteTag (2, WireType.Varint);
					writer.WriteInt32 (Visible);
				}
				if (RoomData != null && RoomData.Count > 0)
				{
					foreach (var item in RoomData)
					{
						if (item != null)
						{
							writer.WriteTag (3, WireType.LengthDelimited);
							writer.WriteMessage (item, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize (MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader (out field, out wireType))
				{
					switch (field)
					{
						case 1:
							if (wireType != WireType.LengthDelimited)
								throw new InvalidWireTypeException (1, "ExtendedRoomId");
							ExtendedRoomId = reader.ReadString ();
							break;
						case 2:
							if (wireType != WireType.Varint)
								throw new InvalidWireTypeException (2, "Visible");
							Visible = reader.ReadInt32 ();
							break;
						case 3:
							if (wireType != WireType.LengthDelimited)
								throw new InvalidWireTypeException (3, "RoomData");
							// As with ExtraData, the list exists only after the first field 3
							// record; an instance that is read repeatedly keeps appending.
							if (RoomData == null)
								RoomData = new System.Collections.Generic.List<KeyValuePairEntry> ();
							RoomData.Add (reader.ReadMessage<KeyValuePairEntry> (new KeyValuePairEntry ()));
							break;
						default:
							reader.Skip (field, wireType);
							break;
					}
				}
			}

			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (ExtendedRoomId != null)
					size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetStringSize (ExtendedRoomId);
				if (Visible != 0)
					size += SerializationUtility.GetTagSize (2) + SerializationUtility.GetInt32Size (Visible);
				if (RoomData != null && RoomData.Count > 0)
				{
					foreach (var item in RoomData)
					{
						if (item != null)
							size += SerializationUtility.GetTagSize (3) + SerializationUtility.GetMessageSize (item, sizeCacheId);
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Reply for method id 53. It carries no fields; every field read is skipped.
		/// </summary>
		public class ServerCreateRoomOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
			}

			public void Deserialize (MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader (out field, out wireType))
					reader.Skip (field, wireType);
			}

			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Copies its fields into a ServerCreateRoomInput and sends it with method id 53; the
		/// caller's name and the message's name differ.
		/// </summary>
		public class CreateRoomCaller
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;

			private Callback onSuccess;

			public string ExtendedRoomId;
			public int Visible;
			/// <summary>
			/// Converted to a KeyValuePairEntry list on each call, one field 3 record per entry.
			/// </summary>
			public System.Collections.Generic.Dictionary<string, string> RoomData;

			public void Call ()
			{
				Channel.Call<ServerCreateRoomInput, ServerCreateRoomOutput, PlayerIOError> (53, new ServerCreateRoomInput
				{
					ExtendedRoomId = ExtendedRoomId,
					Visible = Visible,
					RoomData = Converter.Convert (RoomData),
				});
			}

			/// <summary>
			/// Like the other callers, the first CallAsync sets inUse for good and any later one
			/// throws.
			/// </summary>
			public void CallAsync (Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					inUse = true;
					this.onSuccess = onSuccess;

					Channel.Call<ServerCreateRoomInput, ServerCreateRoomOutput, PlayerIOError> (53, new ServerCreateRoomInput
					{
						ExtendedRoomId = ExtendedRoomId,
						Visible = Visible,
						RoomData = Converter.Convert (RoomData),
					}, success, onError);
				}
				else
					throw new System.Exception ("Caller already in use");
			}

			private void success(ServerCreateRoomOutput output)
			{
				if (onSuccess != null)
					onSuccess ();
			}
		}

		/// <summary>
		/// Message holding a list of NewBigDBObject in field 1 and a flag in field 2; each object
		/// is nested as its own length-delimited record.
		/// </summary>
		public class CreateObjectsArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;

			private System.Collections.Generic.List<NewBigDBObject> _Objects;

			public System.Collections.Generic.List<NewBigDBObject> Objects
			{
				get { return _Objects; }
				set { _Objects = value; }
			}

			private bool _LoadExisting;

			public bool LoadExisting
			{
				get { return _LoadExisting; }
				set { _LoadExisting = value; }
			}

			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				// Objects are written in list order and null items are skipped, so the list that
				// is read back has no gaps.
				if (Objects != null && Objects.Count > 0)
				{
					foreach (var item in Objects)
					{
						if (item != null)
						{
							writer.WriteTag (1, WireType.LengthDelimited);
							writer.WriteMessage (item, sizeCacheId);
						}
					}
				}
				// The flag is written only when true; a false flag is absent on the wire.
				if (LoadExisting)
				{
					writer.WriteTag (2, WireType.Varint);
					writer.WriteBool (LoadExisting);
				}
			}

			public void Deserialize (MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader (out field, out wireType))
				{
					switch (field)
					{
						case 1:
							if (wireType != WireType.LengthDelimited)
								throw new InvalidWireTypeException (1, "Objects");
							if (Objects == null)
								Objects = new System.Collections.Generic.List<NewBigDBObject> ();
							// Each field 1 record adds one NewBigDBObject, so the order of
							// Objects matches the order on the wire.
							Objects.Add (reader.ReadMessage<NewBigDBObject> (new NewBigDBObject ()));
							break;
						case 2:
							if (wireType != WireType.Varint)
								throw new InvalidWireTypeException (2, "LoadExisting");
							LoadExisting = reader.ReadBool ();
							break;
						default:
							reader.Skip (field, wireType);
							break;
					}
				}
			}

			public int CalculateSize (object sizeCacheId)
			{
				// Nested messages are sized with the same sizeCacheId, so one id covers a whole
				// tree; reusing an id after editing any nested NewBigDBObject yields stale sizes.
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (Objects != null && Objects.Count > 0)
				{
					foreach (var item in Objects)
					{
						if (item != null)
							size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetMessageSize (item, sizeCacheId);
					}
				}
				if (LoadExisting)
					size += SerializationUtility.GetTagSize (2) + SerializationUtility.GetBoolSize (LoadExisting);

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// One object record: Table in field 1, Key in field 2 and a repeated ObjectProperty list
		/// in field 3.
		/// </summary>
		public class NewBigDBObject : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;

			private string _Table;

			public string Table
			{
				get { return _Table; }
				set { _Table = value; }
			}

			private string _Key;

			public string Key
			{
				get { return _Key; }
				set { _Key = value; }
			}

			private System.Collections.Generic.List<ObjectProperty> _Properties;

			public System.Collections.Generic.List<ObjectProperty> Properties
			{
				get { return _Properties; }
				set { _Properties = value; }
			}

			/// <summary>
			/// Table and Key are each omitted when null, so a reader leaves them null.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				if (Table != null)
				{
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (Table);
				}
				if (Key != null)
				{
					writer.WriteTag (2, WireType.LengthDelimited);
					writer.WriteString (Key);
				}
				// Each non-null ObjectProperty is written as its own field 3 record; nulls are
				// skipped, so they never appear after a round trip.
				if (Properties != null && Properties.Count > 0)
				{
					foreach (var item in Properties)
					{
						if (item != null)
						{
							writer.WriteTag (3, WireType.LengthDelimited);
							writer.WriteMessage (item, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// The same wire type checks as the other messages apply. Properties are appended in
			/// wire order, so the list order is kept.
			/// </summary>
			public void Deserialize (MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader (out field, out wireType))
				{
					switch (field)
					{
						case 1:
							if (wireType != WireType.LengthDelimited)
								throw new InvalidWireTypeException (1, "Table");
							Table = reader.ReadString ();
							break;
						case 2:
							if (wireType != WireType.LengthDelimited)
								throw new InvalidWireTypeException (2, "Key");
							Key = reader.ReadString ();
							break;
						case 3:
							if (wireType != WireType.LengthDelimited)
								throw new InvalidWireTypeException (3, "Properties");
							if (Properties == null)
								Properties = new System.Collections.Generic.List<ObjectProperty> ();
							Properties.Add (reader.ReadMessage<ObjectProperty> (new ObjectProperty ()));
							break;
						default:
							reader.Skip (field, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Nested properties share this sizeCacheId, so the whole property tree is cached under
			/// one id.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (Table != null)
					size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetStringSize (Table);
				if (Key != null)
					size += SerializationUtility.GetTagSize (2) + SerializationUtility.GetStringSize (Key);
				if (Properties != null && Properties.Count > 0)
				{
					foreach (var item in Properties)
					{
						if (item != null)
							size += SerializationUtility.GetTagSize (3) + SerializationUtility.GetMessageSize (item, sizeCacheId);
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// A single named property: Name in field 1 and a nested ValueObject in field 2.
		/// </summary>
		public class ObjectProperty : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;

			private string _Name;

			public string Name
			{
				get { return _Name; }
				set { _Name = value; }
			}

			private ValueObject _Value;

			public ValueObject Value
			{
				get { return _Value; }
				set { _Value = value; }
			}

			public void Serialize (MessageWriter writer, object sizeCacheId)
			{
				if (Name != null)
				{
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (Name);
				}
				// Value is written as a nested message using the same sizeCacheId, so its size
				// comes from the same cache pass.
				if (Value != null)
				{
					writer.WriteTag (2, WireType.LengthDelimited);
					writer.WriteMessage (Value, sizeCacheId);
				}
			}

			public void Deserialize (MessageReader reader)
			{
				int field;
				WireType wireType;
				while (reader.ReadHeader (out field, out wireType))
				{
					switch (field)
					{
						case 1:
							if (wireType != WireType.LengthDelimited)
								throw new InvalidWireTypeException (1, "Name");
							Name = reader.ReadString ();
							break;
						case 2:
							if (wireType != WireType.LengthDelimited)
								throw new InvalidWireTypeException (2, "Value");
							// A fresh ValueObject is filled on each field 2 record, so a repeated
							// field 2 replaces the value rather than merging with it.
							Value = reader.ReadMessage<ValueObject> (new ValueObject ());
							break;
						default:
							reader.Skip (field, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Sums the name and the nested value size; a null Name or Value adds nothing, which
			/// matches what Serialize skips.
			/// </summary>
			public int CalculateSize (object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (Name != null)
					size += SerializationUtility.GetTagSize (1) + SerializationUtility.GetStringSize (Name);
				if (Value != null)
					size += SerializationUtility.GetTagSize (2) + SerializationUtility.GetMessageSize (Value, sizeCacheId);

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		public partial class ValueObject : ISerializable
		{
			/// <summary>
			/// Same per-id size cache as the other messages, used by ObjectProperty when it sizes
			/// its Value.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;

			/// <summary>
			/// Type is stored next to the value fields; each typed value has its own separate
			/// field.
			/// </summary>
			private ValueType _Type;

			public ValueType Type
			{
				get { return _Type; }
				set { _Type = value; }
			}

			private string _StringValue;

			public string StringValue
			{
				get { return _StringValue; }
				set { _StringValue = value; }
			}

			private int _IntValue;

			public int IntValue
			{
				get { return _IntValue; }
				set { _IntValue = value; }
			}

			private uint _UIntValue;

			public uint UIntValue
			{
				get { return _UIntValue; }
				set { _UIntValue = value; }
			}

			private long _LongValue;

			public long LongValue
			{
				get { return _LongValue; }
				set { _LongValue = value; }
			}

			private bool _BooleanValue;

			public bool BooleanValue
			{
				get { return _BooleanValue; }
				set { _BooleanValue = value; }
			}

			private float _FloatValue;

			public float FloatValue
			{
				get { return _FloatValue; }
				set { _FloatValue = value; }
			}

			private double _DoubleValue;

			public double DoubleValue
			{
				get { return _DoubleValue; }
				set { _DoubleValue = value; }
			}

			/// <summary>
			/// Stored as a raw byte array with no conversion in this class.
			/// </summary>
			private byte[] _ByteArrayValue;

			/// <summary>
			/// Held as a long; this class does no conversion on it.
			/// </summary>
			private long _DateTimeValue;

			/// <summary>
			/// ArrayProperty items and the ObjectProperty list below allow values to nest, so a
			/// NewBigDBObject can form a tree that CalculateSize walks with one id.
			/// </summary>
			private System.Collections.Generic.List<ArrayProperty> _ArrayValue;

			private System.Collections.Generic.List<ObjectProperty> _ObjectValue;
		}
	}
}
