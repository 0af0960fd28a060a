/*
 * Defines the request and reply messages and the caller wrappers for remote methods 213, 216, 219
 * and 222 on a PlayerIOChannel. Each message writes its set fields as numbered tagged entries
 * through a MessageWriter and reads them back through a MessageReader. Each message also
 * precomputes its encoded size and caches that size against a token object. Each caller copies its
 * public fields into a fresh Args message and hands it, with a fixed method number, to
 * Channel.Call. A blocking Call converts the reply directly, while CallAsync sends the reply
 * through a private success handler and passes failures to the supplied error callback.
 */
using UnityEngine;
using PlayerIOClient;
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public partial class NotificationsEndpoint : ISerializable {
			/// <summary>
			/// Adds up the encoded size of the four fields in the same order and under the same
			/// conditions that serialization uses. A null string, a null or empty Configuration
			/// list, a null entry and a false Enabled all add nothing. The total is cached against
			/// the token: a second call with the same token object returns the stored number
			/// without walking the entries.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				// Object == compares references here, so only the very same token object hits the
				// cache; an equal but distinct object forces a recount.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (Type != null) {
					int tagSize = SerializationUtility.GetTagSize(1);
					size += tagSize + SerializationUtility.GetStringSize(Type);
				}
				if (Identifier != null) {
					int tagSize = SerializationUtility.GetTagSize(2);
					size += tagSize + SerializationUtility.GetStringSize(Identifier);
				}
				// Each non-null configuration entry costs its own field-3 tag plus its message
				// size, so two entries add two tags and two message sizes. The same token is
				// passed down, so nested entries also reuse their cached sizes within one pass.
				if (Configuration != null && Configuration.Count > 0) {
					foreach (PlayerIOChannel.KeyValuePairEntry entry0 in Configuration) {
						if (entry0 != null) {
							int tagSize = SerializationUtility.GetTagSize(3);
							size += tagSize + SerializationUtility.GetMessageSize(entry0, sizeCacheId);
						}
					}
				}
				// False is the default and is left off the wire, so only true adds a field-4 tag
				// and a bool.
				if (Enabled != false) {
					int tagSize = SerializationUtility.GetTagSize(4);
					size += tagSize + SerializationUtility.GetBoolSize(Enabled);
				}
				// The token and the total are stored together; storing only the total would let a
				// later call with an old token return a stale size.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return cachedSize;
			}
		}

		/// <summary>
		/// Base caller for remote method 213, which sends LastVersion; a subclass chooses the
		/// result type T by implementing Convert.
		/// </summary>
		public abstract class NotificationsRefreshCaller<T> {
			public PlayerIOChannel Channel;
			/// <summary>
			/// The first CallAsync sets this flag and nothing in this class clears it, so each
			/// instance accepts one asynchronous call and a second one throws.
			/// </summary>
			bool inUse;
			Callback<T> onSuccess;
			public string LastVersion;
			public abstract T Convert (NotificationsRefreshOutput output);
			/// <summary>
			/// Blocking form: it builds the args from the current LastVersion and converts whatever
			/// Channel.Call returns; it neither checks nor sets inUse.
			/// </summary>
			public T Call () {
				return Convert(Channel.Call<NotificationsRefreshArgs, NotificationsRefreshOutput, PlayerIOError>(213, new NotificationsRefreshArgs {
					LastVersion = LastVersion
				}));
			}

			/// <summary>
			/// onSuccess is stored in a field because the channel delivers the raw output to the
			/// private success handler, which has to find the user's callback later. onError is
			/// handed straight to the channel.
			/// </summary>
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<NotificationsRefreshArgs, NotificationsRefreshOutput, PlayerIOError> (
						213 ,
						new NotificationsRefreshArgs {
						LastVersion = LastVersion
						} ,
						success,
						onError
					);
				} else {
					// Reached when CallAsync has already run once on this instance.
					throw new System.Exception("Caller already in use");
				}
			}
			/// <summary>
			/// The output is converted first, and the stored callback runs only if one was given;
			/// Convert still runs when onSuccess is null.
			/// </summary>
			void success (NotificationsRefreshOutput output) {
				T target = Convert(output);
				if (onSuccess != null) {
					onSuccess(target);
				}
			}
		}

		/// <summary>
		/// Request body for method 216: an optional LastVersion string in field 1, followed by zero
		/// or more NotificationsEndpoint messages, each written as its own field-2 entry.
		/// </summary>
		public class NotificationsRegisterEndpointsArgs : ISerializable {
			string _LastVersion;
			System.Collections.Generic.List<NotificationsEndpoint> _Endpoints;
			/// <summary>
			/// These hold the last token passed to CalculateSize and the size computed for it.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			public string LastVersion {
				get { return _LastVersion; }
				set { this._LastVersion = value; }
			}
			public System.Collections.Generic.List<NotificationsEndpoint> Endpoints {
				get { return _Endpoints; }
				set { this._Endpoints = value; }
			}
			/// <summary>
			/// Fields are written in tag order. A null LastVersion is omitted, and a null or empty
			/// Endpoints list writes nothing, so an empty args object serializes to zero bytes.
			/// Null entries in the list are skipped, matching CalculateSize.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId) {
				if (LastVersion != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(LastVersion);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (PlayerIOChannel.NotificationsEndpoint entry0 in Endpoints) {
						if (entry0 != null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(entry0, sizeCacheId);
						}
					}
				}
			}
			/// <summary>
			/// Reads tagged fields until the reader reports no further header. If field 1 appears
			/// twice, the later string wins, and each field-2 entry is appended. A known field with
			/// the wrong wire type throws InvalidWireTypeException, while unknown tags are skipped.
			/// </summary>
			public void Deserialize (MessageReader reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					int field = tag;
					switch(field) {
					case 1:
						{
							if (wt == WireType.LengthDelimited) {
								this.LastVersion = reader.ReadString();
							} else {
								throw new InvalidWireTypeException(1, "LastVersion");
							}
						}break;
					case 2:
						{
							if (wt == WireType.LengthDelimited) {
								// The list is created on the first endpoint entry, so a message
								// with no endpoints leaves Endpoints null rather than empty.
								if (Endpoints == null) {
									Endpoints = new System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint>();
								}
								// Each entry is read into a fresh NotificationsEndpoint, so
								// decoded entries never share an instance.
								Endpoints.Add(reader.ReadMessage<PlayerIOChannel.NotificationsEndpoint>(new PlayerIOChannel.NotificationsEndpoint()));
							} else {
								throw new InvalidWireTypeException(2, "Endpoints");
							}
						}break;
					default:
						reader.Skip(tag, wt);
						break;
					}
				}
			}
			/// <summary>
			/// This must match Serialize condition for condition, or the precomputed size will
			/// disagree with the bytes written. Example: with LastVersion set and three endpoints,
			/// one of them null, the size is one field-1 tag plus the string size, plus two field-2
			/// tags and two message sizes.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (LastVersion != null) {
					int tagSize = SerializationUtility.GetTagSize(1);
					size += tagSize + SerializationUtility.GetStringSize(LastVersion);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (PlayerIOChannel.NotificationsEndpoint entry0 in Endpoints) {
						if (entry0 != null) {
							int tagSize = SerializationUtility.GetTagSize(2);
							size += tagSize + SerializationUtility.GetMessageSize(entry0, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return cachedSize;
			}
		}

		/// <summary>
		/// Reply for method 216, laid out like the args: a Version string in field 1 and the
		/// resulting endpoint list in repeated field 2.
		/// </summary>
		public class NotificationsRegisterEndpointsOutput : ISerializable {
			string _Version;
			System.Collections.Generic.List<NotificationsEndpoint> _Endpoints;
			object cachedSizeId;
			int cachedSize;
			public string Version {
				get { return _Version; }
				set { this._Version = value; }
			}
			public System.Collections.Generic.List<NotificationsEndpoint> Endpoints {
				get { return _Endpoints; }
				set { this._Endpoints = value; }
			}
			/// <summary>
			/// Uses the same omission rules as the args: a null Version, a null or empty list and
			/// null entries produce no bytes.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId) {
				if (Version != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Version);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (PlayerIOChannel.NotificationsEndpoint entry0 in Endpoints) {
						if (entry0 != null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(entry0, sizeCacheId);
						}
					}
				}
			}
			/// <summary>
			/// Endpoints stays null when the reply has no field-2 entries, so readers of this
			/// output must check for null before iterating.
			/// </summary>
			public void Deserialize (MessageReader reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					int field = tag;
					switch(field) {
					case 1:
						{
							if (wt == WireType.LengthDelimited) {
								this.Version = reader.ReadString();
							} else {
								throw new InvalidWireTypeException(1, "Version");
							}
						}break;
					case 2:
						{
							if (wt == WireType.LengthDelimited) {
								if (Endpoints == null) {
									Endpoints = new System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint>();
								}
								Endpoints.Add(reader.ReadMessage<PlayerIOChannel.NotificationsEndpoint>(new PlayerIOChannel.NotificationsEndpoint()));
							} else {
								throw new InvalidWireTypeException(2, "Endpoints");
							}
						}break;
					default:
						reader.Skip(tag, wt);
						break;
					}
				}
			}
			/// <summary>
			/// Counts exactly what Serialize writes and caches the total per token object.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (Version != null) {
					int tagSize = SerializationUtility.GetTagSize(1);
					size += tagSize + SerializationUtility.GetStringSize(Version);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (PlayerIOChannel.NotificationsEndpoint entry0 in Endpoints) {
						if (entry0 != null) {
							int tagSize = SerializationUtility.GetTagSize(2);
							size += tagSize + SerializationUtility.GetMessageSize(entry0, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return cachedSize;
			}
		}

		/// <summary>
		/// Base caller for method 216; the public LastVersion and Endpoints fields are copied into
		/// a new args object on every call.
		/// </summary>
		public abstract class NotificationsRegisterEndpointsCaller<T> {
			public PlayerIOChannel Channel;
			bool inUse;
			Callback<T> onSuccess;
			public string LastVersion;
			/// <summary>
			/// The args object receives this same list reference, not a copy of it.
			/// </summary>
			public System.Collections.Generic.List<NotificationsEndpoint> Endpoints;
			public abstract T Convert (NotificationsRegisterEndpointsOutput output);
			/// <summary>
			/// Blocking form; unlike CallAsync, it neither checks nor sets inUse.
			/// </summary>
			public T Call () {
				return Convert(Channel.Call<NotificationsRegisterEndpointsArgs, NotificationsRegisterEndpointsOutput, PlayerIOError>(216, new NotificationsRegisterEndpointsArgs {
					LastVersion = LastVersion ,
					Endpoints = Endpoints
				}));
			}

			/// <summary>
			/// One-shot per instance: the first call marks the caller in use and keeps onSuccess
			/// for the success handler, while onError goes directly to the channel.
			/// </summary>
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<NotificationsRegisterEndpointsArgs, NotificationsRegisterEndpointsOutput, PlayerIOError> (
						216 ,
						new NotificationsRegisterEndpointsArgs {
						LastVersion = LastVersion,
						Endpoints = Endpoints
						} ,
						success,
						onError
					);
				} else {
					// Reached on any CallAsync after the first on this instance.
					throw new System.Exception("Caller already in use");
				}
			}
			/// <summary>
			/// The output is converted even when no success callback was supplied.
			/// </summary>
			void success (NotificationsRegisterEndpointsOutput output) {
				T target = Convert(output);
				if (onSuccess != null) {
					onSuccess(target);
				}
			}
		}

		/// <summary>
		/// Request body for method 219, with one repeated field 1 holding Notification messages.
		/// </summary>
		public class NotificationsSendArgs : ISerializable {
			System.Collections.Generic.List<PlayerIOChannel.Notification> _Notifications;
			object cachedSizeId;
			int cachedSize;
			public System.Collections.Generic.List<PlayerIOChannel.Notification> Notifications {
				get { return _Notifications; }
				set { this._Notifications = value; }
			}
			/// <summary>
			/// Nothing is written for a null or empty list, so the request can be zero bytes long.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId) {
				if (Notifications != null && Notifications.Count > 0) {
					foreach (PlayerIOChannel.Notification entry0 in Notifications) {
						if (entry0 != null) {
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(entry0, sizeCacheId);
						}
					}
				}
			}
			/// <summary>
			/// Handles field 1 with an if instead of a switch. A field-1 header with any other wire
			/// type throws, and every other tag is skipped.
			/// </summary>
			public void Deserialize (MessageReader reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					int field = tag;
					if(field == 1) {
						if (wt == WireType.LengthDelimited) {
							if (Notifications == null) {
								Notifications = new System.Collections.Generic.List<PlayerIOChannel.Notification>();
							}
							Notifications.Add(reader.ReadMessage<PlayerIOChannel.Notification>(new PlayerIOChannel.Notification()));
						} else {
							throw new InvalidWireTypeException(1, "Notifications");
						}
						// continue keeps a header that has already been handled from also being
						// passed to reader.Skip.
						continue;
					}
					reader.Skip(tag, wt);
				}
			}
			/// <summary>
			/// Adds one field-1 tag plus the message size for each non-null notification; a null or
			/// empty list gives 0.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (Notifications != null && Notifications.Count > 0) {
					foreach (PlayerIOChannel.Notification entry0 in Notifications) {
						if (entry0 != null) {
							int tagSize = SerializationUtility.GetTagSize(1);
							size += tagSize + SerializationUtility.GetMessageSize(entry0, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return cachedSize;
			}
		}

		/// <summary>
		/// A single notification: a Recipient string in field 1, an EndpointType string in field 2,
		/// and key/value pairs as repeated field-3 messages.
		/// </summary>
		public class Notification : ISerializable {
			string _Recipient;
			string _EndpointType;
			System.Collections.Generic.List<KeyValuePairEntry> _Data;
			object cachedSizeId;
			int cachedSize;
			public string Recipient {
				get { return _Recipient; }
				set { this._Recipient = value; }
			}
			public string EndpointType {
				get { return _EndpointType; }
				set { this._EndpointType = value; }
			}
			public System.Collections.Generic.List<KeyValuePairEntry> Data {
				get { return _Data; }
				set { this._Data = value; }
			}
			/// <summary>
			/// Null strings and a null or empty Data list are omitted, and null pairs inside Data
			/// are skipped.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId) {
				if (Recipient != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Recipient);
				}
				if (EndpointType != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(EndpointType);
				}
				if (Data != null && Data.Count > 0) {
					foreach (PlayerIOChannel.KeyValuePairEntry entry0 in Data) {
						if (entry0 != null) {
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteMessage(entry0, sizeCacheId);
						}
					}
				}
			}
			/// <summary>
			/// Wrong wire types for fields 1 to 3 throw, and any other tag is skipped. Data is
			/// created on the first field-3 entry, so a notification without pairs decodes with
			/// Data null.
			/// </summary>
			public void Deserialize (MessageReader reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					int field = tag;
					switch(field) {
					case 1:
						{
							if (wt == WireType.LengthDelimited) {
								this.Recipient = reader.ReadString();
							} else {
								throw new InvalidWireTypeException(1, "Recipient");
							}
						}break;
					case 2:
						{
							if (wt == WireType.LengthDelimited) {
								this.EndpointType = reader.ReadString();
							} else {
								throw new InvalidWireTypeException(2, "EndpointType");
							}
						}break;
					case 3:
						{
							if (wt == WireType.LengthDelimited) {
								if (Data == null) {
									Data = new System.Collections.Generic.List<PlayerIOChannel.KeyValuePairEntry>();
								}
								Data.Add(reader.ReadMessage<PlayerIOChannel.KeyValuePairEntry>(new PlayerIOChannel.KeyValuePairEntry()));
							} else {
								throw new InvalidWireTypeException(3, "Data");
							}
						}break;
					default:
						reader.Skip(tag, wt);
						break;
					}
				}
			}
			/// <summary>
			/// Example: with Recipient set, EndpointType null and two pairs, the size is one
			/// field-1 tag plus the string size, plus two field-3 tags and two message sizes; field
			/// 2 adds nothing.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (Recipient != null) {
					int tagSize = SerializationUtility.GetTagSize(1);
					size += tagSize + SerializationUtility.GetStringSize(Recipient);
				}
				if (EndpointType != null) {
					int tagSize = SerializationUtility.GetTagSize(2);
					size += tagSize + SerializationUtility.GetStringSize(EndpointType);
				}
				if (Data != null && Data.Count > 0) {
					foreach (PlayerIOChannel.KeyValuePairEntry entry0 in Data) {
						if (entry0 != null) {
							int tagSize = SerializationUtility.GetTagSize(3);
							size += tagSize + SerializationUtility.GetMessageSize(entry0, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return cachedSize;
			}
		}

		/// <summary>
		/// Reply for method 219, which carries no fields.
		/// </summary>
		public class NotificationsSendOutput : ISerializable {
			object cachedSizeId;
			int cachedSize;
			public void Serialize (MessageWriter writer, object sizeCacheId) {
			}
			/// <summary>
			/// Every header is skipped, so any content in the reply is read past and ignored.
			/// </summary>
			public void Deserialize (MessageReader reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					reader.Skip(tag, wt);
				}
			}
			/// <summary>
			/// Always returns 0, but still records the token the same way the other messages do.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return cachedSize;
			}
		}

		/// <summary>
		/// Non-generic caller for method 219: it has no Convert step because the reply has no data,
		/// and it signals success with a parameterless callback.
		/// </summary>
		public class NotificationsSendCaller {
			public PlayerIOChannel Channel;
			bool inUse;
			Callback onSuccess;
			public System.Collections.Generic.List<PlayerIOChannel.Notification> Notifications;
			/// <summary>
			/// Blocking send; the returned output is discarded.
			/// </summary>
			public void Call () {
				Channel.Call<NotificationsSendArgs, NotificationsSendOutput, PlayerIOError>(219, new NotificationsSendArgs {
					Notifications = Notifications
				});
			}

			/// <summary>
			/// Follows the same one-shot rule as the generic callers: the first CallAsync sets
			/// inUse, and any later one throws.
			/// </summary>
			public void CallAsync (Callback onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<NotificationsSendArgs, NotificationsSendOutput, PlayerIOError> (
						219 ,
						new NotificationsSendArgs {
						Notifications = Notifications
						} ,
						success,
						onError
					);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			/// <summary>
			/// The output is ignored; only the stored callback runs, if there is one.
			/// </summary>
			void success (NotificationsSendOutput output) {
				if (onSuccess != null) {
					onSuccess();
				}
			}
		}

		/// <summary>
		/// Request body for method 222: LastVersion in field 1, the targeted endpoints as repeated
		/// NotificationsEndpointId messages in field 2, and the Enabled flag as a varint in field
		/// 3.
		/// </summary>
		public class NotificationsToggleEndpointsArgs : ISerializable {
			string _LastVersion;
			System.Collections.Generic.List<NotificationsEndpointId> _Endpoints;
			bool _Enabled;
			object cachedSizeId;
			int cachedSize;
			public string LastVersion {
				get { return _LastVersion; }
				set { this._LastVersion = value; }
			}
			public System.Collections.Generic.List<NotificationsEndpointId> Endpoints {
				get { return _Endpoints; }
				set { this._Endpoints = value; }
			}
			public bool Enabled {
				get { return _Enabled; }
				set { this._Enabled = value; }
			}
			/// <summary>
			/// Enabled is written only when true. With Enabled false, the request carries just
			/// LastVersion and the ids, and the reader's default of false restores the same value.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId) {
				if (LastVersion != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(LastVersion);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (PlayerIOChannel.NotificationsEndpointId entry0 in Endpoints) {
						if (entry0 != null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(entry0, sizeCacheId);
						}
					}
				}
				if (Enabled != false) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(Enabled);
				}
			}
			/// <summary>
			/// Cases 1 and 2 follow the same rules as the other args, and case 3 accepts only a
			/// varint.
			/// </summary>
			public void Deserialize (MessageReader reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					int field = tag;
					switch(field) {
					case 1:
						{
							if (wt == WireType.LengthDelimited) {
								this.LastVersion = reader.ReadString();
							} else {
								throw new InvalidWireTypeException(1, "LastVersion");
							}
						}break;
					case 2:
						{
							if (wt == WireType.LengthDelimited) {
								if (Endpoints == null) {
									Endpoints = new System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpointId>();
								}
								Endpoints.Add(reader.ReadMessage<PlayerIOChannel.NotificationsEndpointId>(new PlayerIOChannel.NotificationsEndpointId()));
							} else {
								throw new InvalidWireTypeException(2, "Endpoints");
							}
						}break;
					case 3:
						{
							// A tag-3 value that is not a varint throws instead of being read as a
							// bool.
							if (wt == WireType.Varint) {
								this.Enabled = reader.ReadBool();
							} else {
								throw new InvalidWireTypeException(3, "Enabled");
							}
						}break;
					default:
						reader.Skip(tag, wt);
						break;
					}
				}
			}
			/// <summary>
			/// Mirrors Serialize, including leaving out Enabled when it is false.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (LastVersion != null) {
					int tagSize = SerializationUtility.GetTagSize(1);
					size += tagSize + SerializationUtility.GetStringSize(LastVersion);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (PlayerIOChannel.NotificationsEndpointId entry0 in Endpoints) {
						if (entry0 != null) {
							int tagSize = SerializationUtility.GetTagSize(2);
							size += tagSize + SerializationUtility.GetMessageSize(entry0, sizeCacheId);
						}
					}
				}
				if (Enabled != false) {
					int tagSize = SerializationUtility.GetTagSize(3);
					size += tagSize + SerializationUtility.GetBoolSize(Enabled);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return cachedSize;
			}
		}

		/// <summary>
		/// Names an endpoint by two strings, Type in field 1 and Identifier in field 2. It lacks
		/// the Configuration and Enabled fields that NotificationsEndpoint counts.
		/// </summary>
		public class NotificationsEndpointId : ISerializable {
			string _Type;
			string _Identifier;
			object cachedSizeId;
			int cachedSize;
			public string Type {
				get { return _Type; }
				set { this._Type = value; }
			}
			public string Identifier {
				get { return _Identifier; }
				set { this._Identifier = value; }
			}
			/// <summary>
			/// Each string is written only when non-null, so an id with both strings null
			/// serializes to nothing.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId) {
				if (Type != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Type);
				}
				if (Identifier != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Identifier);
				}
			}
			/// <summary>
			/// A repeated field overwrites the earlier value, and unknown tags are skipped.
			/// </summary>
			public void Deserialize (MessageReader reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					int field = tag;
					switch(field) {
					case 1:
						{
							if (wt == WireType.LengthDelimited) {
								this.Type = reader.ReadString();
							} else {
								throw new InvalidWireTypeException(1, "Type");
							}
						}break;
					case 2:
						{
							if (wt == WireType.LengthDelimited) {
								this.Identifier = reader.ReadString();
							} else {
								throw new InvalidWireTypeException(2, "Identifier");
							}
						}break;
					default:
						reader.Skip(tag, wt);
						break;
					}
				}
			}
			/// <summary>
			/// Counts tags and string sizes for the non-null fields only, cached per token.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (Type != null) {
					int tagSize = SerializationUtility.GetTagSize(1);
					size += tagSize + SerializationUtility.GetStringSize(Type);
				}
				if (Identifier != null) {
					int tagSize = SerializationUtility.GetTagSize(2);
					size += tagSize + SerializationUtility.GetStringSize(Identifier);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return cachedSize;
			}
		}

		/// <summary>
		/// Reply for method 222, laid out like the register reply: Version in field 1 and full
		/// NotificationsEndpoint messages in field 2, although the request named endpoints only by
		/// id.
		/// </summary>
		public class NotificationsToggleEndpointsOutput : ISerializable {
			string _Version;
			System.Collections.Generic.List<NotificationsEndpoint> _Endpoints;
			object cachedSizeId;
			int cachedSize;
			public string Version {
				get { return _Version; }
				set { this._Version = value; }
			}
			public System.Collections.Generic.List<NotificationsEndpoint> Endpoints {
				get { return _Endpoints; }
				set { this._Endpoints = value; }
			}
			public void Serialize (MessageWriter writer, object sizeCacheId) {
				if (Version != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Version);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (PlayerIOChannel.NotificationsEndpoint entry0 in Endpoints) {
						if (entry0 != null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(entry0, sizeCacheId);
						}
					}
				}
			}
			/// <summary>
			/// As in the other replies, Endpoints stays null if no field-2 entry arrives.
			/// </summary>
			public void Deserialize (MessageReader reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					int field = tag;
					switch(field) {
					case 1:
						{
							if (wt == WireType.LengthDelimited) {
								this.Version = reader.ReadString();
							} else {
								throw new InvalidWireTypeException(1, "Version");
							}
						}break;
					case 2:
						{
							if (wt == WireType.LengthDelimited) {
								if (Endpoints == null) {
									Endpoints = new System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint>();
								}
								Endpoints.Add(reader.ReadMessage<PlayerIOChannel.NotificationsEndpoint>(new PlayerIOChannel.NotificationsEndpoint()));
							} else {
								throw new InvalidWireTypeException(2, "Endpoints");
							}
						}break;
					default:
						reader.Skip(tag, wt);
						break;
					}
				}
			}
			/// <summary>
			/// Counts exactly what Serialize writes and caches the total per token object.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (Version != null) {
					int tagSize = SerializationUtility.GetTagSize(1);
					size += tagSize + SerializationUtility.GetStringSize(Version);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (PlayerIOChannel.NotificationsEndpoint entry0 in Endpoints) {
						if (entry0 != null) {
							int tagSize = SerializationUtility.GetTagSize(2);
							size += tagSize + SerializationUtility.GetMessageSize(entry0, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return cachedSize;
			}
		}

		/// <summary>
		/// Base caller for method 222; each call copies LastVersion, Endpoints and Enabled into new
		/// args, and a false Enabled reaches the wire only by being omitted.
		/// </summary>
		public abstract class NotificationsToggleEndpointsCaller<T> {
			public PlayerIOChannel Channel;
			bool inUse;
			Callback<T> onSuccess;
			public string LastVersion;
			public System.Collections.Generic.List<NotificationsEndpointId> Endpoints;
			public bool Enabled;
			public abstract T Convert (NotificationsToggleEndpointsOutput output);
			public T Call () {
				return Convert(Channel.Call<NotificationsToggleEndpointsArgs, NotificationsToggleEndpointsOutput, PlayerIOError>(222, new NotificationsToggleEndpointsArgs {
					LastVersion = LastVersion,
					Endpoints = Endpoints,
					Enabled = Enabled
				}));
			}

			/// <summary>
			/// One-shot per instance, like the other callers; onError is passed straight to the
			/// channel.
			/// </summary>
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<NotificationsToggleEndpointsArgs, NotificationsToggleEndpointsOutput, PlayerIOError> (
						222 ,
						new NotificationsToggleEndpointsArgs {
						LastVersion = LastVersion
						,
						Endpoints = Endpoints
						,
						Enabled = Enabled
						} ,
						success,
						onError
					);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			/// <summary>
			/// Converts the reply first, then calls the stored callback if one exists.
			/// </summary>
			void success (NotificationsToggleEndpointsOutput output) {
				T target = Convert(output);
				if (onSuccess != null) {
					onSuccess(target);
				}
			}
		}

		/// <summary>
		/// Request body with LastVersion in field 1 and NotificationsEndpointId entries in field 2:
		/// the toggle args layout without the Enabled flag.
		/// </summary>
		public class NotificationsDeleteEndpointsArgs : ISerializable {
			string _LastVersion;
			System.Collections.Generic.List<NotificationsEndpointId> _Endpoints;
			object cachedSizeId;
			int cachedSize;
			public string LastVersion {
				get { return _LastVersion; }
				set { this._LastVersion = value; }
			}
			public System.Collections.Generic.List<NotificationsEndpointId> Endpoints {
				get { return _Endpoints; }
				set { this._Endpoints = value; }
			}
			/// <summary>
			/// Omits a null LastVersion, a null or empty list and null entries.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId) {
				if (LastVersion != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(LastVersion);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (PlayerIOChannel.NotificationsEndpointId entry0 in Endpoints) {
						if (entry0 != null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(entry0, sizeCacheId);
						}
					}
				}
			}
			/// <summary>
			/// Creates Endpoints on the first field-2 entry; wrong wire types throw, and unknown
			/// tags are skipped.
			/// </summary>
			public void Deserialize (MessageReader reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					int field = tag;
					switch(field) {
					case 1:
						{
							if (wt == WireType.LengthDelimited) {
								this.LastVersion = reader.ReadString();
							} else {
								throw new InvalidWireTypeException(1, "LastVersion");
							}
						}break;
					case 2:
						{
							if (wt == WireType.LengthDelimited) {
								if (Endpoints == null) {
									Endpoints = new System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpointId>();
								}
								Endpoints.Add(reader.ReadMessage<PlayerIOChannel.NotificationsEndpointId>(new PlayerIOChannel.NotificationsEndpointId()));
							} else {
								throw new InvalidWireTypeException(2, "Endpoints");
							}
						}break;
					default:
						reader.Skip(tag, wt);
						break;
					}
				}
			}
			/// <summary>
			/// Counts exactly what Serialize writes, cached per token object.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (LastVersion != null) {
					int tagSize = SerializationUtility.GetTagSize(1);
					size += tagSize + SerializationUtility.GetStringSize(LastVersion);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (PlayerIOChannel.NotificationsEndpointId entry0 in Endpoints) {
						if (entry0 != null) {
							int tagSize = SerializationUtility.GetTagSize(2);
							size += tagSize + SerializationUtility.GetMessageSize(entry0, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return cachedSize;
			}
		}

		public partial class NotificationsDeleteEndpointsOutput : ISerializable {
			/// <summary>
			/// Holds a Version string and a list of full endpoint messages, the same fields as the
			/// other two replies.
			/// </summary>
			string _Version;
			System.Collections.Generic.List<NotificationsEndpoint> _Endpoints;
			object cachedSizeId;
			int cachedSize;
			public string Version {
				get { return _Version; }
				set { this._Version = value; }
			}
			public System.Collections.Generic.List<NotificationsEndpoint> Endpoints {
				get { return _Endpoints; }
				set { this._Endpoints = value; }
			}
			/// <summary>
			/// Writes Version, then each non-null endpoint, omitting null or empty values the same
			/// way as the other replies.
			/// </summary>
			public void Serialize (MessageWriter writer, object sizeCacheId) {
				if (Version != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Version);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (PlayerIOChannel.NotificationsEndpoint entry0 in Endpoints) {
						if (entry0 != null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(entry0, sizeCacheId);
						}
					}
				}
			}
		}
	}
}
