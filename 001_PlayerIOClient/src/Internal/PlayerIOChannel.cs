/*
 * Defines request and response messages for payment, partner-pay and notification calls, plus the
 * caller classes that send them over a PlayerIOChannel. Each message class writes its non-default
 * fields as numbered, typed records through a MessageWriter and reads them back from a
 * MessageReader. It also reports its encoded byte count from CalculateSize, caching that count
 * against the sizeCacheId object it was given. A caller copies its public argument fields into an
 * args message and hands it to Channel.Call with a fixed call number. The synchronous Call returns
 * the converted output directly, while CallAsync routes it through a private success method into
 * the stored callback.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PlayerIOClient.Internal {
public abstract partial class PlayerIOChannel {
    // MESSAGES
	public class PayVaultPaymentInfoArgs : ISerializable
	{
	    
	    /// <summary>
	    /// cachedSizeId holds the object reference of the last id CalculateSize was asked for, and
	    /// cachedSize holds that call's total. They are compared by reference, so a new id object
	    /// forces a fresh count.
	    /// </summary>
	    private object cachedSizeId = null;
	    private int cachedSize = 0;

        string _Provider = null;

        public string Provider {
            get { return _Provider; }
            set { _Provider = value; }
        }

        List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry> _PurchaseArguments = null;

        public List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry> PurchaseArguments {
            get { return _PurchaseArguments; }
            set { _PurchaseArguments = value; }
        }

        List<global::PlayerIOClient.Internal.PlayerIOChannel.Item> _Items = null;

        public List<global::PlayerIOClient.Internal.PlayerIOChannel.Item> Items {
            get { return _Items; }
            set { _Items = value; }
        }

	    
		/// <summary>
		/// Writes fields in tag order 1, 2, 3. A null Provider writes nothing, and so does a null
		/// or empty list, so the reader sees those fields as absent and leaves the matching
		/// properties null.
		/// </summary>
		public void Serialize(MessageWriter writer, object sizeCacheId)
		{
			if (Provider != null) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteString(Provider);
			}
		    if (PurchaseArguments != null && PurchaseArguments.Count > 0) {
			    // Null entries are skipped here and in CalculateSize alike, so the counted size
			    // matches the bytes written. For example, PurchaseArguments of [a, null, b] yields
			    // exactly two field-2 records.
			    foreach(PlayerIOChannel.KeyValuePairEntry e in PurchaseArguments) {
				    if(e != null) {
					    writer.WriteTag(2, WireType.LengthDelimited);
					    // The same sizeCacheId is passed to the nested write, keeping the whole
					    // message tree on one sizing pass.
					    writer.WriteMessage(e, sizeCacheId);
				    }
			    }
		    }
		    if (Items != null && Items.Count > 0) {
			    foreach(PlayerIOChannel.Item e in Items) {
				    if(e != null) {
					    writer.WriteTag(3, WireType.LengthDelimited);
					    writer.WriteMessage(e, sizeCacheId);
				    }
			    }
		    }
		}
		
	    /// <summary>
	    /// Reads headers until ReadHeader returns false. Fields may arrive in any order, and the
	    /// same field may arrive more than once.
	    /// </summary>
	    public void Deserialize(MessageReader reader)
		{
			int field;
			WireType phase;
			while(reader.ReadHeader(out field, out phase)) {
			    switch(field) {
                    case 1:
					if (phase == WireType.LengthDelimited) {
						// A repeated field 1 overwrites the earlier string, so the last value read
						// wins.
						Provider = reader.ReadString();
					} else {
						// A known field with the wrong wire type stops decoding with an exception.
						// Fields already read before it stay set on this object.
						throw new InvalidWireTypeException(1, "Provider");
					}
                    break;
				    
                    case 2:
					if (phase == WireType.LengthDelimited) {
						// The list is created only when the first entry arrives and is only
						// appended to. Decoding into an object that already holds entries
						// therefore adds to them rather than replacing them.
						if (PurchaseArguments == null) {
							PurchaseArguments = new List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry>();
						}
						// Each field-2 record is one entry: ReadMessage fills a fresh
						// KeyValuePairEntry, and its result is added.
						PurchaseArguments.Add(reader.ReadMessage(new PlayerIOChannel.KeyValuePairEntry()));
					}
                    else {
                    	throw new InvalidWireTypeException(2, "PurchaseArguments");
                    }
                    break;
				    
                    case 3:
					if (phase == WireType.LengthDelimited) {
						if (Items == null) {
							Items = new List<global::PlayerIOClient.Internal.PlayerIOChannel.Item>();
						}
						// Items are decoded the same way as the field-2 entries: one record per
						// Item, appended in arrival order.
						Items.Add(reader.ReadMessage(new PlayerIOChannel.Item()));
					}
                    else {
                    	throw new InvalidWireTypeException(3, "Items");
                    }
                    break;
				    // Unknown field numbers are skipped according to their wire type, so a message
				    // carrying extra fields still decodes.
				    default:
					reader.Skip(field, phase);
				    break;
			    }
			}
		}
	    
	    
        /// <summary>
        /// Returns the byte count Serialize would produce. It adds the tag size plus the value size
        /// for each field Serialize would write, under the same null, empty and null-entry rules. A
        /// second call with the same id object returns the stored total without reading the fields,
        /// so the fields must not change between sizing and writing under one id.
        /// </summary>
        public int CalculateSize(object sizeCacheId)
		{
			if (cachedSizeId == sizeCacheId) return cachedSize;
			
			int value = 0;
			
			if(Provider != null) {
				value += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Provider);
			}
		    
		    if (PurchaseArguments != null && PurchaseArguments.Count > 0) {
                foreach(PlayerIOChannel.KeyValuePairEntry e in PurchaseArguments) {
				    if(e != null) {
					    // Each nested entry counts as its tag plus GetMessageSize under the same
					    // id. This lets nested messages reuse their own cached totals within one
					    // pass.
					    value = value + SerializationUtility.GetTagSize(2) + SerializationUtility.GetMessageSize(e, sizeCacheId);
				    }
			    }
            }
		    
		    if (Items != null && Items.Count > 0) {
                foreach(PlayerIOChannel.Item e in Items) {
				    if(e != null) {
					    value = value + SerializationUtility.GetTagSize(3) + SerializationUtility.GetMessageSize(e, sizeCacheId);
				    }
			    }
            }
			
			// The id is recorded only after the total is complete. The assignment then stores and
			// returns the total in a single expression.
			cachedSizeId = sizeCacheId;
			return cachedSize = value;
		}
	}
	
	/// <summary>
	/// Carries only a repeated field 1 of key/value entries. PayVaultPaymentInfoCall hands it to
	/// Convert after a successful call.
	/// </summary>
	public class PayVaultPaymentInfoOutput : ISerializable
	{
	    
	    private object cachedSizeId = null;
	    private int cachedSize = 0;

        List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry> _ProviderArguments = null;

        public List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry> ProviderArguments {
            get { return _ProviderArguments; }
            set { _ProviderArguments = value; }
        }

	    
		/// <summary>
		/// With no non-null entries, this message encodes to zero bytes, and CalculateSize returns
		/// 0 to match.
		/// </summary>
		public void Serialize(MessageWriter writer, object sizeCacheId)
		{
		    if (ProviderArguments != null && ProviderArguments.Count > 0) {
			    foreach(PlayerIOChannel.KeyValuePairEntry e in ProviderArguments) {
				    if(e != null) {
					    writer.WriteTag(1, WireType.LengthDelimited);
					    writer.WriteMessage(e, sizeCacheId);
				    }
			    }
		    }
		}
		
	    public void Deserialize(MessageReader reader)
		{
			int field;
			WireType phase;
			while(reader.ReadHeader(out field, out phase)) {
			    switch(field) {
				    
                    case 1:
					if (phase == WireType.LengthDelimited) {
						if (ProviderArguments == null) {
							ProviderArguments = new List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry>();
						}
						// Entries accumulate in arrival order; an existing list is extended, not
						// cleared.
						ProviderArguments.Add(reader.ReadMessage(new PlayerIOChannel.KeyValuePairEntry()));
					}
                    else {
                    	throw new InvalidWireTypeException(1, "ProviderArguments");
                    }
                    break;
				    default:
					reader.Skip(field, phase);
				    break;
			    }
			}
		}
	    
	    
        public int CalculateSize(object sizeCacheId)
		{
			// Same caching rule as the other messages: a repeated id object returns the stored
			// total even if ProviderArguments changed in between.
			if (cachedSizeId == sizeCacheId) return cachedSize;
			
			int value = 0;
			
		    if (ProviderArguments != null && ProviderArguments.Count > 0) {
                foreach(PlayerIOChannel.KeyValuePairEntry e in ProviderArguments) {
				    if(e != null) {
					    value = value + SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(e, sizeCacheId);
				    }
			    }
            }
			
			cachedSizeId = sizeCacheId;
			return cachedSize = value;
		}
	}
	
	/// <summary>
	/// Same layout as PayVaultPaymentInfoArgs minus Items: Provider is field 1 and the key/value
	/// entries are field 2.
	/// </summary>
	public class PayVaultUsePaymentInfoArgs : ISerializable
	{
	    
	    private object cachedSizeId = null;
	    private int cachedSize = 0;

        string _Provider = null;

        public string Provider {
            get { return _Provider; }
            set { _Provider = value; }
        }

        List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry> _ProviderArguments = null;

        public List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry> ProviderArguments {
            get { return _ProviderArguments; }
            set { _ProviderArguments = value; }
        }

	    
		public void Serialize(MessageWriter writer, object sizeCacheId)
		{
			if (Provider != null) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteString(Provider);
			}
		    if (ProviderArguments != null && ProviderArguments.Count > 0) {
			    foreach(PlayerIOChannel.KeyValuePairEntry e in ProviderArguments) {
				    if(e != null) {
					    writer.WriteTag(2, WireType.LengthDelimited);
					    writer.WriteMessage(e, sizeCacheId);
				    }
			    }
		    }
		}
		
	    public void Deserialize(MessageReader reader)
		{
			int field;
			WireType phase;
			while(reader.ReadHeader(out field, out phase)) {
			    switch(field) {
                    case 1:
					if (phase == WireType.LengthDelimited) {
						// The last field-1 string read wins when the field repeats.
						Provider = reader.ReadString();
					} else {
						throw new InvalidWireTypeException(1, "Provider");
					}
                    break;
				    
                    case 2:
					if (phase == WireType.LengthDelimited) {
						if (ProviderArguments == null) {
							ProviderArguments = new List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry>();
						}
						ProviderArguments.Add(reader.ReadMessage(new PlayerIOChannel.KeyValuePairEntry()));
					}
                    else {
                    	throw new InvalidWireTypeException(2, "ProviderArguments");
                    }
                    break;
				    default:
					reader.Skip(field, phase);
				    break;
			    }
			}
		}
	    
	    
        public int CalculateSize(object sizeCacheId)
		{
			if (cachedSizeId == sizeCacheId) return cachedSize;
			
			int value = 0;
			
			if(Provider != null) {
				value += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Provider);
			}
		    
		    if (ProviderArguments != null && ProviderArguments.Count > 0) {
                foreach(PlayerIOChannel.KeyValuePairEntry e in ProviderArguments) {
				    if(e != null) {
					    value = value + SerializationUtility.GetTagSize(2) + SerializationUtility.GetMessageSize(e, sizeCacheId);
				    }
			    }
            }
			
			cachedSizeId = sizeCacheId;
			return cachedSize = value;
		}
	}
	
	/// <summary>
	/// Combines a repeated field 1 of key/value entries with a single nested CatalogVaultContents
	/// message in field 2.
	/// </summary>
	public class PayVaultUsePaymentInfoOutput : ISerializable
	{
	    
	    private object cachedSizeId = null;
	    private int cachedSize = 0;

        List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry> _ProviderResults = null;

        public List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry> ProviderResults {
            get { return _ProviderResults; }
            set { _ProviderResults = value; }
        }

        PlayerIOChannel.CatalogVaultContents _VaultContents = null;

        public PlayerIOChannel.CatalogVaultContents VaultContents {
            get { return _VaultContents; }
            set { _VaultContents = value; }
        }

	    
		public void Serialize(MessageWriter writer, object sizeCacheId)
		{
		    if (ProviderResults != null && ProviderResults.Count > 0) {
			    foreach(PlayerIOChannel.KeyValuePairEntry e in ProviderResults) {
				    if(e != null) {
					    writer.WriteTag(1, WireType.LengthDelimited);
					    writer.WriteMessage(e, sizeCacheId);
				    }
			    }
		    }
			// VaultContents is one message, written once when non-null, unlike the repeated
			// entries in field 1.
			if (VaultContents != null) {
				writer.WriteTag(2, WireType.LengthDelimited);
				writer.WriteMessage(VaultContents, sizeCacheId);
			}
		}
		
	    public void Deserialize(MessageReader reader)
		{
			int field;
			WireType phase;
			while(reader.ReadHeader(out field, out phase)) {
			    switch(field) {
				    
                    case 1:
					if (phase == WireType.LengthDelimited) {
						if (ProviderResults == null) {
							ProviderResults = new List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry>();
						}
						ProviderResults.Add(reader.ReadMessage(new PlayerIOChannel.KeyValuePairEntry()));
					}
                    else {
                    	throw new InvalidWireTypeException(1, "ProviderResults");
                    }
                    break;
				    
                    case 2:
					if (phase == WireType.LengthDelimited) {
						// A second field-2 record replaces the earlier VaultContents object
						// instead of merging into it.
						VaultContents = reader.ReadMessage(new PlayerIOChannel.CatalogVaultContents());
					}
                    else {
                    	throw new InvalidWireTypeException(2, "VaultContents");
                    }
                    break;
				    default:
					reader.Skip(field, phase);
				    break;
			    }
			}
		}
	    
	    
        public int CalculateSize(object sizeCacheId)
		{
			if (cachedSizeId == sizeCacheId) return cachedSize;
			
			int value = 0;
			
		    if (ProviderResults != null && ProviderResults.Count > 0) {
                foreach(PlayerIOChannel.KeyValuePairEntry e in ProviderResults) {
				    if(e != null) {
					    value = value + SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(e, sizeCacheId);
				    }
			    }
            }
		    
		    if(VaultContents != null) {
			    // The single nested message adds one tag plus its own size, computed under the
			    // same id as the entries above.
			    value += SerializationUtility.GetTagSize(2) + SerializationUtility.GetMessageSize(VaultContents, sizeCacheId);
		    }
			
			cachedSizeId = sizeCacheId;
			return cachedSize = value;
		}
	}
	
	/// <summary>
	/// Holds a string Key in field 1 and an unsigned Count in field 2, sent by
	/// PartnerPayTriggerCall.
	/// </summary>
	public class PartnerPayTriggerArgs : ISerializable
	{
	    
	    private object cachedSizeId = null;
	    private int cachedSize = 0;

        string _Key = null;

        public string Key {
            get { return _Key; }
            set { _Key = value; }
        }

        uint _Count = 0;

        public uint Count {
            get { return _Count; }
            set { _Count = value; }
        }

	    
		public void Serialize(MessageWriter writer, object sizeCacheId)
		{
			if (Key != null) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteString(Key);
			}
			// A Count of 0 is not written, and a reader that sees no field 2 keeps the default 0.
			// Zero therefore round-trips without any bytes on the wire.
			if (Count != 0) {
				writer.WriteTag(2, WireType.Varint);
				writer.WriteUInt32(Count);
			}
		}
		
	    public void Deserialize(MessageReader reader)
		{
			int field;
			WireType phase;
			while(reader.ReadHeader(out field, out phase)) {
			    switch(field) {
                    case 1:
					if (phase == WireType.LengthDelimited) {
						Key = reader.ReadString();
					} else {
						throw new InvalidWireTypeException(1, "Key");
					}
                    break;
				    
                    case 2:
					// Count must arrive as a varint; any other wire type for field 2 throws.
					if(phase == WireType.Varint) {
						Count = reader.ReadUInt32();
					} else {
						throw new InvalidWireTypeException(2, "Count");
					}
                    break;
				    default:
					reader.Skip(field, phase);
				    break;
			    }
			}
		}
	    
	    
        public int CalculateSize(object sizeCacheId)
		{
			if (cachedSizeId == sizeCacheId) return cachedSize;
			
			int value = 0;
			
			if(Key != null) {
				value += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Key);
			}
		    
		    if(Count != 0) {
				// Counted only when non-zero, mirroring Serialize, so a zero Count adds nothing to
				// the total.
				value += SerializationUtility.GetTagSize(2) + SerializationUtility.GetUInt32Size(Count);
			}
			
			cachedSizeId = sizeCacheId;
			return cachedSize = value;
		}
	}
	
	/// <summary>
	/// Has no fields: it writes nothing, reads and discards whatever it receives, and always sizes
	/// to 0.
	/// </summary>
	public class PartnerPayTriggerOutput : ISerializable
	{
	    
	    private object cachedSizeId = null;
	    private int cachedSize = 0;


	    public void Serialize(MessageWriter writer, object sizeCacheId)
		{
		}
		
	    public void Deserialize(MessageReader reader)
		{
			int field;
			WireType phase;
			while(reader.ReadHeader(out field, out phase)) {
			    // Every incoming field is skipped, so any payload in the reply is tolerated and
			    // dropped.
			    reader.Skip(field, phase);
			}
		}
	    
	    
        public int CalculateSize(object sizeCacheId)
		{
			if (cachedSizeId == sizeCacheId) return cachedSize;
			
			int value = 0;
			
			cachedSizeId = sizeCacheId;
			// The 0 is still cached under the id, following the same pattern as the messages that
			// have fields.
			return cachedSize = value;
		}
	}
	
	/// <summary>
	/// Carries one string, PartnerId, as field 1; a null PartnerId produces an empty message.
	/// </summary>
	public class PartnerPaySetTagArgs : ISerializable
	{
	    
	    private object cachedSizeId = null;
	    private int cachedSize = 0;

        string _PartnerId = null;

        public string PartnerId {
            get { return _PartnerId; }
            set { _PartnerId = value; }
        }

	    
		public void Serialize(MessageWriter writer, object sizeCacheId)
		{
			if (PartnerId != null) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteString(PartnerId);
			}
		}
		
	    public void Deserialize(MessageReader reader)
		{
			int field;
			WireType phase;
			while(reader.ReadHeader(out field, out phase)) {
			    switch(field) {
                    case 1:
					if (phase == WireType.LengthDelimited) {
						PartnerId = reader.ReadString();
					} else {
						throw new InvalidWireTypeException(1, "PartnerId");
					}
                    break;
				    default:
					reader.Skip(field, phase);
				    break;
			    }
			}
		}
	    
	    
        public int CalculateSize(object sizeCacheId)
		{
			if (cachedSizeId == sizeCacheId) return cachedSize;
			
			int value = 0;
			
			if(PartnerId != null) {
				value += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(PartnerId);
			}
			
			cachedSizeId = sizeCacheId;
			return cachedSize = value;
		}
	}
	
	/// <summary>
	/// Empty reply counterpart of PartnerPaySetTagArgs, handled exactly like
	/// PartnerPayTriggerOutput.
	/// </summary>
	public class PartnerPaySetTagOutput : ISerializable
	{
	    
	    private object cachedSizeId = null;
	    private int cachedSize = 0;


	    public void Serialize(MessageWriter writer, object sizeCacheId)
		{
		}
		
	    public void Deserialize(MessageReader reader)
		{
			int field;
			WireType phase;
			while(reader.ReadHeader(out field, out phase)) {
			    reader.Skip(field, phase);
			}
		}
	    
	    
        public int CalculateSize(object sizeCacheId)
		{
			if (cachedSizeId == sizeCacheId) return cachedSize;
			
			int value = 0;
			
			cachedSizeId = sizeCacheId;
			return cachedSize = value;
		}
	}
	
	/// <summary>
	/// Sends LastVersion as field 1 when non-null; a null LastVersion sends an empty message.
	/// </summary>
	public class NotificationsRefreshArgs : ISerializable
	{
	    
	    private object cachedSizeId = null;
	    private int cachedSize = 0;

        string _LastVersion = null;

        public string LastVersion {
            get { return _LastVersion; }
            set { _LastVersion = value; }
        }

	    
		public void Serialize(MessageWriter writer, object sizeCacheId)
		{
			if (LastVersion != null) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteString(LastVersion);
			}
		}
		
	    public void Deserialize(MessageReader reader)
		{
			int field;
			WireType phase;
			while(reader.ReadHeader(out field, out phase)) {
			    switch(field) {
                    case 1:
					if (phase == WireType.LengthDelimited) {
						LastVersion = reader.ReadString();
					} else {
						throw new InvalidWireTypeException(1, "LastVersion");
					}
                    break;
				    default:
					reader.Skip(field, phase);
				    break;
			    }
			}
		}
	    
	    
        public int CalculateSize(object sizeCacheId)
		{
			if (cachedSizeId == sizeCacheId) return cachedSize;
			
			int value = 0;
			
			if(LastVersion != null) {
				value += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(LastVersion);
			}
			
			cachedSizeId = sizeCacheId;
			return cachedSize = value;
		}
	}
	
	/// <summary>
	/// Holds a Version string in field 1 and a repeated list of NotificationsEndpoint messages in
	/// field 2.
	/// </summary>
	public class NotificationsRefreshOutput : ISerializable
	{
	    
	    private object cachedSizeId = null;
	    private int cachedSize = 0;

        string _Version = null;

        public string Version {
            get { return _Version; }
            set { _Version = value; }
        }

        List<global::PlayerIOClient.Internal.PlayerIOChannel.NotificationsEndpoint> _Endpoints = null;

        public List<global::PlayerIOClient.Internal.PlayerIOChannel.NotificationsEndpoint> Endpoints {
            get { return _Endpoints; }
            set { _Endpoints = value; }
        }

	    
		public void Serialize(MessageWriter writer, object sizeCacheId)
		{
			if (Version != null) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteString(Version);
			}
		    if (Endpoints != null && Endpoints.Count > 0) {
			    foreach(PlayerIOChannel.NotificationsEndpoint e in Endpoints) {
				    if(e != null) {
					    writer.WriteTag(2, WireType.LengthDelimited);
					    writer.WriteMessage(e, sizeCacheId);
				    }
			    }
		    }
		}
		
	    public void Deserialize(MessageReader reader)
		{
			int field;
			WireType phase;
			while(reader.ReadHeader(out field, out phase)) {
			    switch(field) {
                    case 1:
					if (phase == WireType.LengthDelimited) {
						Version = reader.ReadString();
					} else {
						throw new InvalidWireTypeException(1, "Version");
					}
                    break;
				    
                    case 2:
					if (phase == WireType.LengthDelimited) {
						if (Endpoints == null) {
							Endpoints = new List<global::PlayerIOClient.Internal.PlayerIOChannel.NotificationsEndpoint>();
						}
						// Each field-2 record decodes into a new NotificationsEndpoint appended to
						// Endpoints, so endpoint order follows arrival order.
						Endpoints.Add(reader.ReadMessage(new PlayerIOChannel.NotificationsEndpoint()));
					}
                    else {
                    	throw new InvalidWireTypeException(2, "Endpoints");
                    }
                    break;
				    default:
					reader.Skip(field, phase);
				    break;
			    }
			}
		}
	    
	    
        public int CalculateSize(object sizeCacheId)
		{
			if (cachedSizeId == sizeCacheId) return cachedSize;
			
			int value = 0;
			
			if(Version != null) {
				value += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Version);
			}
		    
		    if (Endpoints != null && Endpoints.Count > 0) {
                foreach(PlayerIOChannel.NotificationsEndpoint e in Endpoints) {
				    if(e != null) {
					    // Each endpoint's size comes from GetMessageSize with the same id, so the
					    // endpoint's own cached total is reused when the id repeats.
					    value = value + SerializationUtility.GetTagSize(2) + SerializationUtility.GetMessageSize(e, sizeCacheId);
				    }
			    }
            }
			
			cachedSizeId = sizeCacheId;
			return cachedSize = value;
		}
	}
	
	public partial class NotificationsEndpoint : ISerializable
	{
	    
	    /// <summary>
	    /// Same per-id cache pair as the other messages, held here for this endpoint's own size.
	    /// </summary>
	    private object cachedSizeId = null;
	    private int cachedSize = 0;

        string _Type = null;

        public string Type {
            get { return _Type; }
            set { _Type = value; }
        }

        string _Identifier = null;

        public string Identifier {
            get { return _Identifier; }
            set { _Identifier = value; }
        }

        List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry> _Configuration = null;

        public List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry> Configuration {
            get { return _Configuration; }
            set { _Configuration = value; }
        }

        bool _Enabled = false;

        public bool Enabled {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

	    
		/// <summary>
		/// Writes Type, Identifier, the Configuration entries and Enabled in field order 1 to 4.
		/// Null strings and null or empty Configuration are omitted.
		/// </summary>
		public void Serialize(MessageWriter writer, object sizeCacheId)
		{
			if (Type != null) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteString(Type);
			}
			if (Identifier != null) {
				writer.WriteTag(2, WireType.LengthDelimited);
				writer.WriteString(Identifier);
			}
		    if (Configuration != null && Configuration.Count > 0) {
			    foreach(PlayerIOChannel.KeyValuePairEntry e in Configuration) {
				    if(e != null) {
					    writer.WriteTag(3, WireType.LengthDelimited);
					    writer.WriteMessage(e, sizeCacheId);
				    }
			    }
		    }
			// Enabled is written only when true, so false travels as an absent field 4 and decodes
			// back to the default false.
			if (Enabled != false) {
				writer.WriteTag(4, WireType.Varint);
				writer.WriteBool(Enabled);
			}
		}
		
	    public void Deserialize(MessageReader reader)
		{
			int field;
			WireType phase;
			while(reader.ReadHeader(out field, out phase)) {
			    switch(field) {
                    case 1:
					if (phase == WireType.LengthDelimited) {
						Type = reader.ReadString();
					} else {
						throw new InvalidWireTypeException(1, "Type");
					}
                    break;
				    
                    case 2:
					if (phase == WireType.LengthDelimited) {
						Identifier = reader.ReadString();
					} else {
						throw new InvalidWireTypeException(2, "Identifier");
					}
                    break;
				    
                    case 3:
					if (phase == WireType.LengthDelimited) {
						if (Configuration == null) {
							Configuration = new List<global::PlayerIOClient.Internal.PlayerIOChannel.KeyValuePairEntry>();
						}
						// Configuration entries are appended one per field-3 record, following the
						// same lazy-list rule as elsewhere.
						Configuration.Add(reader.ReadMessage(new PlayerIOChannel.KeyValuePairEntry()));
					}
                    else {
                    	throw new InvalidWireTypeException(3, "Configuration");
                    }
                    break;
				    
                    case 4:
					if(phase == WireType.Varint) {
						// Enabled must arrive as a varint; a field 4 with another wire type
						// throws.
						Enabled = reader.ReadBool();
					} else {
						throw new InvalidWireTypeException(4, "Enabled");
					}
                    break;
				    default:
					reader.Skip(field, phase);
				    break;
			    }
			}
		}
	}
	
	
	// ENDPOINTS
	public abstract partial class SpendItemsCaller<T> {
		
		/// <summary>
		/// If inUse is already set, this throws before sending anything. Otherwise it marks the
		/// instance busy, keeps onSuccess for the success method, and sends Items with call number
		/// 178. onError goes straight to the channel.
		/// </summary>
		public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
			if(!inUse) {
				inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call(
                               
                    178,
				    new global::PlayerIOClient.Internal.PlayerIOChannel.SpendItemsInput() {
                        
                        Items = Items
                        
				    },
				    new Callback<global::PlayerIOClient.Internal.PlayerIOChannel.SpendItemsOutput>(success),
				    onError
			    );
			} else {
				throw new Exception("Caller already in use");
			}
		}
		
		/// <summary>
		/// Runs when the channel reports success. Convert maps the output to T, and the conversion
		/// runs even when no onSuccess callback was given.
		/// </summary>
		private void success(global::PlayerIOClient.Internal.PlayerIOChannel.SpendItemsOutput output)
		{
			T res = Convert(output);
			if(this.onSuccess != null) {
				this.onSuccess(res);
			}
		}
	}
	
	/// <summary>
	/// Base for a payment-info request. A subclass supplies Convert, and the user sets Channel and
	/// the public argument fields before calling either Call or CallAsync.
	/// </summary>
	public abstract class PayVaultPaymentInfoCall<T> {
		public PlayerIOChannel Channel;

		/// <summary>
		/// Once CallAsync sets this, it stays set in this class, so a second CallAsync on the same
		/// instance throws. Call neither checks nor sets it.
		/// </summary>
		private bool inUse = false;
		private Callback<T> onSuccess = null;
		    
        public string Provider;
        
        /// <summary>
        /// Kept as a dictionary and turned into KeyValuePairEntry items by Converter.Convert each
        /// time a request is built.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> PurchaseArguments;
        
        /// <summary>
        /// Assigned to the request as the same list reference, so the request sees later changes
        /// made to this list before it is written.
        /// </summary>
        public System.Collections.Generic.List<Item> Items;

		public abstract T Convert(global::PlayerIOClient.Internal.PlayerIOChannel.PayVaultPaymentInfoOutput output);
		
		
		/// <summary>
		/// Sends the request with call number 181 through the channel's blocking Call and returns
		/// Convert applied to the decoded output.
		/// </summary>
		public T Call() {
			return Convert(Channel.Call<PlayerIOChannel.PayVaultPaymentInfoArgs, PayVaultPaymentInfoOutput, PlayerIOError>(
				181,
				new PlayerIOChannel.PayVaultPaymentInfoArgs() {
                    
                    Provider = Provider,
                    
                    PurchaseArguments = Converter.Convert(PurchaseArguments),
                    
                    Items = Items
				}
			));
		}
		
		/// <summary>
		/// Builds the same arguments as Call with the same number 181, so the two paths must be
		/// kept in step when a field is added.
		/// </summary>
		public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
			if(!inUse) {
				inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call(
                               
                    181,
				    new global::PlayerIOClient.Internal.PlayerIOChannel.PayVaultPaymentInfoArgs() {
                        
                        Provider = Provider,
                        
                        PurchaseArguments = Converter.Convert(PurchaseArguments),
                        
                        Items = Items
                        
				    },
				    new Callback<global::PlayerIOClient.Internal.PlayerIOChannel.PayVaultPaymentInfoOutput>(success),
				    onError
			    );
			} else {
				throw new Exception("Caller already in use");
			}
		}
		
		/// <summary>
		/// Converts first, then hands the result to onSuccess only when a callback was stored.
		/// </summary>
		private void success(global::PlayerIOClient.Internal.PlayerIOChannel.PayVaultPaymentInfoOutput output)
		{
			T res = Convert(output);
			if(this.onSuccess != null) {
				this.onSuccess(res);
			}
		}
	}
	
	/// <summary>
	/// Request base for the use-payment-info call, with Provider and a dictionary of provider
	/// arguments, sent with call number 184.
	/// </summary>
	public abstract class PayVaultUsePaymentInfoCall<T> {
		public PlayerIOChannel Channel;

		private bool inUse = false;
		private Callback<T> onSuccess = null;
		    
        public string Provider;
        
        /// <summary>
        /// Flattened by Converter.Convert into KeyValuePairEntry items as field 2 of the args
        /// message.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> ProviderArguments;

		public abstract T Convert(global::PlayerIOClient.Internal.PlayerIOChannel.PayVaultUsePaymentInfoOutput output);
		
		
		/// <summary>
		/// Blocking form: waits on Channel.Call with number 184 and returns Convert of the decoded
		/// output.
		/// </summary>
		public T Call() {
			return Convert(Channel.Call<PlayerIOChannel.PayVaultUsePaymentInfoArgs, PayVaultUsePaymentInfoOutput, PlayerIOError>(
				184,
				new PlayerIOChannel.PayVaultUsePaymentInfoArgs() {
                    
                    Provider = Provider,
                    
                    ProviderArguments = Converter.Convert(ProviderArguments)
				}
			));
		}
		
		/// <summary>
		/// The asynchronous form shares the inUse guard pattern: a second CallAsync on the same
		/// instance throws.
		/// </summary>
		public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
			if(!inUse) {
				inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call(
                               
                    184,
				    new global::PlayerIOClient.Internal.PlayerIOChannel.PayVaultUsePaymentInfoArgs() {
                        
                        Provider = Provider,
                        
                        ProviderArguments = Converter.Convert(ProviderArguments)
                        
				    },
				    new Callback<global::PlayerIOClient.Internal.PlayerIOChannel.PayVaultUsePaymentInfoOutput>(success),
				    onError
			    );
			} else {
				throw new Exception("Caller already in use");
			}
		}
		
		/// <summary>
		/// The result reaches the caller only through Convert; the raw output object is not passed
		/// on.
		/// </summary>
		private void success(global::PlayerIOClient.Internal.PlayerIOChannel.PayVaultUsePaymentInfoOutput output)
		{
			T res = Convert(output);
			if(this.onSuccess != null) {
				this.onSuccess(res);
			}
		}
	}
	
	/// <summary>
	/// Has no Convert and no result type: success carries no value, and Call discards the decoded
	/// empty output.
	/// </summary>
	public class PartnerPayTriggerCall {
		public PlayerIOChannel Channel;

		private bool inUse = false;
		private Callback onSuccess = null;
		    
        public string Key;
        
        /// <summary>
        /// Copied into the args message, where a Count of 0 is left off the wire.
        /// </summary>
        public uint Count;
		
		/// <summary>
		/// Sends Key and Count with call number 200 and returns nothing; the channel's reply object
		/// is not kept.
		/// </summary>
		public void Call() {
            Channel.Call<PlayerIOChannel.PartnerPayTriggerArgs, PlayerIOChannel.PartnerPayTriggerOutput, PlayerIOError>(
                200,
                new PlayerIOChannel.PartnerPayTriggerArgs() {
                    
                    Key = Key,
                    
                    Count = Count
                }
            );
		}
		
		/// <summary>
		/// Uses the non-generic Callback for success because the reply has no fields to convert.
		/// </summary>
		public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
			if(!inUse) {
				inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call(
                               
                    200,
				    new global::PlayerIOClient.Internal.PlayerIOChannel.PartnerPayTriggerArgs() {
                        
                        Key = Key,
                        
                        Count = Count
                        
				    },
				    new Callback<global::PlayerIOClient.Internal.PlayerIOChannel.PartnerPayTriggerOutput>(success),
				    onError
			    );
			} else {
				throw new Exception("Caller already in use");
			}
		}
		
		/// <summary>
		/// The output holds no fields, so it is ignored, and onSuccess is invoked without arguments
		/// when present.
		/// </summary>
		private void success(global::PlayerIOClient.Internal.PlayerIOChannel.PartnerPayTriggerOutput output)
		{
			if(this.onSuccess != null) {
				this.onSuccess();
			}
		}
	}
	
	/// <summary>
	/// Sends a single PartnerId with call number 203 and, like PartnerPayTriggerCall, yields no
	/// result value.
	/// </summary>
	public class PartnerPaySetTagCall {
		public PlayerIOChannel Channel;

		private bool inUse = false;
		private Callback onSuccess = null;
		    
        public string PartnerId;
		
		/// <summary>
		/// Blocking form; the reply is decoded as the empty PartnerPaySetTagOutput and dropped.
		/// </summary>
		public void Call() {
            Channel.Call<PlayerIOChannel.PartnerPaySetTagArgs, PlayerIOChannel.PartnerPaySetTagOutput, PlayerIOError>(
                203,
                new PlayerIOChannel.PartnerPaySetTagArgs() {
                    
                    PartnerId = PartnerId
                }
            );
		}
		
		/// <summary>
		/// Guarded by inUse in the same way as the other callers, so each instance accepts one
		/// asynchronous send.
		/// </summary>
		public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
			if(!inUse) {
				inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call(
                               
                    203,
				    new global::PlayerIOClient.Internal.PlayerIOChannel.PartnerPaySetTagArgs() {
                        
                        PartnerId = PartnerId
                        
				    },
				    new Callback<global::PlayerIOClient.Internal.PlayerIOChannel.PartnerPaySetTagOutput>(success),
				    onError
			    );
			} else {
				throw new Exception("Caller already in use");
			}
		}
		
		/// <summary>
		/// Ignores the empty output and signals completion through the parameterless callback when
		/// one was given.
		/// </summary>
		private void success(global::PlayerIOClient.Internal.PlayerIOChannel.PartnerPaySetTagOutput output)
		{
			if(this.onSuccess != null) {
				this.onSuccess();
			}
		}
	}
}
}
