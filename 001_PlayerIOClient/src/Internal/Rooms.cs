/*
 * Defines the request and reply messages for joining, creating and listing rooms, plus generic
 * caller classes that send these requests over a PlayerIOChannel. Each message class has three
 * methods. Serialize writes its set fields with numbered tags. Deserialize reads them back by
 * switching on the field number. CalculateSize computes the encoded length and stores it against a
 * size-cache id object, passing the same id down to nested messages. The callers copy their public
 * fields into a fresh input message, turning dictionaries into KeyValuePairEntry lists through
 * Converter.Convert, then invoke Channel.Call and hand the reply to the subclass's Convert.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class PlayerIOChannel
	{
	public partial class JoinRoomOutput : ISerializable
	{
      /// <summary>
      /// Field 1 on the wire. A null key is left out of the output entirely, so a round trip of
      /// null stays null.
      /// </summary>
      public string JoinKey
      {
		get { return ev; }
		set { ev = value; }
	  } 
      
      /// <summary>
      /// Repeated field 2. Each non-null endpoint is written as its own tagged entry, and reading
      /// appends one entry per tag, creating the list on the first one.
      /// </summary>
      public System.Collections.Generic.List<ConnectionEndpoint> Endpoints
      {
		get { return ew; }
		set { ew = value; }
	  }
	   

      
      /// <summary>
      /// Writes only fields that carry a value: JoinKey when non-null, then one length-delimited
      /// entry per non-null endpoint in list order. A null list and an empty list both write
      /// nothing, so the reader cannot tell them apart and leaves Endpoints null. The sizeCacheId
      /// is passed on to each nested write, matching the id used when sizes were calculated.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
         if (JoinKey != null)
         {
            writer.WriteTag(1, WireType.LengthDelimited);
            writer.WriteString(JoinKey);
         }
         if (Endpoints != null && Endpoints.Count > 0)
         {
			foreach (ConnectionEndpoint message in Endpoints)
           	{
              // Null entries are skipped rather than written, so they vanish after a round trip.
              // The same check in CalculateSize keeps the counted size in step with the bytes
              // written.
              if (message != null)
              {
                 writer.WriteTag(2, WireType.LengthDelimited);
                 writer.WriteMessage(message, sizeCacheId);
              }
			}
         }
         
      }
      
      /// <summary>
      /// Reads header after header until ReadHeader reports no more, each giving a field number and
      /// wire type. Known fields must arrive with the wire type they are written with, or
      /// InvalidWireTypeException names the field. Unknown numbers are skipped, so extra fields in
      /// the input do not stop the parse. A repeated JoinKey overwrites the earlier one, while
      /// endpoints are appended, so reusing an instance keeps any endpoints already present.
      /// </summary>
      public void Deserialize(MessageReader reader)
      {
		int fieldNumber;
		WireType wire;
		while (reader.ReadHeader(out fieldNumber, out wire))
		{
			 int fieldNum = fieldNumber;
			 switch(fieldNum)
			 {
		         case (1):
		         {
			          // JoinKey must come as length-delimited; any other wire type for field 1
			          // aborts the whole parse with an exception.
			          if(wire == WireType.LengthDelimited)
				          JoinKey = reader.ReadString();
							else throw new InvalidWireTypeException(1, "JoinKey");
			          break;
		         }

		         case (2):
		         {
			          if(wire == WireType.LengthDelimited)
			            {
				           if(Endpoints == null)
				             Endpoints = new System.Collections.Generic.List<ConnectionEndpoint>();
				           // Each endpoint is read into a fresh ConnectionEndpoint, so list
				           // entries never share state.
				           Endpoints.Add(reader.ReadMessage<ConnectionEndpoint>(new ConnectionEndpoint()));
			         }
					 
							else throw new InvalidWireTypeException(2, "Endpoints");
			          break;
		         }

		         default:
		             // Skip is given both the number and the wire type of the unrecognized field,
		             // and the loop then continues with the next header.
		             reader.Skip(fieldNumber, wire);
			           break;
	       }
       }
      }
      
      /// <summary>
      /// Returns the stored size when called again with the same id object, without looking at the
      /// current properties. Changes made after a count under an id are only seen once a different
      /// id is passed. The sum mirrors Serialize: tag plus string size for a non-null JoinKey, and
      /// tag plus nested size for each non-null endpoint. Example: a null key and endpoints [a,
      /// null, b] give two field 2 tag sizes plus the sizes of a and b.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
		// The comparison on object is by reference, so two distinct id objects never match, even
		// if they hold equal values.
		if (cachedSizeId == sizeCacheId)
		    return cachedSize;
         int __size = 0;
         if (JoinKey != null)
         {
            __size += SerializationUtility.GetTagSize(1);
            __size += SerializationUtility.GetStringSize(JoinKey);
         }
         if (Endpoints != null && Endpoints.Count > 0)
         {
			foreach (ConnectionEndpoint message in Endpoints)
            {
               if (message != null)
               {
                  __size += SerializationUtility.GetTagSize(2);
                  __size += SerializationUtility.GetMessageSize(message, sizeCacheId);
               }
			}
         }
         // Id and size are stored together so the next call with this id takes the early return
         // above.
         cachedSizeId = sizeCacheId;
         return cachedSize = __size;
      }

		public JoinRoomOutput() {}
	}

	/// <summary>
	/// One server address and port, carried as a nested message inside both the join and the create
	/// replies.
	/// </summary>
	public class ConnectionEndpoint : ISerializable
	{
		/// <summary>
		/// Id object of the last CalculateSize call and the size computed then; together they form
		/// a one-entry cache.
		/// </summary>
		private object __cachedSizeId;
		private int __cachedSize;

      private string _Address;
      public string Address
      {
		get { return _Address; }
		set { _Address = value; }
	  } 
      
      /// <summary>
      /// Varint field 2. A port of 0 is not written, so after a round trip it cannot be told apart
      /// from an absent port.
      /// </summary>
      private int _Port;
      public int Port
      {
		get { return _Port; }
		set { _Port = value; }
	  } 
      
      /// <summary>
      /// Writes Address then Port, the same order and conditions CalculateSize uses when counting.
      /// </summary>
      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
         if (Address != null)
         {
            writer.WriteTag(1, WireType.LengthDelimited);
            writer.WriteString(Address);
         }
         if (Port != 0)
         {
            writer.WriteTag(2, WireType.Varint);
            writer.WriteInt32(Port);
         }
         
      }
      
      public void Deserialize(MessageReader reader)
      {
		int fieldNumber;
		WireType wire;
		while (reader.ReadHeader(out fieldNumber, out wire))
		{
			 int fieldNum = fieldNumber;
			 switch(fieldNum)
			 {
		         case (1):
		         {
			          if(wire == WireType.LengthDelimited)
				          Address = reader.ReadString();
							else throw new InvalidWireTypeException(1, "Address");
			          break;
		         }

		         case (2):
		         {
			          // Port must come as a varint; a length-delimited value under field 2 throws
			          // rather than being skipped.
			          if(wire == WireType.Varint)
				          Port = reader.ReadInt32();
							else throw new InvalidWireTypeException(2, "Port");
			          break;
		         }

		         default:
		             reader.Skip(fieldNumber, wire);
			           break;
	       }
       }
      }
      
      /// <summary>
      /// Example: Address null and Port 0 count as 0. With Port 7 and no address, only the field 2
      /// tag size and the varint size of 7 are counted.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
		if (__cachedSizeId == sizeCacheId)
		    return __cachedSize;
         int __size = 0;
         if (Address != null)
         {
            __size += SerializationUtility.GetTagSize(1);
            __size += SerializationUtility.GetStringSize(Address);
         }
         if (Port != 0)
         {
            __size += SerializationUtility.GetTagSize(2);
            __size += SerializationUtility.GetInt32Size(Port);
         }
         __cachedSizeId = sizeCacheId;
         return __cachedSize = __size;
      }

		public ConnectionEndpoint() {}   
	}

	/// <summary>
	/// Base for typed join requests. A subclass supplies Convert, and the user fills Channel,
	/// RoomId, JoinData and IsDevRoom before calling Call or CallAsync. The input message is built
	/// at call time, so later changes to these fields affect only later calls.
	/// </summary>
	public abstract class JoinRoomCaller<T>
	   {
		public PlayerIOChannel Channel;
		/// <summary>
		/// Set by the first CallAsync and never cleared within this class, so each instance serves
		/// at most one asynchronous request.
		/// </summary>
		private bool inUse;
		private Callback<T> onSuccess;

      
      public string RoomId;
	  
      
      /// <summary>
      /// Plain key/value pairs that Converter.Convert turns into the KeyValuePairEntry list carried
      /// by the input message.
      /// </summary>
      public Dictionary<string, string> JoinData;
	  
      
      public bool IsDevRoom;
	  

		/// <summary>
		/// Maps the raw reply into the caller's result type; used on both the synchronous and the
		/// asynchronous path.
		/// </summary>
		public abstract T Convert(JoinRoomOutput output);
		
		/// <summary>
		/// Sends the request through Channel.Call and converts the reply it returns. Unlike
		/// CallAsync, this neither checks nor sets inUse, so it can be called repeatedly, even
		/// after an asynchronous call.
		/// </summary>
		public T Call()
		{
			return Convert(Channel.Call<JoinRoomInput, JoinRoomOutput, PlayerIOError>(24, new JoinRoomInput{RoomId = RoomId, JoinData = Converter.Convert(JoinData), IsDevRoom = IsDevRoom}));
		}

		/// <summary>
		/// Throws if this instance has already started an asynchronous call. Otherwise it records
		/// the success callback and then sends, passing onError straight through to the channel
		/// without wrapping.
		/// </summary>
		public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
		{
			if (!inUse)
			{
				// Set before the request goes out, so a second CallAsync on this instance throws
				// even while the first is still pending.
				inUse = true;
				this.onSuccess = onSuccess;

				Channel.Call<JoinRoomInput, JoinRoomOutput, PlayerIOError>(24, new JoinRoomInput{RoomId = RoomId, JoinData = Converter.Convert(JoinData), IsDevRoom = IsDevRoom}, success, onError);
				return;
			}
			throw new Exception("Caller already in use");
		}
		/// <summary>
		/// Convert runs even when onSuccess is null; in that case its result is discarded.
		/// </summary>
		private void success(JoinRoomOutput output)
		{
			T value = Convert(output);
			if (onSuccess != null)
			{
				onSuccess(value);
			}
		}
	}

	/// <summary>
	/// Request for creating a room. Fields 1 to 6 hold the id, type, visibility, two key/value
	/// lists and the dev-room flag.
	/// </summary>
	public class CreateRoomInput : ISerializable
	{
		private object __cachedSizeId;
		private int __cachedSize;

      private string _RoomId;
      public string RoomId
      {
		get { return _RoomId; }
		set { _RoomId = value; }
	  } 
      
      private string _RoomType;
      public string RoomType
      {
		get { return _RoomType; }
		set { _RoomType = value; }
	  } 
      
      private bool _Visible;
      public bool Visible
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
      
      private System.Collections.Generic.List<KeyValuePairEntry> _JoinData;
      public System.Collections.Generic.List<KeyValuePairEntry> JoinData
      {
		get { return _JoinData; }
		set { _JoinData = value; }
	  } 
      
      private bool _IsDevRoom;
      public bool IsDevRoom
      {
		get { return _IsDevRoom; }
		set { _IsDevRoom = value; }
	  } 
      
      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
         if (RoomId != null)
         {
            writer.WriteTag(1, WireType.LengthDelimited);
            writer.WriteString(RoomId);
         }
         if (RoomType != null)
         {
            writer.WriteTag(2, WireType.LengthDelimited);
            writer.WriteString(RoomType);
         }
         // False booleans are not written, so the reader keeps the default false; only a true
         // value takes space on the wire.
         if (Visible != false)
         {
            writer.WriteTag(3, WireType.Varint);
            writer.WriteBool(Visible);
         }
         // RoomData and JoinData use separate field numbers, 4 and 5. Each KeyValuePairEntry gets its own
         // tag, so the order of elements is preserved on the wire.
         if (RoomData != null && RoomData.Count > 0)
         {
			foreach (KeyValuePairEntry message in RoomData)
           	{
              if (message != null)
              {
                 writer.WriteTag(4, WireType.LengthDelimited);
                 writer.WriteMessage(message, sizeCacheId);
              }
			}
         }
         if (JoinData != null && JoinData.Count > 0)
         {
			foreach (KeyValuePairEntry message in JoinData)
           	{
              if (message != null)
              {
                 writer.WriteTag(5, WireType.LengthDelimited);
                 writer.WriteMessage(message, sizeCacheId);
              }
			}
         }
         if (IsDevRoom != false)
         {
            writer.WriteTag(6, WireType.Varint);
            writer.WriteBool(IsDevRoom);
         }
         
      }
      
      /// <summary>
      /// Fields 4 and 5 both hold KeyValuePairEntry items but are kept apart by number, so a
      /// room-data entry never lands in JoinData. Lists are created only when their first entry
      /// arrives, so a message with no entries for a field leaves that list null.
      /// </summary>
      public void Deserialize(MessageReader reader)
      {
		int fieldNumber;
		WireType wire;
		while (reader.ReadHeader(out fieldNumber, out wire))
		{
			 int fieldNum = fieldNumber;
			 switch(fieldNum)
			 {
		         case (1):
		         {
			          if(wire == WireType.LengthDelimited)
				          RoomId = reader.ReadString();
							else throw new InvalidWireTypeException(1, "RoomId");
			          break;
		         }

		         case (2):
		         {
			          if(wire == WireType.LengthDelimited)
				          RoomType = reader.ReadString();
							else throw new InvalidWireTypeException(2, "RoomType");
			          break;
		         }

		         case (3):
		         {
			          if(wire == WireType.Varint)
				          Visible = reader.ReadBool();
							else throw new InvalidWireTypeException(3, "Visible");
			          break;
		         }

		         case (4):
		         {
			          if(wire == WireType.LengthDelimited)
			            {
				           if(RoomData == null)
				             RoomData = new System.Collections.Generic.List<KeyValuePairEntry>();
				           RoomData.Add(reader.ReadMessage<KeyValuePairEntry>(new KeyValuePairEntry()));
			         }
					 
							else throw new InvalidWireTypeException(4, "RoomData");
			          break;
		         }

		         case (5):
		         {
			          if(wire == WireType.LengthDelimited)
			            {
				           if(JoinData == null)
				             JoinData = new System.Collections.Generic.List<KeyValuePairEntry>();
				           JoinData.Add(reader.ReadMessage<KeyValuePairEntry>(new KeyValuePairEntry()));
			         }
					 
							else throw new InvalidWireTypeException(5, "JoinData");
			          break;
		         }

		         case (6):
		         {
			          if(wire == WireType.Varint)
				          IsDevRoom = reader.ReadBool();
							else throw new InvalidWireTypeException(6, "IsDevRoom");
			          break;
		         }

		         default:
		             reader.Skip(fieldNumber, wire);
			           break;
	       }
       }
      }
      
      /// <summary>
      /// Counts the same six fields under the same conditions as Serialize; if one side changes
      /// without the other, the computed size will disagree with the bytes written. Example: RoomId
      /// set, Visible true and nothing else gives tag(1) plus string size, plus tag(3) plus bool
      /// size.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
		if (__cachedSizeId == sizeCacheId)
		    return __cachedSize;
         int __size = 0;
         if (RoomId != null)
         {
            __size += SerializationUtility.GetTagSize(1);
            __size += SerializationUtility.GetStringSize(RoomId);
         }
         if (RoomType != null)
         {
            __size += SerializationUtility.GetTagSize(2);
            __size += SerializationUtility.GetStringSize(RoomType);
         }
         if (Visible != false)
         {
            __size += SerializationUtility.GetTagSize(3);
            __size += SerializationUtility.GetBoolSize(Visible);
         }
         if (RoomData != null && RoomData.Count > 0)
         {
			foreach (KeyValuePairEntry message in RoomData)
            {
               if (message != null)
               {
                  __size += SerializationUtility.GetTagSize(4);
                  __size += SerializationUtility.GetMessageSize(message, sizeCacheId);
               }
			}
         }
         if (JoinData != null && JoinData.Count > 0)
         {
			foreach (KeyValuePairEntry message in JoinData)
            {
               if (message != null)
               {
                  __size += SerializationUtility.GetTagSize(5);
                  __size += SerializationUtility.GetMessageSize(message, sizeCacheId);
               }
			}
         }
         if (IsDevRoom != false)
         {
            __size += SerializationUtility.GetTagSize(6);
            __size += SerializationUtility.GetBoolSize(IsDevRoom);
         }
         __cachedSizeId = sizeCacheId;
         return __cachedSize = __size;
      }

		public CreateRoomInput() {}   
	}

	/// <summary>
	/// Reply to a create request: the room id, a join key and the endpoints, as fields 1, 2 and 3.
	/// </summary>
	public class CreateRoomOutput : ISerializable
	{
		private object __cachedSizeId;
		private int __cachedSize;

      private string _RoomId;
      public string RoomId
      {
		get { return _RoomId; }
		set { _RoomId = value; }
	  } 
      
      private string _JoinKey;
      public string JoinKey
      {
		get { return _JoinKey; }
		set { _JoinKey = value; }
	  } 
      
      private System.Collections.Generic.List<ConnectionEndpoint> _Endpoints;
      public System.Collections.Generic.List<ConnectionEndpoint> Endpoints
      {
		get { return _Endpoints; }
		set { _Endpoints = value; }
	  }
	   

      
      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
         if (RoomId != null)
         {
            writer.WriteTag(1, WireType.LengthDelimited);
            writer.WriteString(RoomId);
         }
         if (JoinKey != null)
         {
            writer.WriteTag(2, WireType.LengthDelimited);
            writer.WriteString(JoinKey);
         }
         if (Endpoints != null && Endpoints.Count > 0)
         {
			foreach (ConnectionEndpoint message in Endpoints)
           	{
              if (message != null)
              {
                 writer.WriteTag(3, WireType.LengthDelimited);
                 writer.WriteMessage(message, sizeCacheId);
              }
			}
         }
         
      }
      
      /// <summary>
      /// Endpoints here sit at field 3, not field 2 as in JoinRoomOutput, since RoomId takes field
      /// 1 and JoinKey field 2. Each reply type must be decoded with its own class.
      /// </summary>
      public void Deserialize(MessageReader reader)
      {
		int fieldNumber;
		WireType wire;
		while (reader.ReadHeader(out fieldNumber, out wire))
		{
			 int fieldNum = fieldNumber;
			 switch(fieldNum)
			 {
		         case (1):
		         {
			          if(wire == WireType.LengthDelimited)
				          RoomId = reader.ReadString();
							else throw new InvalidWireTypeException(1, "RoomId");
			          break;
		         }

		         case (2):
		         {
			          if(wire == WireType.LengthDelimited)
				          JoinKey = reader.ReadString();
							else throw new InvalidWireTypeException(2, "JoinKey");
			          break;
		         }

		         case (3):
		         {
			          if(wire == WireType.LengthDelimited)
			            {
				           if(Endpoints == null)
				             Endpoints = new System.Collections.Generic.List<ConnectionEndpoint>();
				           Endpoints.Add(reader.ReadMessage<ConnectionEndpoint>(new ConnectionEndpoint()));
			         }
					 
							else throw new InvalidWireTypeException(3, "Endpoints");
			          break;
		         }

		         default:
		             reader.Skip(fieldNumber, wire);
			           break;
	       }
       }
      }
      
      /// <summary>
      /// Mirrors Serialize field by field and caches the result per id like the other messages.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
		if (__cachedSizeId == sizeCacheId)
		    return __cachedSize;
         int __size = 0;
         if (RoomId != null)
         {
            __size += SerializationUtility.GetTagSize(1);
            __size += SerializationUtility.GetStringSize(RoomId);
         }
         if (JoinKey != null)
         {
            __size += SerializationUtility.GetTagSize(2);
            __size += SerializationUtility.GetStringSize(JoinKey);
         }
         if (Endpoints != null && Endpoints.Count > 0)
         {
			foreach (ConnectionEndpoint message in Endpoints)
            {
               if (message != null)
               {
                  __size += SerializationUtility.GetTagSize(3);
                  __size += SerializationUtility.GetMessageSize(message, sizeCacheId);
               }
			}
         }
         __cachedSizeId = sizeCacheId;
         return __cachedSize = __size;
      }

		public CreateRoomOutput() {}
	}

	/// <summary>
	/// Same calling pattern as JoinRoomCaller, with a CreateRoomInput built from six public fields
	/// and the same single-use rule for CallAsync.
	/// </summary>
	public abstract class CreateRoomCaller<T>
	   {
		public PlayerIOChannel Channel;
		/// <summary>
		/// Set by the first CallAsync and not cleared within this class, so a second CallAsync on
		/// the same instance throws.
		/// </summary>
		private bool inUse;
		private Callback<T> onSuccess;

      
      public string RoomId;
	  
      
      public string RoomType;
	  
      
      public bool Visible;
	  
      
      /// <summary>
      /// Converted separately from JoinData; each dictionary becomes its own entry list and goes to
      /// its own field number.
      /// </summary>
      public Dictionary<string, string> RoomData;
	  
      
      public Dictionary<string, string> JoinData;
	  
      
      public bool IsDevRoom;
	  

		public abstract T Convert(CreateRoomOutput output);
		
		public T Call()
		{
			// Visible and IsDevRoom are copied as they are; false values are then left out by
			// CreateRoomInput.Serialize.
			return Convert(Channel.Call<CreateRoomInput, CreateRoomOutput, PlayerIOError>(27, new CreateRoomInput{RoomId = RoomId, RoomType = RoomType, Visible = Visible, RoomData = Converter.Convert(RoomData), JoinData = Converter.Convert(JoinData), IsDevRoom = IsDevRoom}));
		}

		public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
		{
			if (!inUse)
			{
				inUse = true;
				this.onSuccess = onSuccess;

				Channel.Call<CreateRoomInput, CreateRoomOutput, PlayerIOError>(27, new CreateRoomInput{RoomId = RoomId, RoomType = RoomType, Visible = Visible, RoomData = Converter.Convert(RoomData), JoinData = Converter.Convert(JoinData), IsDevRoom = IsDevRoom}, success, onError);
				return;
			}
			throw new Exception("Caller already in use");
		}
		/// <summary>
		/// Convert runs even if onSuccess is null; the value is then discarded.
		/// </summary>
		private void success(CreateRoomOutput output)
		{
			T value = Convert(output);
			if (onSuccess != null)
			{
				onSuccess(value);
			}
		}
	}

	/// <summary>
	/// Search request: room type, key/value criteria, paging by limit and offset, and a flag for
	/// dev rooms only.
	/// </summary>
	public class ListRoomsInput : ISerializable
	{
		private object __cachedSizeId;
		private int __cachedSize;

      private string _RoomType;
      public string RoomType
      {
		get { return _RoomType; }
		set { _RoomType = value; }
	  } 
      
      private System.Collections.Generic.List<KeyValuePairEntry> _SearchCriteria;
      public System.Collections.Generic.List<KeyValuePairEntry> SearchCriteria
      {
		get { return _SearchCriteria; }
		set { _SearchCriteria = value; }
	  } 
      
      private int _ResultLimit;
      public int ResultLimit
      {
		get { return _ResultLimit; }
		set { _ResultLimit = value; }
	  } 
      
      private int _ResultOffset;
      public int ResultOffset
      {
		get { return _ResultOffset; }
		set { _ResultOffset = value; }
	  } 
      
      private bool _OnlyDevRooms;
      public bool OnlyDevRooms
      {
		get { return _OnlyDevRooms; }
		set { _OnlyDevRooms = value; }
	  } 
      
      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
         if (RoomType != null)
         {
            writer.WriteTag(1, WireType.LengthDelimited);
            writer.WriteString(RoomType);
         }
         if (SearchCriteria != null && SearchCriteria.Count > 0)
         {
			foreach (KeyValuePairEntry message in SearchCriteria)
           	{
              if (message != null)
              {
                 writer.WriteTag(2, WireType.LengthDelimited);
                 writer.WriteMessage(message, sizeCacheId);
              }
			}
         }
         // A limit or offset of 0 is not sent, so to the receiver 0 and unset look the same.
         if (ResultLimit != 0)
         {
            writer.WriteTag(3, WireType.Varint);
            writer.WriteInt32(ResultLimit);
         }
         if (ResultOffset != 0)
         {
            writer.WriteTag(4, WireType.Varint);
            writer.WriteInt32(ResultOffset);
         }
         if (OnlyDevRooms != false)
         {
            writer.WriteTag(5, WireType.Varint);
            writer.WriteBool(OnlyDevRooms);
         }
         
      }
      
      /// <summary>
      /// Limit and offset must arrive as varints. The criteria list collects one entry per field 2
      /// header, in arrival order.
      /// </summary>
      public void Deserialize(MessageReader reader)
      {
		int fieldNumber;
		WireType wire;
		while (reader.ReadHeader(out fieldNumber, out wire))
		{
			 int fieldNum = fieldNumber;
			 switch(fieldNum)
			 {
		         case (1):
		         {
			          if(wire == WireType.LengthDelimited)
				          RoomType = reader.ReadString();
							else throw new InvalidWireTypeException(1, "RoomType");
			          break;
		         }

		         case (2):
		         {
			          if(wire == WireType.LengthDelimited)
			            {
				           if(SearchCriteria == null)
				             SearchCriteria = new System.Collections.Generic.List<KeyValuePairEntry>();
				           SearchCriteria.Add(reader.ReadMessage<KeyValuePairEntry>(new KeyValuePairEntry()));
			         }
					 
							else throw new InvalidWireTypeException(2, "SearchCriteria");
			          break;
		         }

		         case (3):
		         {
			          if(wire == WireType.Varint)
				          ResultLimit = reader.ReadInt32();
							else throw new InvalidWireTypeException(3, "ResultLimit");
			          break;
		         }

		         case (4):
		         {
			          if(wire == WireType.Varint)
				          ResultOffset = reader.ReadInt32();
							else throw new InvalidWireTypeException(4, "ResultOffset");
			          break;
		         }

		         case (5):
		         {
			          if(wire == WireType.Varint)
				          OnlyDevRooms = reader.ReadBool();
							else throw new InvalidWireTypeException(5, "OnlyDevRooms");
			          break;
		         }

		         default:
		             reader.Skip(fieldNumber, wire);
			           break;
	       }
       }
      }
      
      /// <summary>
      /// Example: RoomType null, two criteria, ResultLimit 10 and ResultOffset 0 give two field 2
      /// tag sizes plus both entry sizes, plus one field 3 tag size and the varint size of 10. The
      /// zero offset and the false flag add nothing.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
		if (__cachedSizeId == sizeCacheId)
		    return __cachedSize;
         int __size = 0;
         if (RoomType != null)
         {
            __size += SerializationUtility.GetTagSize(1);
            __size += SerializationUtility.GetStringSize(RoomType);
         }
         if (SearchCriteria != null && SearchCriteria.Count > 0)
         {
			foreach (KeyValuePairEntry message in SearchCriteria)
            {
               if (message != null)
               {
                  __size += SerializationUtility.GetTagSize(2);
                  __size += SerializationUtility.GetMessageSize(message, sizeCacheId);
               }
			}
         }
         if (ResultLimit != 0)
         {
            __size += SerializationUtility.GetTagSize(3);
            __size += SerializationUtility.GetInt32Size(ResultLimit);
         }
         if (ResultOffset != 0)
         {
            __size += SerializationUtility.GetTagSize(4);
            __size += SerializationUtility.GetInt32Size(ResultOffset);
         }
         if (OnlyDevRooms != false)
         {
            __size += SerializationUtility.GetTagSize(5);
            __size += SerializationUtility.GetBoolSize(OnlyDevRooms);
         }
         __cachedSizeId = sizeCacheId;
         return __cachedSize = __size;
      }

		public ListRoomsInput() {}   
	}

	/// <summary>
	/// Reply holding the matched rooms as repeated field 1, with no other fields.
	/// </summary>
	public class ListRoomsOutput : ISerializable
	{
		private object __cachedSizeId;
		private int __cachedSize;

      private System.Collections.Generic.List<RoomInfo> _Rooms;
      public System.Collections.Generic.List<RoomInfo> Rooms
      {
		get { return _Rooms; }
		set { _Rooms = value; }
	  }
	   

      
      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
         if (Rooms != null && Rooms.Count > 0)
         {
			foreach (RoomInfo message in Rooms)
           	{
              if (message != null)
              {
                 writer.WriteTag(1, WireType.LengthDelimited);
                 writer.WriteMessage(message, sizeCacheId);
              }
			}
         }
         
      }
      
      /// <summary>
      /// An empty result writes no bytes and reads back with Rooms null, not as an empty list, so a
      /// Convert working on this reply has to allow for null.
      /// </summary>
      public void Deserialize(MessageReader reader)
      {
		int fieldNumber;
		WireType wire;
		while (reader.ReadHeader(out fieldNumber, out wire))
		{
			 int fieldNum = fieldNumber;
			 switch(fieldNum)
			 {
		         case (1):
		         {
			          if(wire == WireType.LengthDelimited)
			            {
				           if(Rooms == null)
				             Rooms = new System.Collections.Generic.List<RoomInfo>();
				           Rooms.Add(reader.ReadMessage<RoomInfo>(new RoomInfo()));
			         }
					 
							else throw new InvalidWireTypeException(1, "Rooms");
			          break;
		         }

		         default:
		             reader.Skip(fieldNumber, wire);
			           break;
	       }
       }
      }
      
      public int CalculateSize(object sizeCacheId)
      {
		if (__cachedSizeId == sizeCacheId)
		    return __cachedSize;
         int __size = 0;
         if (Rooms != null && Rooms.Count > 0)
         {
			foreach (RoomInfo message in Rooms)
            {
               if (message != null)
               {
                  __size += SerializationUtility.GetTagSize(1);
                  __size += SerializationUtility.GetMessageSize(message, sizeCacheId);
               }
			}
         }
         __cachedSizeId = sizeCacheId;
         return __cachedSize = __size;
      }

		public ListRoomsOutput() {}
	}

	   /// <summary>
	   /// One listed room: id, type, online user count and its room data entries, as fields 1 to 4.
	   /// </summary>
	   public class RoomInfo : ISerializable
	   {
			private object __cachedSizeId;
			private int __cachedSize;

      private string _Id;
      public string Id
      {
		get { return _Id; }
		set { _Id = value; }
	  } 
      
      private string _RoomType;
      public string RoomType
      {
		get { return _RoomType; }
		set { _RoomType = value; }
	  } 
      
      private int _OnlineUsers;
      public int OnlineUsers
      {
		get { return _OnlineUsers; }
		set { _OnlineUsers = value; }
	  } 
      
      private System.Collections.Generic.List<KeyValuePairEntry> _RoomData;
      public System.Collections.Generic.List<KeyValuePairEntry> RoomData
      {
		get { return _RoomData; }
		set { _RoomData = value; }
	  }
	   

      
      public void Serialize(MessageWriter writer, object sizeCacheId)
      {
         if (Id != null)
         {
            writer.WriteTag(1, WireType.LengthDelimited);
            writer.WriteString(Id);
         }
         if (RoomType != null)
         {
            writer.WriteTag(2, WireType.LengthDelimited);
            writer.WriteString(RoomType);
         }
         // A count of 0 is omitted and reads back as 0 anyway, since the property defaults to 0.
         if (OnlineUsers != 0)
         {
            writer.WriteTag(3, WireType.Varint);
            writer.WriteInt32(OnlineUsers);
         }
         if (RoomData != null && RoomData.Count > 0)
         {
			foreach (KeyValuePairEntry message in RoomData)
           	{
              if (message != null)
              {
                 writer.WriteTag(4, WireType.LengthDelimited);
                 writer.WriteMessage(message, sizeCacheId);
              }
			}
         }
         
      }
      
      public void Deserialize(MessageReader reader)
      {
		int fieldNumber;
		WireType wire;
		while (reader.ReadHeader(out fieldNumber, out wire))
		{
			 int fieldNum = fieldNumber;
			 switch(fieldNum)
			 {
		         case (1):
		         {
			          if(wire == WireType.LengthDelimited)
				          Id = reader.ReadString();
							else throw new InvalidWireTypeException(1, "Id");
			          break;
		         }

		         case (2):
		         {
			          if(wire == WireType.LengthDelimited)
				          RoomType = reader.ReadString();
							else throw new InvalidWireTypeException(2, "RoomType");
			          break;
		         }

		         case (3):
		         {
			          if(wire == WireType.Varint)
				          OnlineUsers = reader.ReadInt32();
							else throw new InvalidWireTypeException(3, "OnlineUsers");
			          break;
		         }

		         case (4):
		         {
			          if(wire == WireType.LengthDelimited)
			            {
				           if(RoomData == null)
				             RoomData = new System.Collections.Generic.List<KeyValuePairEntry>();
				           RoomData.Add(reader.ReadMessage<KeyValuePairEntry>(new KeyValuePairEntry()));
			         }
					 
							else throw new InvalidWireTypeException(4, "RoomData");
			          break;
		         }

		         default:
		             reader.Skip(fieldNumber, wire);
			           break;
	       }
       }
      }
      
      /// <summary>
      /// The nested RoomData entries are measured with the same id that was passed in, so each
      /// caches its size under that id as well.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
		if (__cachedSizeId == sizeCacheId)
		    return __cachedSize;
         int __size = 0;
         if (Id != null)
         {
            __size += SerializationUtility.GetTagSize(1);
            __size += SerializationUtility.GetStringSize(Id);
         }
         if (RoomType != null)
         {
            __size += SerializationUtility.GetTagSize(2);
            __size += SerializationUtility.GetStringSize(RoomType);
         }
         if (OnlineUsers != 0)
         {
            __size += SerializationUtility.GetTagSize(3);
            __size += SerializationUtility.GetInt32Size(OnlineUsers);
         }
         if (RoomData != null && RoomData.Count > 0)
         {
			foreach (KeyValuePairEntry message in RoomData)
            {
               if (message != null)
               {
                  __size += SerializationUtility.GetTagSize(4);
                  __size += SerializationUtility.GetMessageSize(message, sizeCacheId);
               }
			}
         }
         __cachedSizeId = sizeCacheId;
         return __cachedSize = __size;
      }

		public RoomInfo() {}   
	}

	public abstract partial class ListRoomsCaller<T>
	   {
		public PlayerIOChannel Channel;
		private bool inUse;
		private Callback<T> onSuccess;

      
      public string RoomType;
	  
      
      /// <summary>
      /// Turned into a KeyValuePairEntry list by Converter.Convert when Call builds the request.
      /// </summary>
      public Dictionary<string, string> SearchCriteria;
	  
      
      /// <summary>
      /// Passed through unchanged; 0 is not sent on the wire.
      /// </summary>
      public int ResultLimit;
	  
      
      public int ResultOffset;
	  
      
      public bool OnlyDevRooms;
	  

		public abstract T Convert(ListRoomsOutput output);
		
		/// <summary>
		/// Builds a ListRoomsInput from the public fields on every call and passes the reply to
		/// Convert. Since the fields are read at call time, one instance can be reused with new
		/// ResultOffset values to fetch successive pages.
		/// </summary>
		public T Call()
		{
			return Convert(Channel.Call<ListRoomsInput, ListRoomsOutput, PlayerIOError>(30, new ListRoomsInput{RoomType = RoomType, SearchCriteria = Converter.Convert(SearchCriteria), ResultLimit = ResultLimit, ResultOffset = ResultOffset, OnlyDevRooms = OnlyDevRooms}));
		}
	}
	}
}
