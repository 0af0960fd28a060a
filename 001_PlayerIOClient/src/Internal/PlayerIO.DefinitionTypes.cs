using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	using identifier116 = identifier105.KeyValuePairEntry;
	using identifier396 = identifier105.NotificationsEndpoint;
	using identifier421 = identifier105.NotificationsEndpointId;
	using identifier428 = identifier105.NotificationsDeleteEndpointsArgs;
	using identifier431 = identifier105.NotificationsDeleteEndpointsOutput;
	using identifier29 = Converter;
	using identifier983 = ISerializable;
	using identifier1007 = MessageReader;
	using identifier1009 = MessageWriter;
	using identifier987 = WireType;
	using identifier1008 = SerializationUtility;
	public abstract partial class identifier105
	{
		public partial class NotificationsDeleteEndpointsOutput : identifier983
		{
			/// <summary>
			/// Reads fields until the stream ends. Unknown field numbers are skipped, so newer
			/// fields from the server do not break this reader, but a known field with the wrong
			/// wire type throws.
			/// </summary>
			public void Deserialize(identifier1007 reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == identifier987.LengthDelimited)
								Version = reader.ReadString();
							else
								throw new InvalidWireTypeException(1, "Version");
							break;
						case 2:
							if (wireType == identifier987.LengthDelimited)
							{
								// The list is created lazily on the first element. A message with
								// no endpoints keeps a null list rather than an empty one.
								if (Endpoints == null)
									Endpoints = new List<identifier105.NotificationsEndpoint>();

								// Each length-delimited entry with field 2 appends one element, so
								// repeated fields arrive as separate tagged entries, not as one
								// packed block.
								Endpoints.Add(reader.ReadMessage<identifier396>(new identifier396()));
							}
							else
								throw new InvalidWireTypeException(2, "Endpoints");
							break;
					}
				}
			}

			/// <summary>
			/// Returns the cached total when called again with the same cache id, so nested
			/// GetMessageSize calls and the later write share one computation. A new id (compared
			/// by reference) forces a recount.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int size = 0;
				if (Version != null)
					size += identifier1008.GetTagSize(1) + identifier1008.GetStringSize(Version);

				// Null elements are skipped here exactly as in Serialize, so the measured size
				// matches the bytes written.
				if (Endpoints != null && Endpoints.Count > 0)
				{
					foreach (var obj_var in Endpoints)
						if (obj_var != null)
							size += identifier1008.GetTagSize(2) + identifier1008.GetMessageSize(obj_var, sizeCacheId);
				}

				// The cache is stored only after a full count. An exception part way through
				// leaves the previous cache in place.
				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Blocking or callback wrapper for call 225. The subclass supplies Convert to turn the raw
		/// reply into T.
		/// </summary>
		public abstract class identifier434<T>
		{
			public identifier105 Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public System.String LastVersion;
			public System.Collections.Generic.List<identifier421> Endpoints;

			public T Call()
			{
				// The blocking path never sets inUse, so it can be repeated freely and does not
				// block a later CallAsync.
				return Convert(Channel.Call<identifier428, identifier431, PlayerIOError>(225, new identifier428 { LastVersion = LastVersion, Endpoints = Endpoints }));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// Each instance allows only one asynchronous call in its lifetime. inUse is never
				// cleared, so a second CallAsync on the same instance always throws, even after
				// the first call has finished.
				if (inUse == false)
				{
					inUse = true;
					// The callback is stored before the call starts, because success may run
					// before Channel.Call returns.
					this.onSuccess = onSuccess;

					Channel.Call<identifier428, identifier431, PlayerIOError>(225, new identifier428 { LastVersion = LastVersion, Endpoints = Endpoints }, success, onError);
				}
				else
					throw new Exception("Caller already in use");
			}

			private void success(identifier431 output)
			{
				// Convert runs even when no success callback was given. Any exception it throws
				// comes from the success path, not from onError.
				var output_T = Convert(output);
				if (onSuccess != null)
					onSuccess(output_T);
			}

			public abstract T Convert(identifier431 output);
		}

		/// <summary>
		/// Request for call 241: a type string, data entries and recipient strings, written as
		/// fields 1, 2 and 3.
		/// </summary>
		public class identifier435 : identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private System.String _requestType;
			public System.String identifier436
			{
				get { return _requestType; }
				set { _requestType = value;}
			}
			private System.Collections.Generic.List<identifier116> _requestData;
			public System.Collections.Generic.List<identifier116> identifier437
			{
				get { return _requestData; }
				set { _requestData = value; }
			}
			private System.Collections.Generic.List<System.String> _requestRecipients;
			public System.Collections.Generic.List<System.String> identifier438
			{
				get { return _requestRecipients; }
				set { _requestRecipients = value; }
			}

			/// <summary>
			/// Fields are written in field-number order. A null string or list, or an empty list,
			/// writes nothing, so on the receiving side empty and absent cannot be told apart.
			/// </summary>
			public void Serialize(identifier1009 writer, object sizeCacheId)
			{
				if (identifier436 != null)
				{
					writer.WriteTag(1, identifier987.LengthDelimited);
					writer.WriteString(identifier436);
				}

				if (identifier437 != null && identifier437.Count > 0)
				{
					foreach (var obj_var in identifier437)
					{
						// Null list elements are dropped silently. For example, a list of 3
						// recipients with one null goes out as 2 tagged strings.
						if (obj_var != null)
						{
							writer.WriteTag(2, identifier987.LengthDelimited);
							writer.WriteMessage(obj_var, sizeCacheId);
						}
					}
				}

				if (identifier438 != null && identifier438.Count > 0)
				{
					foreach (var obj_var in identifier438)
					{
						if (obj_var != null)
						{
							writer.WriteTag(3, identifier987.LengthDelimited);
							writer.WriteString(obj_var);
						}
					}
				}
			}


			public void Deserialize(identifier1007 reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == identifier987.LengthDelimited)
								identifier436 = reader.ReadString();
							else
								throw new InvalidWireTypeException(1, "RequestType");
							break;
						case 2:
							if (wireType == identifier987.LengthDelimited)
							{
								if (identifier437 == null)
									identifier437 = new List<identifier116>();

								identifier437.Add(reader.ReadMessage<identifier116>(new identifier116()));
							}
							else
								throw new InvalidWireTypeException(2, "RequestData");
							break;
						case 3:
							if (wireType == identifier987.LengthDelimited)
							{
								if (identifier438 == null)
									identifier438 = new List<string>();

								identifier438.Add(reader.ReadString());
							}
							else
								throw new InvalidWireTypeException(3, "RequestRecipients");
							break;
					}
				}
			}

			/// <summary>
			/// Must stay in step with Serialize. Every field skipped here must also be skipped
			/// there, or the length prefix that the enclosing writer writes will be wrong.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int size = 0;
				if (identifier436 != null)
					size += identifier1008.GetTagSize(1) + identifier1008.GetStringSize(identifier436);
				if (identifier437 != null && identifier437.Count > 0)
				{
					foreach (var obj_var in identifier437)
						if (obj_var != null)
							size += identifier1008.GetTagSize(2) + identifier1008.GetMessageSize(obj_var, sizeCacheId);
				}
				if (identifier438 != null && identifier438.Count > 0)
				{
					foreach (var obj_var in identifier438)
						if (obj_var != null)
							size += identifier1008.GetTagSize(3) + identifier1008.GetStringSize(obj_var);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Empty reply for call 241. It writes and measures zero bytes and skips every field it
		/// reads.
		/// </summary>
		public class identifier439 : identifier983
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(identifier1009 writer, object sizeCacheId)
			{
			}

			public void Deserialize(identifier1007 reader)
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
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int size = 0;

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Wrapper for call 241. RequestData is a string dictionary turned into wire entries by
		/// identifier29.Convert on each call; the reply carries no data.
		/// </summary>
		public class identifier440
		{
			public identifier105 Channel;
			private bool inUse;
			private Callback onSuccess;
			public System.String RequestType;
			public System.Collections.Generic.Dictionary<System.String, System.String> RequestData;
			public System.Collections.Generic.List<System.String> RequestRecipients;

			public void Call()
			{
				Channel.Call<identifier435, identifier439, PlayerIOError>(241, new identifier435 { identifier436 = RequestType, identifier437 = identifier29.Convert(RequestData), identifier438 = RequestRecipients });
			}

			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse == false)
				{
					inUse = true;
					this.onSuccess = onSuccess;

					// The dictionary is converted when CallAsync is invoked, so later changes to
					// RequestData do not affect a call already sent.
					Channel.Call<identifier435, identifier439, PlayerIOError>(241, new identifier435 { identifier436 = RequestType, identifier437 = identifier29.Convert(RequestData), identifier438 = RequestRecipients }, success, onError);
				}
				else
					throw new Exception("Caller already in use");
			}

			/// <summary>
			/// The empty reply is discarded. The success callback takes no arguments.
			/// </summary>
			private void success(identifier439 output)
			{
				if (onSuccess != null)
					onSuccess();
			}
		}

		/// <summary>
		/// Request for call 244: zero or more play-code strings, each written as its own field-1
		/// entry.
		/// </summary>
		public class identifier441 : identifier983
		{
			private object cachedSizeId;
			private int cachedSize;

			private System.Collections.Generic.List<System.String> _playCodes;
			public System.Collections.Generic.List<System.String> identifier442
			{
				get { return _playCodes; }
				set { _playCodes = value; }
			}

			public void Serialize(identifier1009 writer, object sizeCacheId)
			{
				if (identifier442 != null && identifier442.Count > 0)
				{
					foreach (var obj_var in identifier442)
					{
						if (obj_var != null)
						{
							writer.WriteTag(1, identifier987.LengthDelimited);
							writer.WriteString(obj_var);
						}
					}
				}
			}


			public void Deserialize(identifier1007 reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == identifier987.LengthDelimited)
							{
								if (identifier442 == null)
									identifier442 = new List<string>();

								identifier442.Add(reader.ReadString());
							}
							else
								throw new InvalidWireTypeException(1, "PlayCodes");
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int size = 0;
				if (identifier442 != null && identifier442.Count > 0)
				{
					foreach (var obj_var in identifier442)
						if (obj_var != null)
							size += identifier1008.GetTagSize(1) + identifier1008.GetStringSize(obj_var);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Reply for call 244: request entries, a more-waiting flag and new play-code strings, as
		/// fields 1, 2 and 3.
		/// </summary>
		public class identifier443 : identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<identifier447> _requests;
			public System.Collections.Generic.List<identifier447> identifier444
			{
				get { return _requests; }
				set { _requests = value; }
			}
			private bool _moreRequestsWaiting;
			public bool identifier445
			{
				get { return _moreRequestsWaiting; }
				set { _moreRequestsWaiting = value; }
			}
			private System.Collections.Generic.List<System.String> _newPlayCodes;
			public System.Collections.Generic.List<System.String> identifier446
			{
				get { return _newPlayCodes; }
				set { _newPlayCodes = value; }
			}

			public void Serialize(identifier1009 writer, object sizeCacheId)
			{
				if (identifier444 != null && identifier444.Count > 0)
				{
					foreach (var obj_var in identifier444)
					{
						if (obj_var != null)
						{
							writer.WriteTag(1, identifier987.LengthDelimited);
							writer.WriteMessage(obj_var, sizeCacheId);
						}
					}
				}

				// false is the default and is not written. A reader that sees no field 2 keeps the
				// bool at false, which gives the same value.
				if (identifier445 != false)
				{
					writer.WriteTag(2, identifier987.Varint);
					writer.WriteBool(identifier445);
				}

				if (identifier446 != null && identifier446.Count > 0)
				{
					foreach (var obj_var in identifier446)
					{
						if (obj_var != null)
						{
							writer.WriteTag(3, identifier987.LengthDelimited);
							writer.WriteString(obj_var);
						}
					}
				}
			}


			public void Deserialize(identifier1007 reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == identifier987.LengthDelimited)
							{
								if (identifier444 == null)
									identifier444 = new List<identifier447>();

								identifier444.Add(reader.ReadMessage<identifier447>(new identifier447()));
							}
							else
								throw new InvalidWireTypeException(1, "Requests");
							break;
						case 2:
							if (wireType == identifier987.Varint)
								identifier445 = reader.ReadBool();
							else
								throw new InvalidWireTypeException(2, "MoreRequestsWaiting");
							break;
						case 3:
							if (wireType == identifier987.LengthDelimited)
							{
								if (identifier446 == null)
									identifier446 = new List<string>();

								identifier446.Add(reader.ReadString());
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
				if (identifier444 != null && identifier444.Count > 0)
				{
					foreach (var obj_var in identifier444)
						if (obj_var != null)
							size += identifier1008.GetTagSize(1) + identifier1008.GetMessageSize(obj_var, sizeCacheId);
				}
				// A true bool adds its tag plus GetBoolSize, and a false one adds nothing,
				// matching Serialize.
				if (identifier445 != false)
					size += identifier1008.GetTagSize(2) + identifier1008.GetBoolSize(identifier445);
				if (identifier446 != null && identifier446.Count > 0)
				{
					foreach (var obj_var in identifier446)
						if (obj_var != null)
							size += identifier1008.GetTagSize(3) + identifier1008.GetStringSize(obj_var);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// One request entry: id, type and sender strings, a 64-bit created value and data entries,
		/// as fields 1 to 5.
		/// </summary>
		public class identifier447 : identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private System.String _id;
			public System.String identifier448
			{
				get { return _id; }
				set { _id = value;}
			}
			private System.String _type;
			public System.String identifier449
			{
				get { return _type; }
				set { _type = value;}
			}
			private System.String _senderUserId;
			public System.String identifier450
			{
				get { return _senderUserId; }
				set { _senderUserId = value;}
			}
			private System.Int64 _created;
			public System.Int64 identifier451
			{
				get { return _created; }
				set { _created = value;}
			}
			private System.Collections.Generic.List<identifier116> _data;
			public System.Collections.Generic.List<identifier116> identifier452
			{
				get { return _data; }
				set { _data = value; }
			}

			public void Serialize(identifier1009 writer, object sizeCacheId)
			{
				if (identifier448 != null)
				{
					writer.WriteTag(1, identifier987.LengthDelimited);
					writer.WriteString(identifier448);
				}

				if (identifier449 != null)
				{
					writer.WriteTag(2, identifier987.LengthDelimited);
					writer.WriteString(identifier449);
				}

				if (identifier450 != null)
				{
					writer.WriteTag(3, identifier987.LengthDelimited);
					writer.WriteString(identifier450);
				}

				// Zero is treated as absent and not written, so a created value of 0 round-trips
				// as 0 without taking any bytes.
				if (identifier451 != 0)
				{
					// Written as a varint through WriteInt64, so the byte count grows with the
					// magnitude of the value. Negative values are sized by GetInt64Size in
					// CalculateSize.
					writer.WriteTag(4, identifier987.Varint);
					writer.WriteInt64(identifier451);
				}

				if (identifier452 != null && identifier452.Count > 0)
				{
					foreach (var obj_var in identifier452)
					{
						if (obj_var != null)
						{
							writer.WriteTag(5, identifier987.LengthDelimited);
							writer.WriteMessage(obj_var, sizeCacheId);
						}
					}
				}
			}


			public void Deserialize(identifier1007 reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == identifier987.LengthDelimited)
								identifier448 = reader.ReadString();
							else
								throw new InvalidWireTypeException(1, "Id");
							break;
						case 2:
							if (wireType == identifier987.LengthDelimited)
								identifier449 = reader.ReadString();
							else
								throw new InvalidWireTypeException(2, "Type");
							break;
						case 3:
							if (wireType == identifier987.LengthDelimited)
								identifier450 = reader.ReadString();
							else
								throw new InvalidWireTypeException(3, "SenderUserId");
							break;
						case 4:
							// A non-varint wire type for field 4 throws rather than being skipped,
							// unlike unknown field numbers.
							if (wireType == identifier987.Varint)
								identifier451 = reader.ReadInt64();
							else
								throw new InvalidWireTypeException(4, "Created");
							break;
						case 5:
							if (wireType == identifier987.LengthDelimited)
							{
								if (identifier452 == null)
									identifier452 = new List<identifier116>();

								identifier452.Add(reader.ReadMessage<identifier116>(new identifier116()));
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
				if (identifier448 != null)
					size += identifier1008.GetTagSize(1) + identifier1008.GetStringSize(identifier448);
				if (identifier449 != null)
					size += identifier1008.GetTagSize(2) + identifier1008.GetStringSize(identifier449);
				if (identifier450 != null)
					size += identifier1008.GetTagSize(3) + identifier1008.GetStringSize(identifier450);
				if (identifier451 != 0)
					size += identifier1008.GetTagSize(4) + identifier1008.GetInt64Size(identifier451);
				if (identifier452 != null && identifier452.Count > 0)
				{
					foreach (var obj_var in identifier452)
						if (obj_var != null)
							size += identifier1008.GetTagSize(5) + identifier1008.GetMessageSize(obj_var, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Wrapper for call 244. It sends PlayCodes and converts the reply through the subclass's
		/// Convert.
		/// </summary>
		public abstract class identifier453<T>
		{
			public identifier105 Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public System.Collections.Generic.List<System.String> PlayCodes;

			public T Call()
			{
				return Convert(Channel.Call<identifier441, identifier443, PlayerIOError>(244, new identifier441 { identifier442 = PlayCodes }));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse == false)
				{
					inUse = true;
					this.onSuccess = onSuccess;

					// Same single-use rule as the other wrappers: a second CallAsync on this
					// instance throws.
					Channel.Call<identifier441, identifier443, PlayerIOError>(244, new identifier441 { identifier442 = PlayCodes }, success, onError);
				}
				else
					throw new Exception("Caller already in use");
			}

			private void success(identifier443 output)
			{
				var output_T = Convert(output);
				if (onSuccess != null)
					onSuccess(output_T);
			}

			public abstract T Convert(identifier443 output);
		}

		/// <summary>
		/// Request for call 247: request id strings, each as its own field-1 entry. A null or empty
		/// list sends an empty message.
		/// </summary>
		public class identifier454 : identifier983
		{
			private object cachedSizeId;
			private int cachedSize;

			private System.Collections.Generic.List<System.String> _requestIds;
			public System.Collections.Generic.List<System.String> identifier455
			{
				get { return _requestIds; }
				set { _requestIds = value; }
			}

			public void Serialize(identifier1009 writer, object sizeCacheId)
			{
				if (identifier455 != null && identifier455.Count > 0)
				{
					foreach (var obj_var in identifier455)
					{
						if (obj_var != null)
						{
							writer.WriteTag(1, identifier987.LengthDelimited);
							writer.WriteString(obj_var);
						}
					}
				}
			}


			public void Deserialize(identifier1007 reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == identifier987.LengthDelimited)
							{
								if (identifier455 == null)
									identifier455 = new List<string>();

								identifier455.Add(reader.ReadString());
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
				if (identifier455 != null && identifier455.Count > 0)
				{
					foreach (var obj_var in identifier455)
						if (obj_var != null)
							size += identifier1008.GetTagSize(1) + identifier1008.GetStringSize(obj_var);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Reply for call 247: the remaining request entries and a more-waiting flag, as fields 1
		/// and 2. It has no play-code field.
		/// </summary>
		public class identifier456 : identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<identifier447> _requests;
			public System.Collections.Generic.List<identifier447> identifier457
			{
				get { return _requests; }
				set { _requests = value; }
			}
			private bool _moreRequestsWaiting;
			public bool identifier458
			{
				get { return _moreRequestsWaiting; }
				set { _moreRequestsWaiting = value; }
			}

			public void Serialize(identifier1009 writer, object sizeCacheId)
			{
				if (identifier457 != null && identifier457.Count > 0)
				{
					foreach (var obj_var in identifier457)
					{
						if (obj_var != null)
						{
							writer.WriteTag(1, identifier987.LengthDelimited);
							writer.WriteMessage(obj_var, sizeCacheId);
						}
					}
				}

				if (identifier458 != false)
				{
					writer.WriteTag(2, identifier987.Varint);
					writer.WriteBool(identifier458);
				}
			}


			public void Deserialize(identifier1007 reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == identifier987.LengthDelimited)
							{
								if (identifier457 == null)
									identifier457 = new List<identifier447>();

								identifier457.Add(reader.ReadMessage<identifier447>(new identifier447()));
							}
							else
								throw new InvalidWireTypeException(1, "Requests");
							break;
						case 2:
							if (wireType == identifier987.Varint)
								identifier458 = reader.ReadBool();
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
				if (identifier457 != null && identifier457.Count > 0)
				{
					foreach (var obj_var in identifier457)
						if (obj_var != null)
							size += identifier1008.GetTagSize(1) + identifier1008.GetMessageSize(obj_var, sizeCacheId);
				}
				if (identifier458 != false)
					size += identifier1008.GetTagSize(2) + identifier1008.GetBoolSize(identifier458);

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Wrapper for call 247. It sends RequestIds and converts the reply through Convert.
		/// </summary>
		public abstract class identifier459<T>
		{
			public identifier105 Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public System.Collections.Generic.List<System.String> RequestIds;

			public T Call()
			{
				return Convert(Channel.Call<identifier454, identifier456, PlayerIOError>(247, new identifier454 { identifier455 = RequestIds }));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse == false)
				{
					inUse = true;
					this.onSuccess = onSuccess;

					Channel.Call<identifier454, identifier456, PlayerIOError>(247, new identifier454 { identifier455 = RequestIds }, success, onError);
				}
				else
					throw new Exception("Caller already in use");
			}

			private void success(identifier456 output)
			{
				var output_T = Convert(output);
				if (onSuccess != null)
					onSuccess(output_T);
			}

			public abstract T Convert(identifier456 output);
		}

		/// <summary>
		/// Request carrying one optional version string as field 1. A null value sends an empty
		/// message.
		/// </summary>
		public class identifier460 : identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private System.String _lastVersion;
			public System.String identifier461
			{
				get { return _lastVersion; }
				set { _lastVersion = value;}
			}

			public void Serialize(identifier1009 writer, object sizeCacheId)
			{
				if (identifier461 != null)
				{
					writer.WriteTag(1, identifier987.LengthDelimited);
					writer.WriteString(identifier461);
				}
			}


			public void Deserialize(identifier1007 reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == identifier987.LengthDelimited)
								identifier461 = reader.ReadString();
							else
								throw new InvalidWireTypeException(1, "LastVersion");
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int size = 0;
				if (identifier461 != null)
					size += identifier1008.GetTagSize(1) + identifier1008.GetStringSize(identifier461);

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		public partial class identifier462 : identifier983
		{
			private object cachedSizeId;
			private int cachedSize;
			private System.String _version;
			public System.String identifier463
			{
				get { return _version; }
				set { _version = value;}
			}
			private System.Collections.Generic.List<identifier465> _achievements;
			public System.Collections.Generic.List<identifier465> identifier464
			{
				get { return _achievements; }
				set { _achievements = value; }
			}

			public void Serialize(identifier1009 writer, object sizeCacheId)
			{
				if (identifier463 != null)
				{
					writer.WriteTag(1, identifier987.LengthDelimited);
					writer.WriteString(identifier463);
				}

				if (identifier464 != null && identifier464.Count > 0)
				{
					foreach (var obj_var in identifier464)
					{
						if (obj_var != null)
						{
							writer.WriteTag(2, identifier987.LengthDelimited);
							writer.WriteMessage(obj_var, sizeCacheId);
						}
					}
				}
			}


			public void Deserialize(identifier1007 reader)
			{
				while (reader.ReadHeader(out var fieldNumber, out var wireType))
				{
					switch (fieldNumber)
					{
						default:
							reader.Skip(fieldNumber, wireType);
							break;
						case 1:
							if (wireType == identifier987.LengthDelimited)
								identifier463 = reader.ReadString();
							else
								throw new InvalidWireTypeException(1, "Version");
							break;
						case 2:
							if (wireType == identifier987.LengthDelimited)
							{
								// Created on the first achievement entry, so a reply without
								// achievements leaves the list null.
								if (identifier464 == null)
									identifier464 = new List<identifier465>();

								identifier464.Add(reader.ReadMessage<identifier465>(new identifier465()));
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
