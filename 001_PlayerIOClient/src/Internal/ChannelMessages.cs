using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The messages, halves of messages and calls of the API channel that no other file holds,
	/// in the shape of the generated ones.
	/// </summary>
	public abstract partial class identifier105
	{
		#region Method ids that no other file gives
		public const int CreateObjectsMethod = 701;
		public const int LoadObjectsMethod = 702;
		public const int SaveObjectChangesMethod = 703;
		public const int DeleteObjectsMethod = 704;
		public const int LoadMatchingObjectsMethod = 705;
		public const int LoadIndexRangeMethod = 706;
		public const int DeleteIndexRangeMethod = 707;
		public const int LoadMyPlayerObjectMethod = 708;
		public const int PayVaultReadHistoryMethod = 709;
		#endregion

		#region Halves of messages held in other files
		/// <summary>
		/// The wire form of a database value: its type, and the field of that type.
		/// </summary>
		public partial class identifier230
		{
			public byte[] identifier239 {
				get { return _ByteArrayValue; }
				set { _ByteArrayValue = value; }
			}
			/// <summary>Milliseconds since 1970.</summary>
			public long identifier240 {
				get { return _DateTimeValue; }
				set { _DateTimeValue = value; }
			}
			public List<identifier243> identifier241 {
				get { return _ArrayValue; }
				set { _ArrayValue = value; }
			}
			public List<identifier227> identifier242 {
				get { return _ObjectValue; }
				set { _ObjectValue = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier231 != 0) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteInt32((int)identifier231);
				}
				if (identifier232 != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(identifier232);
				}
				if (identifier233 != 0) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt32(identifier233);
				}
				if (identifier234 != 0u) {
					writer.WriteTag(4, WireType.Varint);
					writer.WriteUInt32(identifier234);
				}
				if (identifier235 != 0L) {
					writer.WriteTag(5, WireType.Varint);
					writer.WriteInt64(identifier235);
				}
				if (identifier236) {
					writer.WriteTag(6, WireType.Varint);
					writer.WriteBool(identifier236);
				}
				if (identifier237 != 0f) {
					writer.WriteTag(7, WireType.Fixed32);
					writer.WriteFloat(identifier237);
				}
				if (identifier238 != 0d) {
					writer.WriteTag(8, WireType.Fixed64);
					writer.WriteDouble(identifier238);
				}
				if (identifier239 != null) {
					writer.WriteTag(9, WireType.LengthDelimited);
					writer.WriteBytes(identifier239);
				}
				if (identifier240 != 0L) {
					writer.WriteTag(10, WireType.Varint);
					writer.WriteInt64(identifier240);
				}
				if (identifier241 != null) {
					foreach (var item in identifier241) {
						if (item == null) continue;
						writer.WriteTag(11, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (identifier242 != null) {
					foreach (var item in identifier242) {
						if (item == null) continue;
						writer.WriteTag(12, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(1, "ValueType");
						identifier231 = (identifier253)reader.ReadInt32();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "String");
						identifier232 = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(3, "Int");
						identifier233 = reader.ReadInt32();
						break;
					case 4:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(4, "UInt");
						identifier234 = reader.ReadUInt32();
						break;
					case 5:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(5, "Long");
						identifier235 = reader.ReadInt64();
						break;
					case 6:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(6, "Bool");
						identifier236 = reader.ReadBool();
						break;
					case 7:
						if (wireType != WireType.Fixed32)
							throw new InvalidWireTypeException(7, "Float");
						identifier237 = reader.ReadFloat();
						break;
					case 8:
						if (wireType != WireType.Fixed64)
							throw new InvalidWireTypeException(8, "Double");
						identifier238 = reader.ReadDouble();
						break;
					case 9:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(9, "ByteArray");
						identifier239 = reader.ReadBytes();
						break;
					case 10:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(10, "DateTime");
						identifier240 = reader.ReadInt64();
						break;
					case 11:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(11, "ArrayProperties");
						if (identifier241 == null)
							identifier241 = new List<identifier243>();
						identifier241.Add(reader.ReadMessage(new identifier243()));
						break;
					case 12:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(12, "ObjectProperties");
						if (identifier242 == null)
							identifier242 = new List<identifier227>();
						identifier242.Add(reader.ReadMessage(new identifier227()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (identifier231 != 0)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetInt32Size((int)identifier231);
				if (identifier232 != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(identifier232);
				if (identifier233 != 0)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetInt32Size(identifier233);
				if (identifier234 != 0u)
					size += SerializationUtility.GetTagSize(4) + SerializationUtility.GetUInt32Size(identifier234);
				if (identifier235 != 0L)
					size += SerializationUtility.GetTagSize(5) + SerializationUtility.GetInt64Size(identifier235);
				if (identifier236)
					size += SerializationUtility.GetTagSize(6) + SerializationUtility.GetBoolSize(identifier236);
				if (identifier237 != 0f)
					size += SerializationUtility.GetTagSize(7) + 4;
				if (identifier238 != 0d)
					size += SerializationUtility.GetTagSize(8) + 8;
				if (identifier239 != null)
					size += SerializationUtility.GetTagSize(9) + SerializationUtility.GetBytesSize(identifier239);
				if (identifier240 != 0L)
					size += SerializationUtility.GetTagSize(10) + SerializationUtility.GetInt64Size(identifier240);
				if (identifier241 != null) {
					foreach (var item in identifier241) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(11) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				if (identifier242 != null) {
					foreach (var item in identifier242) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(12) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// An item in a vault: its id, key, purchase date (milliseconds since 1970) and payload.
		/// </summary>
		public partial class PurchaseReceipt
		{
			private object cachedSizeId;
			private int cachedSize;
			public string Id { get; set; }
			public string ItemKey { get; set; }
			public long PurchaseDate { get; set; }
			public List<identifier227> Properties { get; set; }
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Id != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Id);
				}
				if (ItemKey != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(ItemKey);
				}
				if (PurchaseDate != 0L) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt64(PurchaseDate);
				}
				if (Properties != null) {
					foreach (var item in Properties) {
						if (item == null) continue;
						writer.WriteTag(4, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
		}

		public partial class JoinRoomOutput
		{
			private object cachedSizeId;
			private int cachedSize;
			private string ev;
			private List<ConnectionEndpoint> ew;
		}
		/// <summary>
		/// The signed-in user's profile, friends and blocked users.
		/// </summary>
		public partial class MyProfileOutput
		{
			private object cachedSizeId;
			private int cachedSize;
			public Profile MyProfile { get; set; }
			public List<Profile> Friends { get; set; }
			public List<string> Blocked { get; set; }
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (MyProfile != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(MyProfile, sizeCacheId);
				}
				if (Friends != null) {
					foreach (var friend in Friends) {
						if (friend == null) continue;
						writer.WriteTag(2, WireType.LengthDelimited);
						writer.WriteMessage(friend, sizeCacheId);
					}
				}
				if (Blocked != null) {
					foreach (var blocked in Blocked) {
						if (blocked == null) continue;
						writer.WriteTag(3, WireType.LengthDelimited);
						writer.WriteString(blocked);
					}
				}
			}
		}
		#endregion

		#region Wire primitives
		/// <summary>
		/// One key/value pair of a string dictionary sent over the wire.
		/// </summary>
		public class KeyValuePairEntry : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _key;
			public string Key {
				get { return _key; }
				set { _key = value; }
			}
			private string _value;
			public string Value {
				get { return _value; }
				set { _value = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Key != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Key);
				}
				if (Value != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Value);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Key");
						Key = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "Value");
						Value = reader.ReadString();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Key != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Key);
				if (Value != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(Value);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// One value of a database array, at its index.
		/// </summary>
		public class identifier243 : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private int _identifier244;
			public int identifier244 {
				get { return _identifier244; }
				set { _identifier244 = value; }
			}
			private identifier230 _identifier245;
			public identifier230 identifier245 {
				get { return _identifier245; }
				set { _identifier245 = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier244 != 0) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteInt32(identifier244);
				}
				if (identifier245 != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteMessage(identifier245, sizeCacheId);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(1, "identifier244");
						identifier244 = reader.ReadInt32();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "identifier245");
						identifier245 = reader.ReadMessage(new identifier230());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (identifier244 != 0)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetInt32Size(identifier244);
				if (identifier245 != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetMessageSize(identifier245, sizeCacheId);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region BigDB
		/// <summary>
		/// A database object as stored: its key, version and properties.
		/// </summary>
		public class identifier248 : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _identifier249;
			public string identifier249 {
				get { return _identifier249; }
				set { _identifier249 = value; }
			}
			private string _identifier250;
			public string identifier250 {
				get { return _identifier250; }
				set { _identifier250 = value; }
			}
			private List<identifier227> _identifier251;
			public List<identifier227> identifier251 {
				get { return _identifier251; }
				set { _identifier251 = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier249 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(identifier249);
				}
				if (identifier250 != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(identifier250);
				}
				if (identifier251 != null) {
					foreach (var item in identifier251) {
						if (item == null) continue;
						writer.WriteTag(3, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "identifier249");
						identifier249 = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "identifier250");
						identifier250 = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "identifier251");
						if (identifier251 == null)
							identifier251 = new List<identifier227>();
						identifier251.Add(reader.ReadMessage(new identifier227()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (identifier249 != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(identifier249);
				if (identifier250 != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(identifier250);
				if (identifier251 != null) {
					foreach (var item in identifier251) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// The objects created or loaded by a create call.
		/// </summary>
		public class identifier246 : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<identifier248> _identifier247;
			public List<identifier248> identifier247 {
				get { return _identifier247; }
				set { _identifier247 = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier247 != null) {
					foreach (var item in identifier247) {
						if (item == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "identifier247");
						if (identifier247 == null)
							identifier247 = new List<identifier248>();
						identifier247.Add(reader.ReadMessage(new identifier248()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (identifier247 != null) {
					foreach (var item in identifier247) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// The keys of the objects to load or delete in one table.
		/// </summary>
		public class identifier257 : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _identifier258;
			public string identifier258 {
				get { return _identifier258; }
				set { _identifier258 = value; }
			}
			private List<string> _identifier259;
			public List<string> identifier259 {
				get { return _identifier259; }
				set { _identifier259 = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier258 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(identifier258);
				}
				if (identifier259 != null) {
					foreach (var item in identifier259) {
						if (item == null) continue;
						writer.WriteTag(2, WireType.LengthDelimited);
						writer.WriteString(item);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "identifier258");
						identifier258 = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "identifier259");
						if (identifier259 == null)
							identifier259 = new List<string>();
						identifier259.Add(reader.ReadString());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (identifier258 != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(identifier258);
				if (identifier259 != null) {
					foreach (var item in identifier259) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(item);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class LoadObjectsArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<identifier257> _objectIds;
			public List<identifier257> ObjectIds {
				get { return _objectIds; }
				set { _objectIds = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (ObjectIds != null) {
					foreach (var item in ObjectIds) {
						if (item == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "ObjectIds");
						if (ObjectIds == null)
							ObjectIds = new List<identifier257>();
						ObjectIds.Add(reader.ReadMessage(new identifier257()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (ObjectIds != null) {
					foreach (var item in ObjectIds) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// The objects found for the keys; missing keys have no entry.
		/// </summary>
		public class identifier260 : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<identifier248> _identifier261;
			public List<identifier248> identifier261 {
				get { return _identifier261; }
				set { _identifier261 = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier261 != null) {
					foreach (var item in identifier261) {
						if (item == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "identifier261");
						if (identifier261 == null)
							identifier261 = new List<identifier248>();
						identifier261.Add(reader.ReadMessage(new identifier248()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (identifier261 != null) {
					foreach (var item in identifier261) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class DeleteObjectsArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<identifier257> _objectIds;
			public List<identifier257> ObjectIds {
				get { return _objectIds; }
				set { _objectIds = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (ObjectIds != null) {
					foreach (var item in ObjectIds) {
						if (item == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "ObjectIds");
						if (ObjectIds == null)
							ObjectIds = new List<identifier257>();
						ObjectIds.Add(reader.ReadMessage(new identifier257()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (ObjectIds != null) {
					foreach (var item in ObjectIds) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class DeleteObjectsOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class LoadMatchingObjectsArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _table;
			public string Table {
				get { return _table; }
				set { _table = value; }
			}
			private string _index;
			public string Index {
				get { return _index; }
				set { _index = value; }
			}
			private List<identifier230> _indexValue;
			public List<identifier230> IndexValue {
				get { return _indexValue; }
				set { _indexValue = value; }
			}
			private int _limit;
			public int Limit {
				get { return _limit; }
				set { _limit = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Table != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Table);
				}
				if (Index != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Index);
				}
				if (IndexValue != null) {
					foreach (var item in IndexValue) {
						if (item == null) continue;
						writer.WriteTag(3, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (Limit != 0) {
					writer.WriteTag(4, WireType.Varint);
					writer.WriteInt32(Limit);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Table");
						Table = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "Index");
						Index = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "IndexValue");
						if (IndexValue == null)
							IndexValue = new List<identifier230>();
						IndexValue.Add(reader.ReadMessage(new identifier230()));
						break;
					case 4:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(4, "Limit");
						Limit = reader.ReadInt32();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Table != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Table);
				if (Index != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(Index);
				if (IndexValue != null) {
					foreach (var item in IndexValue) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				if (Limit != 0)
					size += SerializationUtility.GetTagSize(4) + SerializationUtility.GetInt32Size(Limit);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// The objects whose index value matches.
		/// </summary>
		public class identifier286 : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<identifier248> _identifier287;
			public List<identifier248> identifier287 {
				get { return _identifier287; }
				set { _identifier287 = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier287 != null) {
					foreach (var item in identifier287) {
						if (item == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "identifier287");
						if (identifier287 == null)
							identifier287 = new List<identifier248>();
						identifier287.Add(reader.ReadMessage(new identifier248()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (identifier287 != null) {
					foreach (var item in identifier287) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// An index range; both bounds are inclusive and an empty bound is open.
		/// </summary>
		public class LoadIndexRangeArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _table;
			public string Table {
				get { return _table; }
				set { _table = value; }
			}
			private string _index;
			public string Index {
				get { return _index; }
				set { _index = value; }
			}
			private List<identifier230> _startIndexValue;
			public List<identifier230> StartIndexValue {
				get { return _startIndexValue; }
				set { _startIndexValue = value; }
			}
			private List<identifier230> _stopIndexValue;
			public List<identifier230> StopIndexValue {
				get { return _stopIndexValue; }
				set { _stopIndexValue = value; }
			}
			private int _limit;
			public int Limit {
				get { return _limit; }
				set { _limit = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Table != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Table);
				}
				if (Index != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Index);
				}
				if (StartIndexValue != null) {
					foreach (var item in StartIndexValue) {
						if (item == null) continue;
						writer.WriteTag(3, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (StopIndexValue != null) {
					foreach (var item in StopIndexValue) {
						if (item == null) continue;
						writer.WriteTag(4, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (Limit != 0) {
					writer.WriteTag(5, WireType.Varint);
					writer.WriteInt32(Limit);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Table");
						Table = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "Index");
						Index = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "StartIndexValue");
						if (StartIndexValue == null)
							StartIndexValue = new List<identifier230>();
						StartIndexValue.Add(reader.ReadMessage(new identifier230()));
						break;
					case 4:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(4, "StopIndexValue");
						if (StopIndexValue == null)
							StopIndexValue = new List<identifier230>();
						StopIndexValue.Add(reader.ReadMessage(new identifier230()));
						break;
					case 5:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(5, "Limit");
						Limit = reader.ReadInt32();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Table != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Table);
				if (Index != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(Index);
				if (StartIndexValue != null) {
					foreach (var item in StartIndexValue) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				if (StopIndexValue != null) {
					foreach (var item in StopIndexValue) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(4) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				if (Limit != 0)
					size += SerializationUtility.GetTagSize(5) + SerializationUtility.GetInt32Size(Limit);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// The objects in an index range, in index order.
		/// </summary>
		public class identifier295 : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<identifier248> _identifier296;
			public List<identifier248> identifier296 {
				get { return _identifier296; }
				set { _identifier296 = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier296 != null) {
					foreach (var item in identifier296) {
						if (item == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "identifier296");
						if (identifier296 == null)
							identifier296 = new List<identifier248>();
						identifier296.Add(reader.ReadMessage(new identifier248()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (identifier296 != null) {
					foreach (var item in identifier296) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class DeleteIndexRangeArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _table;
			public string Table {
				get { return _table; }
				set { _table = value; }
			}
			private string _index;
			public string Index {
				get { return _index; }
				set { _index = value; }
			}
			private List<identifier230> _startIndexValue;
			public List<identifier230> StartIndexValue {
				get { return _startIndexValue; }
				set { _startIndexValue = value; }
			}
			private List<identifier230> _stopIndexValue;
			public List<identifier230> StopIndexValue {
				get { return _stopIndexValue; }
				set { _stopIndexValue = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Table != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Table);
				}
				if (Index != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Index);
				}
				if (StartIndexValue != null) {
					foreach (var item in StartIndexValue) {
						if (item == null) continue;
						writer.WriteTag(3, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (StopIndexValue != null) {
					foreach (var item in StopIndexValue) {
						if (item == null) continue;
						writer.WriteTag(4, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Table");
						Table = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "Index");
						Index = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "StartIndexValue");
						if (StartIndexValue == null)
							StartIndexValue = new List<identifier230>();
						StartIndexValue.Add(reader.ReadMessage(new identifier230()));
						break;
					case 4:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(4, "StopIndexValue");
						if (StopIndexValue == null)
							StopIndexValue = new List<identifier230>();
						StopIndexValue.Add(reader.ReadMessage(new identifier230()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Table != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Table);
				if (Index != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(Index);
				if (StartIndexValue != null) {
					foreach (var item in StartIndexValue) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				if (StopIndexValue != null) {
					foreach (var item in StopIndexValue) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(4) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class DeleteIndexRangeOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class LoadMyPlayerObjectArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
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
		/// The player object of the signed-in user.
		/// </summary>
		public class identifier306 : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private identifier248 _identifier307;
			public identifier248 identifier307 {
				get { return _identifier307; }
				set { _identifier307 = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier307 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(identifier307, sizeCacheId);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "identifier307");
						identifier307 = reader.ReadMessage(new identifier248());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (identifier307 != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(identifier307, sizeCacheId);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// The changes to one object; OnlyIfVersion is set when optimistic locks are used, and a change with no value removes the property.
		/// </summary>
		public class identifier267 : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _identifier268;
			public string identifier268 {
				get { return _identifier268; }
				set { _identifier268 = value; }
			}
			private string _identifier269;
			public string identifier269 {
				get { return _identifier269; }
				set { _identifier269 = value; }
			}
			private string _identifier270;
			public string identifier270 {
				get { return _identifier270; }
				set { _identifier270 = value; }
			}
			private List<identifier227> _identifier271;
			public List<identifier227> identifier271 {
				get { return _identifier271; }
				set { _identifier271 = value; }
			}
			private bool _identifier272;
			public bool identifier272 {
				get { return _identifier272; }
				set { _identifier272 = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier268 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(identifier268);
				}
				if (identifier269 != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(identifier269);
				}
				if (identifier270 != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(identifier270);
				}
				if (identifier271 != null) {
					foreach (var item in identifier271) {
						if (item == null) continue;
						writer.WriteTag(4, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (identifier272) {
					writer.WriteTag(5, WireType.Varint);
					writer.WriteBool(identifier272);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "identifier268");
						identifier268 = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "identifier269");
						identifier269 = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "identifier270");
						identifier270 = reader.ReadString();
						break;
					case 4:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(4, "identifier271");
						if (identifier271 == null)
							identifier271 = new List<identifier227>();
						identifier271.Add(reader.ReadMessage(new identifier227()));
						break;
					case 5:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(5, "identifier272");
						identifier272 = reader.ReadBool();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (identifier268 != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(identifier268);
				if (identifier269 != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(identifier269);
				if (identifier270 != null)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetStringSize(identifier270);
				if (identifier271 != null) {
					foreach (var item in identifier271) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(4) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				if (identifier272)
					size += SerializationUtility.GetTagSize(5) + SerializationUtility.GetBoolSize(identifier272);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class SaveObjectChangesArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private int _lockType;
			public int LockType {
				get { return _lockType; }
				set { _lockType = value; }
			}
			private List<identifier267> _changesets;
			public List<identifier267> Changesets {
				get { return _changesets; }
				set { _changesets = value; }
			}
			private bool _createIfMissing;
			public bool CreateIfMissing {
				get { return _createIfMissing; }
				set { _createIfMissing = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (LockType != 0) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteInt32(LockType);
				}
				if (Changesets != null) {
					foreach (var item in Changesets) {
						if (item == null) continue;
						writer.WriteTag(2, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (CreateIfMissing) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(CreateIfMissing);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(1, "LockType");
						LockType = reader.ReadInt32();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "Changesets");
						if (Changesets == null)
							Changesets = new List<identifier267>();
						Changesets.Add(reader.ReadMessage(new identifier267()));
						break;
					case 3:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(3, "CreateIfMissing");
						CreateIfMissing = reader.ReadBool();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (LockType != 0)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetInt32Size(LockType);
				if (Changesets != null) {
					foreach (var item in Changesets) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				if (CreateIfMissing)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetBoolSize(CreateIfMissing);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// The new version of each changed object, in the order of the changesets.
		/// </summary>
		public class SaveObjectChangesOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<string> _versions;
			public List<string> Versions {
				get { return _versions; }
				set { _versions = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Versions != null) {
					foreach (var item in Versions) {
						if (item == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteString(item);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Versions");
						if (Versions == null)
							Versions = new List<string>();
						Versions.Add(reader.ReadString());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Versions != null) {
					foreach (var item in Versions) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(item);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region Rooms
		public class JoinRoomInput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _roomId;
			public string RoomId {
				get { return _roomId; }
				set { _roomId = value; }
			}
			private List<KeyValuePairEntry> _joinData;
			public List<KeyValuePairEntry> JoinData {
				get { return _joinData; }
				set { _joinData = value; }
			}
			private bool _isDevRoom;
			public bool IsDevRoom {
				get { return _isDevRoom; }
				set { _isDevRoom = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (RoomId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(RoomId);
				}
				if (JoinData != null) {
					foreach (var item in JoinData) {
						if (item == null) continue;
						writer.WriteTag(2, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (IsDevRoom) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(IsDevRoom);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "RoomId");
						RoomId = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "JoinData");
						if (JoinData == null)
							JoinData = new List<KeyValuePairEntry>();
						JoinData.Add(reader.ReadMessage(new KeyValuePairEntry()));
						break;
					case 3:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(3, "IsDevRoom");
						IsDevRoom = reader.ReadBool();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (RoomId != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(RoomId);
				if (JoinData != null) {
					foreach (var item in JoinData) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				if (IsDevRoom)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetBoolSize(IsDevRoom);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region PayVault
		public class GetPurchaseReceiptsInput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _lastVersion;
			public string LastVersion {
				get { return _lastVersion; }
				set { _lastVersion = value; }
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
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "LastVersion");
						LastVersion = reader.ReadString();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (LastVersion != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(LastVersion);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class GetPurchaseReceiptsOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private CatalogVaultContents _vaultContents;
			public CatalogVaultContents VaultContents {
				get { return _vaultContents; }
				set { _vaultContents = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (VaultContents != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(VaultContents, sizeCacheId);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "VaultContents");
						VaultContents = reader.ReadMessage(new CatalogVaultContents());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (VaultContents != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(VaultContents, sizeCacheId);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// The coins and items of a vault at one version.
		/// </summary>
		public class CatalogVaultContents : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _version;
			public string Version {
				get { return _version; }
				set { _version = value; }
			}
			private int _coins;
			public int Coins {
				get { return _coins; }
				set { _coins = value; }
			}
			private List<PurchaseReceipt> _items;
			public List<PurchaseReceipt> Items {
				get { return _items; }
				set { _items = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Version != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Version);
				}
				if (Coins != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(Coins);
				}
				if (Items != null) {
					foreach (var item in Items) {
						if (item == null) continue;
						writer.WriteTag(3, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Version");
						Version = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(2, "Coins");
						Coins = reader.ReadInt32();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "Items");
						if (Items == null)
							Items = new List<PurchaseReceipt>();
						Items.Add(reader.ReadMessage(new PurchaseReceipt()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Version != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Version);
				if (Coins != 0)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetInt32Size(Coins);
				if (Items != null) {
					foreach (var item in Items) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// One entry of the vault history; TimeStamp is in milliseconds since 1970.
		/// </summary>
		public class TransactionEntry : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _transactionType;
			public string TransactionType {
				get { return _transactionType; }
				set { _transactionType = value; }
			}
			private int _amount;
			public int Amount {
				get { return _amount; }
				set { _amount = value; }
			}
			private long _timeStamp;
			public long TimeStamp {
				get { return _timeStamp; }
				set { _timeStamp = value; }
			}
			private List<string> _itemKeys;
			public List<string> ItemKeys {
				get { return _itemKeys; }
				set { _itemKeys = value; }
			}
			private string _reason;
			public string Reason {
				get { return _reason; }
				set { _reason = value; }
			}
			private string _providerTransactionId;
			public string ProviderTransactionId {
				get { return _providerTransactionId; }
				set { _providerTransactionId = value; }
			}
			private string _providerPrice;
			public string ProviderPrice {
				get { return _providerPrice; }
				set { _providerPrice = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (TransactionType != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(TransactionType);
				}
				if (Amount != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(Amount);
				}
				if (TimeStamp != 0L) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt64(TimeStamp);
				}
				if (ItemKeys != null) {
					foreach (var item in ItemKeys) {
						if (item == null) continue;
						writer.WriteTag(4, WireType.LengthDelimited);
						writer.WriteString(item);
					}
				}
				if (Reason != null) {
					writer.WriteTag(5, WireType.LengthDelimited);
					writer.WriteString(Reason);
				}
				if (ProviderTransactionId != null) {
					writer.WriteTag(6, WireType.LengthDelimited);
					writer.WriteString(ProviderTransactionId);
				}
				if (ProviderPrice != null) {
					writer.WriteTag(7, WireType.LengthDelimited);
					writer.WriteString(ProviderPrice);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "TransactionType");
						TransactionType = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(2, "Amount");
						Amount = reader.ReadInt32();
						break;
					case 3:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(3, "TimeStamp");
						TimeStamp = reader.ReadInt64();
						break;
					case 4:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(4, "ItemKeys");
						if (ItemKeys == null)
							ItemKeys = new List<string>();
						ItemKeys.Add(reader.ReadString());
						break;
					case 5:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(5, "Reason");
						Reason = reader.ReadString();
						break;
					case 6:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(6, "ProviderTransactionId");
						ProviderTransactionId = reader.ReadString();
						break;
					case 7:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(7, "ProviderPrice");
						ProviderPrice = reader.ReadString();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (TransactionType != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(TransactionType);
				if (Amount != 0)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetInt32Size(Amount);
				if (TimeStamp != 0L)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetInt64Size(TimeStamp);
				if (ItemKeys != null) {
					foreach (var item in ItemKeys) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(4) + SerializationUtility.GetStringSize(item);
					}
				}
				if (Reason != null)
					size += SerializationUtility.GetTagSize(5) + SerializationUtility.GetStringSize(Reason);
				if (ProviderTransactionId != null)
					size += SerializationUtility.GetTagSize(6) + SerializationUtility.GetStringSize(ProviderTransactionId);
				if (ProviderPrice != null)
					size += SerializationUtility.GetTagSize(7) + SerializationUtility.GetStringSize(ProviderPrice);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class PayVaultReadHistoryArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private uint _page;
			public uint Page {
				get { return _page; }
				set { _page = value; }
			}
			private uint _pageSize;
			public uint PageSize {
				get { return _pageSize; }
				set { _pageSize = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Page != 0u) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteUInt32(Page);
				}
				if (PageSize != 0u) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteUInt32(PageSize);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(1, "Page");
						Page = reader.ReadUInt32();
						break;
					case 2:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(2, "PageSize");
						PageSize = reader.ReadUInt32();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Page != 0u)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetUInt32Size(Page);
				if (PageSize != 0u)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetUInt32Size(PageSize);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class PayVaultReadHistoryOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<TransactionEntry> _entries;
			public List<TransactionEntry> Entries {
				get { return _entries; }
				set { _entries = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Entries != null) {
					foreach (var item in Entries) {
						if (item == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Entries");
						if (Entries == null)
							Entries = new List<TransactionEntry>();
						Entries.Add(reader.ReadMessage(new TransactionEntry()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Entries != null) {
					foreach (var item in Entries) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region Achievements
		public partial class identifier499 : ISerializable
		{
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier500 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(identifier500, sizeCacheId);
				}
				if (identifier501) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(identifier501);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "identifier500");
						identifier500 = reader.ReadMessage(new identifier465());
						break;
					case 2:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(2, "identifier501");
						identifier501 = reader.ReadBool();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (identifier500 != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(identifier500, sizeCacheId);
				if (identifier501)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetBoolSize(identifier501);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class AchievementCompleteProgressArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _achievementId;
			public string AchievementId {
				get { return _achievementId; }
				set { _achievementId = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (AchievementId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(AchievementId);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "AchievementId");
						AchievementId = reader.ReadString();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (AchievementId != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(AchievementId);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class AchievementCompleteProgressOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private identifier465 _achievement;
			public identifier465 Achievement {
				get { return _achievement; }
				set { _achievement = value; }
			}
			private bool _completedNow;
			public bool CompletedNow {
				get { return _completedNow; }
				set { _completedNow = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Achievement != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(Achievement, sizeCacheId);
				}
				if (CompletedNow) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(CompletedNow);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Achievement");
						Achievement = reader.ReadMessage(new identifier465());
						break;
					case 2:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(2, "CompletedNow");
						CompletedNow = reader.ReadBool();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Achievement != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(Achievement, sizeCacheId);
				if (CompletedNow)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetBoolSize(CompletedNow);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region PlayerInsight
		/// <summary>
		/// Players online (-1 when not allowed to see it) and the segments of the player.
		/// </summary>
		public class identifier126 : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private int _identifier127;
			public int identifier127 {
				get { return _identifier127; }
				set { _identifier127 = value; }
			}
			private List<KeyValuePairEntry> _identifier128;
			public List<KeyValuePairEntry> identifier128 {
				get { return _identifier128; }
				set { _identifier128 = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier127 != 0) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteInt32(identifier127);
				}
				if (identifier128 != null) {
					foreach (var item in identifier128) {
						if (item == null) continue;
						writer.WriteTag(2, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(1, "identifier127");
						identifier127 = reader.ReadInt32();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "identifier128");
						if (identifier128 == null)
							identifier128 = new List<KeyValuePairEntry>();
						identifier128.Add(reader.ReadMessage(new KeyValuePairEntry()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (identifier127 != 0)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetInt32Size(identifier127);
				if (identifier128 != null) {
					foreach (var item in identifier128) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// One tracked event.
		/// </summary>
		public class identifier525 : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _identifier526;
			public string identifier526 {
				get { return _identifier526; }
				set { _identifier526 = value; }
			}
			private int _identifier527;
			public int identifier527 {
				get { return _identifier527; }
				set { _identifier527 = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier526 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(identifier526);
				}
				if (identifier527 != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(identifier527);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "identifier526");
						identifier526 = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(2, "identifier527");
						identifier527 = reader.ReadInt32();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (identifier526 != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(identifier526);
				if (identifier527 != 0)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetInt32Size(identifier527);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class PlayerInsightRefreshArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class PlayerInsightRefreshOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private identifier126 _state;
			public identifier126 State {
				get { return _state; }
				set { _state = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (State != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(State, sizeCacheId);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "State");
						State = reader.ReadMessage(new identifier126());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (State != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(State, sizeCacheId);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class PlayerInsightSetSegmentsArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<string> _segments;
			public List<string> Segments {
				get { return _segments; }
				set { _segments = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Segments != null) {
					foreach (var item in Segments) {
						if (item == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteString(item);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Segments");
						if (Segments == null)
							Segments = new List<string>();
						Segments.Add(reader.ReadString());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Segments != null) {
					foreach (var item in Segments) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(item);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class PlayerInsightSetSegmentsOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private identifier126 _state;
			public identifier126 State {
				get { return _state; }
				set { _state = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (State != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(State, sizeCacheId);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "State");
						State = reader.ReadMessage(new identifier126());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (State != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(State, sizeCacheId);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class PlayerInsightTrackInvitedByArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _invitingUserId;
			public string InvitingUserId {
				get { return _invitingUserId; }
				set { _invitingUserId = value; }
			}
			private string _invitationChannel;
			public string InvitationChannel {
				get { return _invitationChannel; }
				set { _invitationChannel = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (InvitingUserId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(InvitingUserId);
				}
				if (InvitationChannel != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(InvitationChannel);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "InvitingUserId");
						InvitingUserId = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "InvitationChannel");
						InvitationChannel = reader.ReadString();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (InvitingUserId != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(InvitingUserId);
				if (InvitationChannel != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(InvitationChannel);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class PlayerInsightTrackInvitedByOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class PlayerInsightTrackEventsArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<identifier525> _events;
			public List<identifier525> Events {
				get { return _events; }
				set { _events = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Events != null) {
					foreach (var item in Events) {
						if (item == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Events");
						if (Events == null)
							Events = new List<identifier525>();
						Events.Add(reader.ReadMessage(new identifier525()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Events != null) {
					foreach (var item in Events) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class PlayerInsightTrackEventsOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class PlayerInsightTrackExternalPaymentArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _currency;
			public string Currency {
				get { return _currency; }
				set { _currency = value; }
			}
			private int _amount;
			public int Amount {
				get { return _amount; }
				set { _amount = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Currency != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Currency);
				}
				if (Amount != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(Amount);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Currency");
						Currency = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(2, "Amount");
						Amount = reader.ReadInt32();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Currency != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Currency);
				if (Amount != 0)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetInt32Size(Amount);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class PlayerInsightTrackExternalPaymentOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region Connect
		/// <summary>
		/// The reply of every call that starts a session: the token and user id, and what the Client needs.
		/// </summary>
		public class ConnectOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _token;
			public string Token {
				get { return _token; }
				set { _token = value; }
			}
			private string _userId;
			public string UserId {
				get { return _userId; }
				set { _userId = value; }
			}
			private string _partnerId;
			public string PartnerId {
				get { return _partnerId; }
				set { _partnerId = value; }
			}
			private identifier126 _playerInsightState;
			public identifier126 PlayerInsightState {
				get { return _playerInsightState; }
				set { _playerInsightState = value; }
			}
			private string _gameFSRedirectMap;
			public string GameFSRedirectMap {
				get { return _gameFSRedirectMap; }
				set { _gameFSRedirectMap = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Token != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Token);
				}
				if (UserId != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(UserId);
				}
				if (PartnerId != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(PartnerId);
				}
				if (PlayerInsightState != null) {
					writer.WriteTag(4, WireType.LengthDelimited);
					writer.WriteMessage(PlayerInsightState, sizeCacheId);
				}
				if (GameFSRedirectMap != null) {
					writer.WriteTag(5, WireType.LengthDelimited);
					writer.WriteString(GameFSRedirectMap);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Token");
						Token = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "UserId");
						UserId = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "PartnerId");
						PartnerId = reader.ReadString();
						break;
					case 4:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(4, "PlayerInsightState");
						PlayerInsightState = reader.ReadMessage(new identifier126());
						break;
					case 5:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(5, "GameFSRedirectMap");
						GameFSRedirectMap = reader.ReadString();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Token != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Token);
				if (UserId != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(UserId);
				if (PartnerId != null)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetStringSize(PartnerId);
				if (PlayerInsightState != null)
					size += SerializationUtility.GetTagSize(4) + SerializationUtility.GetMessageSize(PlayerInsightState, sizeCacheId);
				if (GameFSRedirectMap != null)
					size += SerializationUtility.GetTagSize(5) + SerializationUtility.GetStringSize(GameFSRedirectMap);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class SimpleConnectArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _gameId;
			public string GameId {
				get { return _gameId; }
				set { _gameId = value; }
			}
			private string _usernameOrEmail;
			public string UsernameOrEmail {
				get { return _usernameOrEmail; }
				set { _usernameOrEmail = value; }
			}
			private string _password;
			public string Password {
				get { return _password; }
				set { _password = value; }
			}
			private List<string> _playerInsightSegments;
			public List<string> PlayerInsightSegments {
				get { return _playerInsightSegments; }
				set { _playerInsightSegments = value; }
			}
			private string _clientAPI;
			public string ClientAPI {
				get { return _clientAPI; }
				set { _clientAPI = value; }
			}
			private List<KeyValuePairEntry> _clientInfo;
			public List<KeyValuePairEntry> ClientInfo {
				get { return _clientInfo; }
				set { _clientInfo = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (GameId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(GameId);
				}
				if (UsernameOrEmail != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(UsernameOrEmail);
				}
				if (Password != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(Password);
				}
				if (PlayerInsightSegments != null) {
					foreach (var item in PlayerInsightSegments) {
						if (item == null) continue;
						writer.WriteTag(10, WireType.LengthDelimited);
						writer.WriteString(item);
					}
				}
				if (ClientAPI != null) {
					writer.WriteTag(11, WireType.LengthDelimited);
					writer.WriteString(ClientAPI);
				}
				if (ClientInfo != null) {
					foreach (var item in ClientInfo) {
						if (item == null) continue;
						writer.WriteTag(12, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "GameId");
						GameId = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "UsernameOrEmail");
						UsernameOrEmail = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "Password");
						Password = reader.ReadString();
						break;
					case 10:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(10, "PlayerInsightSegments");
						if (PlayerInsightSegments == null)
							PlayerInsightSegments = new List<string>();
						PlayerInsightSegments.Add(reader.ReadString());
						break;
					case 11:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(11, "ClientAPI");
						ClientAPI = reader.ReadString();
						break;
					case 12:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(12, "ClientInfo");
						if (ClientInfo == null)
							ClientInfo = new List<KeyValuePairEntry>();
						ClientInfo.Add(reader.ReadMessage(new KeyValuePairEntry()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (GameId != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(GameId);
				if (UsernameOrEmail != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(UsernameOrEmail);
				if (Password != null)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetStringSize(Password);
				if (PlayerInsightSegments != null) {
					foreach (var item in PlayerInsightSegments) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(10) + SerializationUtility.GetStringSize(item);
					}
				}
				if (ClientAPI != null)
					size += SerializationUtility.GetTagSize(11) + SerializationUtility.GetStringSize(ClientAPI);
				if (ClientInfo != null) {
					foreach (var item in ClientInfo) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(12) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class SimpleRegisterArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _gameId;
			public string GameId {
				get { return _gameId; }
				set { _gameId = value; }
			}
			private string _username;
			public string Username {
				get { return _username; }
				set { _username = value; }
			}
			private string _password;
			public string Password {
				get { return _password; }
				set { _password = value; }
			}
			private string _email;
			public string Email {
				get { return _email; }
				set { _email = value; }
			}
			private string _captchaKey;
			public string CaptchaKey {
				get { return _captchaKey; }
				set { _captchaKey = value; }
			}
			private string _captchaValue;
			public string CaptchaValue {
				get { return _captchaValue; }
				set { _captchaValue = value; }
			}
			private List<KeyValuePairEntry> _extraData;
			public List<KeyValuePairEntry> ExtraData {
				get { return _extraData; }
				set { _extraData = value; }
			}
			private string _partnerId;
			public string PartnerId {
				get { return _partnerId; }
				set { _partnerId = value; }
			}
			private List<string> _playerInsightSegments;
			public List<string> PlayerInsightSegments {
				get { return _playerInsightSegments; }
				set { _playerInsightSegments = value; }
			}
			private string _clientAPI;
			public string ClientAPI {
				get { return _clientAPI; }
				set { _clientAPI = value; }
			}
			private List<KeyValuePairEntry> _clientInfo;
			public List<KeyValuePairEntry> ClientInfo {
				get { return _clientInfo; }
				set { _clientInfo = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (GameId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(GameId);
				}
				if (Username != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Username);
				}
				if (Password != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(Password);
				}
				if (Email != null) {
					writer.WriteTag(4, WireType.LengthDelimited);
					writer.WriteString(Email);
				}
				if (CaptchaKey != null) {
					writer.WriteTag(5, WireType.LengthDelimited);
					writer.WriteString(CaptchaKey);
				}
				if (CaptchaValue != null) {
					writer.WriteTag(6, WireType.LengthDelimited);
					writer.WriteString(CaptchaValue);
				}
				if (ExtraData != null) {
					foreach (var item in ExtraData) {
						if (item == null) continue;
						writer.WriteTag(7, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (PartnerId != null) {
					writer.WriteTag(8, WireType.LengthDelimited);
					writer.WriteString(PartnerId);
				}
				if (PlayerInsightSegments != null) {
					foreach (var item in PlayerInsightSegments) {
						if (item == null) continue;
						writer.WriteTag(10, WireType.LengthDelimited);
						writer.WriteString(item);
					}
				}
				if (ClientAPI != null) {
					writer.WriteTag(11, WireType.LengthDelimited);
					writer.WriteString(ClientAPI);
				}
				if (ClientInfo != null) {
					foreach (var item in ClientInfo) {
						if (item == null) continue;
						writer.WriteTag(12, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "GameId");
						GameId = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "Username");
						Username = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "Password");
						Password = reader.ReadString();
						break;
					case 4:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(4, "Email");
						Email = reader.ReadString();
						break;
					case 5:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(5, "CaptchaKey");
						CaptchaKey = reader.ReadString();
						break;
					case 6:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(6, "CaptchaValue");
						CaptchaValue = reader.ReadString();
						break;
					case 7:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(7, "ExtraData");
						if (ExtraData == null)
							ExtraData = new List<KeyValuePairEntry>();
						ExtraData.Add(reader.ReadMessage(new KeyValuePairEntry()));
						break;
					case 8:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(8, "PartnerId");
						PartnerId = reader.ReadString();
						break;
					case 10:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(10, "PlayerInsightSegments");
						if (PlayerInsightSegments == null)
							PlayerInsightSegments = new List<string>();
						PlayerInsightSegments.Add(reader.ReadString());
						break;
					case 11:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(11, "ClientAPI");
						ClientAPI = reader.ReadString();
						break;
					case 12:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(12, "ClientInfo");
						if (ClientInfo == null)
							ClientInfo = new List<KeyValuePairEntry>();
						ClientInfo.Add(reader.ReadMessage(new KeyValuePairEntry()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (GameId != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(GameId);
				if (Username != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(Username);
				if (Password != null)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetStringSize(Password);
				if (Email != null)
					size += SerializationUtility.GetTagSize(4) + SerializationUtility.GetStringSize(Email);
				if (CaptchaKey != null)
					size += SerializationUtility.GetTagSize(5) + SerializationUtility.GetStringSize(CaptchaKey);
				if (CaptchaValue != null)
					size += SerializationUtility.GetTagSize(6) + SerializationUtility.GetStringSize(CaptchaValue);
				if (ExtraData != null) {
					foreach (var item in ExtraData) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(7) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				if (PartnerId != null)
					size += SerializationUtility.GetTagSize(8) + SerializationUtility.GetStringSize(PartnerId);
				if (PlayerInsightSegments != null) {
					foreach (var item in PlayerInsightSegments) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(10) + SerializationUtility.GetStringSize(item);
					}
				}
				if (ClientAPI != null)
					size += SerializationUtility.GetTagSize(11) + SerializationUtility.GetStringSize(ClientAPI);
				if (ClientInfo != null) {
					foreach (var item in ClientInfo) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(12) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class SimpleRecoverPasswordArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _gameId;
			public string GameId {
				get { return _gameId; }
				set { _gameId = value; }
			}
			private string _usernameOrEmail;
			public string UsernameOrEmail {
				get { return _usernameOrEmail; }
				set { _usernameOrEmail = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (GameId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(GameId);
				}
				if (UsernameOrEmail != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(UsernameOrEmail);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "GameId");
						GameId = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "UsernameOrEmail");
						UsernameOrEmail = reader.ReadString();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (GameId != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(GameId);
				if (UsernameOrEmail != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(UsernameOrEmail);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class SimpleRecoverPasswordOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class KongregateConnectArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _gameId;
			public string GameId {
				get { return _gameId; }
				set { _gameId = value; }
			}
			private string _userId;
			public string UserId {
				get { return _userId; }
				set { _userId = value; }
			}
			private string _gameAuthToken;
			public string GameAuthToken {
				get { return _gameAuthToken; }
				set { _gameAuthToken = value; }
			}
			private List<string> _playerInsightSegments;
			public List<string> PlayerInsightSegments {
				get { return _playerInsightSegments; }
				set { _playerInsightSegments = value; }
			}
			private string _clientAPI;
			public string ClientAPI {
				get { return _clientAPI; }
				set { _clientAPI = value; }
			}
			private List<KeyValuePairEntry> _clientInfo;
			public List<KeyValuePairEntry> ClientInfo {
				get { return _clientInfo; }
				set { _clientInfo = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (GameId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(GameId);
				}
				if (UserId != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(UserId);
				}
				if (GameAuthToken != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(GameAuthToken);
				}
				if (PlayerInsightSegments != null) {
					foreach (var item in PlayerInsightSegments) {
						if (item == null) continue;
						writer.WriteTag(10, WireType.LengthDelimited);
						writer.WriteString(item);
					}
				}
				if (ClientAPI != null) {
					writer.WriteTag(11, WireType.LengthDelimited);
					writer.WriteString(ClientAPI);
				}
				if (ClientInfo != null) {
					foreach (var item in ClientInfo) {
						if (item == null) continue;
						writer.WriteTag(12, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "GameId");
						GameId = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "UserId");
						UserId = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "GameAuthToken");
						GameAuthToken = reader.ReadString();
						break;
					case 10:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(10, "PlayerInsightSegments");
						if (PlayerInsightSegments == null)
							PlayerInsightSegments = new List<string>();
						PlayerInsightSegments.Add(reader.ReadString());
						break;
					case 11:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(11, "ClientAPI");
						ClientAPI = reader.ReadString();
						break;
					case 12:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(12, "ClientInfo");
						if (ClientInfo == null)
							ClientInfo = new List<KeyValuePairEntry>();
						ClientInfo.Add(reader.ReadMessage(new KeyValuePairEntry()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (GameId != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(GameId);
				if (UserId != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(UserId);
				if (GameAuthToken != null)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetStringSize(GameAuthToken);
				if (PlayerInsightSegments != null) {
					foreach (var item in PlayerInsightSegments) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(10) + SerializationUtility.GetStringSize(item);
					}
				}
				if (ClientAPI != null)
					size += SerializationUtility.GetTagSize(11) + SerializationUtility.GetStringSize(ClientAPI);
				if (ClientInfo != null) {
					foreach (var item in ClientInfo) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(12) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class SimpleGetCaptchaArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _gameId;
			public string GameId {
				get { return _gameId; }
				set { _gameId = value; }
			}
			private int _width;
			public int Width {
				get { return _width; }
				set { _width = value; }
			}
			private int _height;
			public int Height {
				get { return _height; }
				set { _height = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (GameId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(GameId);
				}
				if (Width != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(Width);
				}
				if (Height != 0) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt32(Height);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "GameId");
						GameId = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(2, "Width");
						Width = reader.ReadInt32();
						break;
					case 3:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(3, "Height");
						Height = reader.ReadInt32();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (GameId != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(GameId);
				if (Width != 0)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetInt32Size(Width);
				if (Height != 0)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetInt32Size(Height);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class SimpleGetCaptchaOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _captchaKey;
			public string CaptchaKey {
				get { return _captchaKey; }
				set { _captchaKey = value; }
			}
			private string _captchaImageUrl;
			public string CaptchaImageUrl {
				get { return _captchaImageUrl; }
				set { _captchaImageUrl = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (CaptchaKey != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(CaptchaKey);
				}
				if (CaptchaImageUrl != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(CaptchaImageUrl);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "CaptchaKey");
						CaptchaKey = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "CaptchaImageUrl");
						CaptchaImageUrl = reader.ReadString();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (CaptchaKey != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(CaptchaKey);
				if (CaptchaImageUrl != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(CaptchaImageUrl);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class FacebookOAuthConnectArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _gameId;
			public string GameId {
				get { return _gameId; }
				set { _gameId = value; }
			}
			private string _accessToken;
			public string AccessToken {
				get { return _accessToken; }
				set { _accessToken = value; }
			}
			private string _partnerId;
			public string PartnerId {
				get { return _partnerId; }
				set { _partnerId = value; }
			}
			private List<string> _playerInsightSegments;
			public List<string> PlayerInsightSegments {
				get { return _playerInsightSegments; }
				set { _playerInsightSegments = value; }
			}
			private string _clientAPI;
			public string ClientAPI {
				get { return _clientAPI; }
				set { _clientAPI = value; }
			}
			private List<KeyValuePairEntry> _clientInfo;
			public List<KeyValuePairEntry> ClientInfo {
				get { return _clientInfo; }
				set { _clientInfo = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (GameId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(GameId);
				}
				if (AccessToken != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(AccessToken);
				}
				if (PartnerId != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(PartnerId);
				}
				if (PlayerInsightSegments != null) {
					foreach (var item in PlayerInsightSegments) {
						if (item == null) continue;
						writer.WriteTag(10, WireType.LengthDelimited);
						writer.WriteString(item);
					}
				}
				if (ClientAPI != null) {
					writer.WriteTag(11, WireType.LengthDelimited);
					writer.WriteString(ClientAPI);
				}
				if (ClientInfo != null) {
					foreach (var item in ClientInfo) {
						if (item == null) continue;
						writer.WriteTag(12, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "GameId");
						GameId = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "AccessToken");
						AccessToken = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "PartnerId");
						PartnerId = reader.ReadString();
						break;
					case 10:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(10, "PlayerInsightSegments");
						if (PlayerInsightSegments == null)
							PlayerInsightSegments = new List<string>();
						PlayerInsightSegments.Add(reader.ReadString());
						break;
					case 11:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(11, "ClientAPI");
						ClientAPI = reader.ReadString();
						break;
					case 12:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(12, "ClientInfo");
						if (ClientInfo == null)
							ClientInfo = new List<KeyValuePairEntry>();
						ClientInfo.Add(reader.ReadMessage(new KeyValuePairEntry()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (GameId != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(GameId);
				if (AccessToken != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(AccessToken);
				if (PartnerId != null)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetStringSize(PartnerId);
				if (PlayerInsightSegments != null) {
					foreach (var item in PlayerInsightSegments) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(10) + SerializationUtility.GetStringSize(item);
					}
				}
				if (ClientAPI != null)
					size += SerializationUtility.GetTagSize(11) + SerializationUtility.GetStringSize(ClientAPI);
				if (ClientInfo != null) {
					foreach (var item in ClientInfo) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(12) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class SteamConnectArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _gameId;
			public string GameId {
				get { return _gameId; }
				set { _gameId = value; }
			}
			private string _steamAppId;
			public string SteamAppId {
				get { return _steamAppId; }
				set { _steamAppId = value; }
			}
			private string _steamSessionTicket;
			public string SteamSessionTicket {
				get { return _steamSessionTicket; }
				set { _steamSessionTicket = value; }
			}
			private List<string> _playerInsightSegments;
			public List<string> PlayerInsightSegments {
				get { return _playerInsightSegments; }
				set { _playerInsightSegments = value; }
			}
			private string _clientAPI;
			public string ClientAPI {
				get { return _clientAPI; }
				set { _clientAPI = value; }
			}
			private List<KeyValuePairEntry> _clientInfo;
			public List<KeyValuePairEntry> ClientInfo {
				get { return _clientInfo; }
				set { _clientInfo = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (GameId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(GameId);
				}
				if (SteamAppId != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(SteamAppId);
				}
				if (SteamSessionTicket != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(SteamSessionTicket);
				}
				if (PlayerInsightSegments != null) {
					foreach (var item in PlayerInsightSegments) {
						if (item == null) continue;
						writer.WriteTag(10, WireType.LengthDelimited);
						writer.WriteString(item);
					}
				}
				if (ClientAPI != null) {
					writer.WriteTag(11, WireType.LengthDelimited);
					writer.WriteString(ClientAPI);
				}
				if (ClientInfo != null) {
					foreach (var item in ClientInfo) {
						if (item == null) continue;
						writer.WriteTag(12, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "GameId");
						GameId = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "SteamAppId");
						SteamAppId = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "SteamSessionTicket");
						SteamSessionTicket = reader.ReadString();
						break;
					case 10:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(10, "PlayerInsightSegments");
						if (PlayerInsightSegments == null)
							PlayerInsightSegments = new List<string>();
						PlayerInsightSegments.Add(reader.ReadString());
						break;
					case 11:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(11, "ClientAPI");
						ClientAPI = reader.ReadString();
						break;
					case 12:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(12, "ClientInfo");
						if (ClientInfo == null)
							ClientInfo = new List<KeyValuePairEntry>();
						ClientInfo.Add(reader.ReadMessage(new KeyValuePairEntry()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (GameId != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(GameId);
				if (SteamAppId != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(SteamAppId);
				if (SteamSessionTicket != null)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetStringSize(SteamSessionTicket);
				if (PlayerInsightSegments != null) {
					foreach (var item in PlayerInsightSegments) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(10) + SerializationUtility.GetStringSize(item);
					}
				}
				if (ClientAPI != null)
					size += SerializationUtility.GetTagSize(11) + SerializationUtility.GetStringSize(ClientAPI);
				if (ClientInfo != null) {
					foreach (var item in ClientInfo) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(12) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region Management
		public class JoinClusterArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _clusterAccessKey;
			public string ClusterAccessKey {
				get { return _clusterAccessKey; }
				set { _clusterAccessKey = value; }
			}
			private bool _isDevelopmentServer;
			public bool IsDevelopmentServer {
				get { return _isDevelopmentServer; }
				set { _isDevelopmentServer = value; }
			}
			private List<int> _ports;
			public List<int> Ports {
				get { return _ports; }
				set { _ports = value; }
			}
			private string _machineName;
			public string MachineName {
				get { return _machineName; }
				set { _machineName = value; }
			}
			private string _version;
			public string Version {
				get { return _version; }
				set { _version = value; }
			}
			private string _machineId;
			public string MachineId {
				get { return _machineId; }
				set { _machineId = value; }
			}
			private string _oS;
			public string OS {
				get { return _oS; }
				set { _oS = value; }
			}
			private string _cPU;
			public string CPU {
				get { return _cPU; }
				set { _cPU = value; }
			}
			private uint _cPUCores;
			public uint CPUCores {
				get { return _cPUCores; }
				set { _cPUCores = value; }
			}
			private uint _cPULogicalCores;
			public uint CPULogicalCores {
				get { return _cPULogicalCores; }
				set { _cPULogicalCores = value; }
			}
			private uint _cPUAddressWidth;
			public uint CPUAddressWidth {
				get { return _cPUAddressWidth; }
				set { _cPUAddressWidth = value; }
			}
			private uint _cPUMaxClockSpeed;
			public uint CPUMaxClockSpeed {
				get { return _cPUMaxClockSpeed; }
				set { _cPUMaxClockSpeed = value; }
			}
			private uint _rAMMegabytes;
			public uint RAMMegabytes {
				get { return _rAMMegabytes; }
				set { _rAMMegabytes = value; }
			}
			private uint _rAMSpeed;
			public uint RAMSpeed {
				get { return _rAMSpeed; }
				set { _rAMSpeed = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (ClusterAccessKey != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(ClusterAccessKey);
				}
				if (IsDevelopmentServer) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(IsDevelopmentServer);
				}
				if (Ports != null) {
					foreach (var item in Ports) {
						writer.WriteTag(3, WireType.Varint);
						writer.WriteInt32(item);
					}
				}
				if (MachineName != null) {
					writer.WriteTag(4, WireType.LengthDelimited);
					writer.WriteString(MachineName);
				}
				if (Version != null) {
					writer.WriteTag(5, WireType.LengthDelimited);
					writer.WriteString(Version);
				}
				if (MachineId != null) {
					writer.WriteTag(6, WireType.LengthDelimited);
					writer.WriteString(MachineId);
				}
				if (OS != null) {
					writer.WriteTag(7, WireType.LengthDelimited);
					writer.WriteString(OS);
				}
				if (CPU != null) {
					writer.WriteTag(8, WireType.LengthDelimited);
					writer.WriteString(CPU);
				}
				if (CPUCores != 0u) {
					writer.WriteTag(9, WireType.Varint);
					writer.WriteUInt32(CPUCores);
				}
				if (CPULogicalCores != 0u) {
					writer.WriteTag(10, WireType.Varint);
					writer.WriteUInt32(CPULogicalCores);
				}
				if (CPUAddressWidth != 0u) {
					writer.WriteTag(11, WireType.Varint);
					writer.WriteUInt32(CPUAddressWidth);
				}
				if (CPUMaxClockSpeed != 0u) {
					writer.WriteTag(12, WireType.Varint);
					writer.WriteUInt32(CPUMaxClockSpeed);
				}
				if (RAMMegabytes != 0u) {
					writer.WriteTag(13, WireType.Varint);
					writer.WriteUInt32(RAMMegabytes);
				}
				if (RAMSpeed != 0u) {
					writer.WriteTag(14, WireType.Varint);
					writer.WriteUInt32(RAMSpeed);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "ClusterAccessKey");
						ClusterAccessKey = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(2, "IsDevelopmentServer");
						IsDevelopmentServer = reader.ReadBool();
						break;
					case 3:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(3, "Ports");
						if (Ports == null)
							Ports = new List<int>();
						Ports.Add(reader.ReadInt32());
						break;
					case 4:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(4, "MachineName");
						MachineName = reader.ReadString();
						break;
					case 5:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(5, "Version");
						Version = reader.ReadString();
						break;
					case 6:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(6, "MachineId");
						MachineId = reader.ReadString();
						break;
					case 7:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(7, "OS");
						OS = reader.ReadString();
						break;
					case 8:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(8, "CPU");
						CPU = reader.ReadString();
						break;
					case 9:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(9, "CPUCores");
						CPUCores = reader.ReadUInt32();
						break;
					case 10:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(10, "CPULogicalCores");
						CPULogicalCores = reader.ReadUInt32();
						break;
					case 11:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(11, "CPUAddressWidth");
						CPUAddressWidth = reader.ReadUInt32();
						break;
					case 12:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(12, "CPUMaxClockSpeed");
						CPUMaxClockSpeed = reader.ReadUInt32();
						break;
					case 13:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(13, "RAMMegabytes");
						RAMMegabytes = reader.ReadUInt32();
						break;
					case 14:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(14, "RAMSpeed");
						RAMSpeed = reader.ReadUInt32();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (ClusterAccessKey != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(ClusterAccessKey);
				if (IsDevelopmentServer)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetBoolSize(IsDevelopmentServer);
				if (Ports != null) {
					foreach (var item in Ports) {
						size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetInt32Size(item);
					}
				}
				if (MachineName != null)
					size += SerializationUtility.GetTagSize(4) + SerializationUtility.GetStringSize(MachineName);
				if (Version != null)
					size += SerializationUtility.GetTagSize(5) + SerializationUtility.GetStringSize(Version);
				if (MachineId != null)
					size += SerializationUtility.GetTagSize(6) + SerializationUtility.GetStringSize(MachineId);
				if (OS != null)
					size += SerializationUtility.GetTagSize(7) + SerializationUtility.GetStringSize(OS);
				if (CPU != null)
					size += SerializationUtility.GetTagSize(8) + SerializationUtility.GetStringSize(CPU);
				if (CPUCores != 0u)
					size += SerializationUtility.GetTagSize(9) + SerializationUtility.GetUInt32Size(CPUCores);
				if (CPULogicalCores != 0u)
					size += SerializationUtility.GetTagSize(10) + SerializationUtility.GetUInt32Size(CPULogicalCores);
				if (CPUAddressWidth != 0u)
					size += SerializationUtility.GetTagSize(11) + SerializationUtility.GetUInt32Size(CPUAddressWidth);
				if (CPUMaxClockSpeed != 0u)
					size += SerializationUtility.GetTagSize(12) + SerializationUtility.GetUInt32Size(CPUMaxClockSpeed);
				if (RAMMegabytes != 0u)
					size += SerializationUtility.GetTagSize(13) + SerializationUtility.GetUInt32Size(RAMMegabytes);
				if (RAMSpeed != 0u)
					size += SerializationUtility.GetTagSize(14) + SerializationUtility.GetUInt32Size(RAMSpeed);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class JoinClusterOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class RunningRoom : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class Metric : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class ServerHeartbeatArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _serverId;
			public string ServerId {
				get { return _serverId; }
				set { _serverId = value; }
			}
			private int _appDomains;
			public int AppDomains {
				get { return _appDomains; }
				set { _appDomains = value; }
			}
			private int _serverTypes;
			public int ServerTypes {
				get { return _serverTypes; }
				set { _serverTypes = value; }
			}
			private int _machineCPU;
			public int MachineCPU {
				get { return _machineCPU; }
				set { _machineCPU = value; }
			}
			private int _processCPU;
			public int ProcessCPU {
				get { return _processCPU; }
				set { _processCPU = value; }
			}
			private int _memoryUsage;
			public int MemoryUsage {
				get { return _memoryUsage; }
				set { _memoryUsage = value; }
			}
			private int _avaliableMemory;
			public int AvaliableMemory {
				get { return _avaliableMemory; }
				set { _avaliableMemory = value; }
			}
			private int _freeMemory;
			public int FreeMemory {
				get { return _freeMemory; }
				set { _freeMemory = value; }
			}
			private List<RunningRoom> _runningRooms;
			public List<RunningRoom> RunningRooms {
				get { return _runningRooms; }
				set { _runningRooms = value; }
			}
			private List<Metric> _usedResources;
			public List<Metric> UsedResources {
				get { return _usedResources; }
				set { _usedResources = value; }
			}
			private uint _aPIRequests;
			public uint APIRequests {
				get { return _aPIRequests; }
				set { _aPIRequests = value; }
			}
			private uint _aPIRequestsError;
			public uint APIRequestsError {
				get { return _aPIRequestsError; }
				set { _aPIRequestsError = value; }
			}
			private uint _aPIRequestsFailed;
			public uint APIRequestsFailed {
				get { return _aPIRequestsFailed; }
				set { _aPIRequestsFailed = value; }
			}
			private uint _aPIRequestsExecuting;
			public uint APIRequestsExecuting {
				get { return _aPIRequestsExecuting; }
				set { _aPIRequestsExecuting = value; }
			}
			private uint _aPIRequestsQueued;
			public uint APIRequestsQueued {
				get { return _aPIRequestsQueued; }
				set { _aPIRequestsQueued = value; }
			}
			private uint _aPIRequestsTime;
			public uint APIRequestsTime {
				get { return _aPIRequestsTime; }
				set { _aPIRequestsTime = value; }
			}
			private long _serverUnixTimeUtc;
			public long ServerUnixTimeUtc {
				get { return _serverUnixTimeUtc; }
				set { _serverUnixTimeUtc = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (ServerId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(ServerId);
				}
				if (AppDomains != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(AppDomains);
				}
				if (ServerTypes != 0) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt32(ServerTypes);
				}
				if (MachineCPU != 0) {
					writer.WriteTag(4, WireType.Varint);
					writer.WriteInt32(MachineCPU);
				}
				if (ProcessCPU != 0) {
					writer.WriteTag(5, WireType.Varint);
					writer.WriteInt32(ProcessCPU);
				}
				if (MemoryUsage != 0) {
					writer.WriteTag(6, WireType.Varint);
					writer.WriteInt32(MemoryUsage);
				}
				if (AvaliableMemory != 0) {
					writer.WriteTag(7, WireType.Varint);
					writer.WriteInt32(AvaliableMemory);
				}
				if (FreeMemory != 0) {
					writer.WriteTag(8, WireType.Varint);
					writer.WriteInt32(FreeMemory);
				}
				if (RunningRooms != null) {
					foreach (var item in RunningRooms) {
						if (item == null) continue;
						writer.WriteTag(9, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (UsedResources != null) {
					foreach (var item in UsedResources) {
						if (item == null) continue;
						writer.WriteTag(10, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (APIRequests != 0u) {
					writer.WriteTag(11, WireType.Varint);
					writer.WriteUInt32(APIRequests);
				}
				if (APIRequestsError != 0u) {
					writer.WriteTag(12, WireType.Varint);
					writer.WriteUInt32(APIRequestsError);
				}
				if (APIRequestsFailed != 0u) {
					writer.WriteTag(13, WireType.Varint);
					writer.WriteUInt32(APIRequestsFailed);
				}
				if (APIRequestsExecuting != 0u) {
					writer.WriteTag(14, WireType.Varint);
					writer.WriteUInt32(APIRequestsExecuting);
				}
				if (APIRequestsQueued != 0u) {
					writer.WriteTag(15, WireType.Varint);
					writer.WriteUInt32(APIRequestsQueued);
				}
				if (APIRequestsTime != 0u) {
					writer.WriteTag(16, WireType.Varint);
					writer.WriteUInt32(APIRequestsTime);
				}
				if (ServerUnixTimeUtc != 0L) {
					writer.WriteTag(17, WireType.Varint);
					writer.WriteInt64(ServerUnixTimeUtc);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "ServerId");
						ServerId = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(2, "AppDomains");
						AppDomains = reader.ReadInt32();
						break;
					case 3:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(3, "ServerTypes");
						ServerTypes = reader.ReadInt32();
						break;
					case 4:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(4, "MachineCPU");
						MachineCPU = reader.ReadInt32();
						break;
					case 5:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(5, "ProcessCPU");
						ProcessCPU = reader.ReadInt32();
						break;
					case 6:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(6, "MemoryUsage");
						MemoryUsage = reader.ReadInt32();
						break;
					case 7:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(7, "AvaliableMemory");
						AvaliableMemory = reader.ReadInt32();
						break;
					case 8:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(8, "FreeMemory");
						FreeMemory = reader.ReadInt32();
						break;
					case 9:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(9, "RunningRooms");
						if (RunningRooms == null)
							RunningRooms = new List<RunningRoom>();
						RunningRooms.Add(reader.ReadMessage(new RunningRoom()));
						break;
					case 10:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(10, "UsedResources");
						if (UsedResources == null)
							UsedResources = new List<Metric>();
						UsedResources.Add(reader.ReadMessage(new Metric()));
						break;
					case 11:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(11, "APIRequests");
						APIRequests = reader.ReadUInt32();
						break;
					case 12:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(12, "APIRequestsError");
						APIRequestsError = reader.ReadUInt32();
						break;
					case 13:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(13, "APIRequestsFailed");
						APIRequestsFailed = reader.ReadUInt32();
						break;
					case 14:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(14, "APIRequestsExecuting");
						APIRequestsExecuting = reader.ReadUInt32();
						break;
					case 15:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(15, "APIRequestsQueued");
						APIRequestsQueued = reader.ReadUInt32();
						break;
					case 16:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(16, "APIRequestsTime");
						APIRequestsTime = reader.ReadUInt32();
						break;
					case 17:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(17, "ServerUnixTimeUtc");
						ServerUnixTimeUtc = reader.ReadInt64();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (ServerId != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(ServerId);
				if (AppDomains != 0)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetInt32Size(AppDomains);
				if (ServerTypes != 0)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetInt32Size(ServerTypes);
				if (MachineCPU != 0)
					size += SerializationUtility.GetTagSize(4) + SerializationUtility.GetInt32Size(MachineCPU);
				if (ProcessCPU != 0)
					size += SerializationUtility.GetTagSize(5) + SerializationUtility.GetInt32Size(ProcessCPU);
				if (MemoryUsage != 0)
					size += SerializationUtility.GetTagSize(6) + SerializationUtility.GetInt32Size(MemoryUsage);
				if (AvaliableMemory != 0)
					size += SerializationUtility.GetTagSize(7) + SerializationUtility.GetInt32Size(AvaliableMemory);
				if (FreeMemory != 0)
					size += SerializationUtility.GetTagSize(8) + SerializationUtility.GetInt32Size(FreeMemory);
				if (RunningRooms != null) {
					foreach (var item in RunningRooms) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(9) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				if (UsedResources != null) {
					foreach (var item in UsedResources) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(10) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				if (APIRequests != 0u)
					size += SerializationUtility.GetTagSize(11) + SerializationUtility.GetUInt32Size(APIRequests);
				if (APIRequestsError != 0u)
					size += SerializationUtility.GetTagSize(12) + SerializationUtility.GetUInt32Size(APIRequestsError);
				if (APIRequestsFailed != 0u)
					size += SerializationUtility.GetTagSize(13) + SerializationUtility.GetUInt32Size(APIRequestsFailed);
				if (APIRequestsExecuting != 0u)
					size += SerializationUtility.GetTagSize(14) + SerializationUtility.GetUInt32Size(APIRequestsExecuting);
				if (APIRequestsQueued != 0u)
					size += SerializationUtility.GetTagSize(15) + SerializationUtility.GetUInt32Size(APIRequestsQueued);
				if (APIRequestsTime != 0u)
					size += SerializationUtility.GetTagSize(16) + SerializationUtility.GetUInt32Size(APIRequestsTime);
				if (ServerUnixTimeUtc != 0L)
					size += SerializationUtility.GetTagSize(17) + SerializationUtility.GetInt64Size(ServerUnixTimeUtc);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class ServerHeartbeatOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class GetGameAssemblyUrlArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _clusterAccessKey;
			public string ClusterAccessKey {
				get { return _clusterAccessKey; }
				set { _clusterAccessKey = value; }
			}
			private string _gameCodeId;
			public string GameCodeId {
				get { return _gameCodeId; }
				set { _gameCodeId = value; }
			}
			private string _machineId;
			public string MachineId {
				get { return _machineId; }
				set { _machineId = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (ClusterAccessKey != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(ClusterAccessKey);
				}
				if (GameCodeId != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(GameCodeId);
				}
				if (MachineId != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(MachineId);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "ClusterAccessKey");
						ClusterAccessKey = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "GameCodeId");
						GameCodeId = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "MachineId");
						MachineId = reader.ReadString();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (ClusterAccessKey != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(ClusterAccessKey);
				if (GameCodeId != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(GameCodeId);
				if (MachineId != null)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetStringSize(MachineId);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class GetGameAssemblyUrlOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<string> _urls;
			public List<string> Urls {
				get { return _urls; }
				set { _urls = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Urls != null) {
					foreach (var item in Urls) {
						if (item == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteString(item);
					}
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Urls");
						if (Urls == null)
							Urls = new List<string>();
						Urls.Add(reader.ReadString());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Urls != null) {
					foreach (var item in Urls) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(item);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region Transport and social
		/// <summary>
		/// The error a call answers with: its code and text.
		/// </summary>
		public class ErrorReply : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private int _errorCode;
			public int ErrorCode {
				get { return _errorCode; }
				set { _errorCode = value; }
			}
			private string _message;
			public string Message {
				get { return _message; }
				set { _message = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (ErrorCode != 0) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteInt32(ErrorCode);
				}
				if (Message != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Message);
				}
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(1, "ErrorCode");
						ErrorCode = reader.ReadInt32();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "Message");
						Message = reader.ReadString();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (ErrorCode != 0)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetInt32Size(ErrorCode);
				if (Message != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(Message);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public class MyProfileArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
			}
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion


		#region Calls that callers use and no other file holds
		public void NotificationsRefresh(string lastVersion, Callback<NotificationsRefreshOutput> onSuccess, Callback<PlayerIOError> onError) { Call<NotificationsRefreshArgs, NotificationsRefreshOutput, PlayerIOError>(213, new NotificationsRefreshArgs() { LastVersion = lastVersion }, onSuccess, onError); }
		public void PartnerPayTrigger(string key, uint count, Callback onSuccess, Callback<PlayerIOError> onError) { Call<PartnerPayTriggerArgs, PartnerPayTriggerOutput, PlayerIOError>(200, new PartnerPayTriggerArgs() { Key = key, Count = count }, onSuccess == null ? null : new Callback<PartnerPayTriggerOutput>(delegate(PartnerPayTriggerOutput result) { onSuccess(); }), onError); }
		public void PartnerPaySetTag(string partnerId, Callback onSuccess, Callback<PlayerIOError> onError) { Call<PartnerPaySetTagArgs, PartnerPaySetTagOutput, PlayerIOError>(203, new PartnerPaySetTagArgs() { PartnerId = partnerId }, onSuccess == null ? null : new Callback<PartnerPaySetTagOutput>(delegate(PartnerPaySetTagOutput result) { onSuccess(); }), onError); }
		public void PayVaultPaymentInfo(string provider, Dictionary<string, string> purchaseArguments, List<Item> items, Callback<Dictionary<string, string>> onSuccess, Callback<PlayerIOError> onError) { Call<PayVaultPaymentInfoArgs, PayVaultPaymentInfoOutput, PlayerIOError>(181, new PayVaultPaymentInfoArgs() { Provider = provider, PurchaseArguments = Converter.Convert(purchaseArguments), Items = items }, onSuccess == null ? null : new Callback<PayVaultPaymentInfoOutput>(delegate(PayVaultPaymentInfoOutput result) { onSuccess(Converter.Convert(result.ProviderArguments)); }), onError); }
		public void SaveObjectChanges(identifier275 lockType, List<identifier267> changesets, bool createIfMissing, Callback<List<string>> onSuccess, Callback<PlayerIOError> onError) { Call<SaveObjectChangesArgs, SaveObjectChangesOutput, PlayerIOError>(SaveObjectChangesMethod, new SaveObjectChangesArgs() { LockType = (int)lockType, Changesets = changesets, CreateIfMissing = createIfMissing }, onSuccess == null ? null : new Callback<SaveObjectChangesOutput>(delegate(SaveObjectChangesOutput result) { onSuccess(result.Versions ?? new List<string>()); }), onError); }
		public void SocialRefresh(Callback<MyProfileOutput> onSuccess, Callback<PlayerIOError> onError) { Call<MyProfileArgs, MyProfileOutput, PlayerIOError>(601, new MyProfileArgs(), onSuccess, onError); }
		#endregion

		#region BigDB callers
		/// <summary>
		/// Creates the objects, or with LoadExisting loads those that exist and creates the rest.
		/// </summary>
		public abstract class identifier254<T>
		{
			public identifier105 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public List<identifier223> Objects;
			public bool LoadExisting;
			public abstract T Convert(identifier246 output);
			public T Call()
			{
				return Convert(Channel.Call<BigDBLoadInput, identifier246, PlayerIOError>(CreateObjectsMethod, new BigDBLoadInput { Objects = Objects, LoadExisting = LoadExisting }));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new System.Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<BigDBLoadInput, identifier246, PlayerIOError>(CreateObjectsMethod, new BigDBLoadInput { Objects = Objects, LoadExisting = LoadExisting }, new Callback<identifier246>(success), onError);
			}
			private void success(identifier246 output)
			{
				T obj = Convert(output);
				if (onSuccess != null)
					onSuccess(obj);
			}
		}

		public abstract class identifier262<T>
		{
			public identifier105 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public List<identifier257> ObjectIds;
			public abstract T Convert(identifier260 output);
			public T Call()
			{
				return Convert(Channel.Call<LoadObjectsArgs, identifier260, PlayerIOError>(LoadObjectsMethod, new LoadObjectsArgs { ObjectIds = ObjectIds }));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new System.Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<LoadObjectsArgs, identifier260, PlayerIOError>(LoadObjectsMethod, new LoadObjectsArgs { ObjectIds = ObjectIds }, new Callback<identifier260>(success), onError);
			}
			private void success(identifier260 output)
			{
				T obj = Convert(output);
				if (onSuccess != null)
					onSuccess(obj);
			}
		}

		public class identifier280
		{
			public identifier105 Channel;
			private bool inUse = false;
			public List<identifier257> ObjectIds;
			public void Call()
			{
				Channel.Call<DeleteObjectsArgs, DeleteObjectsOutput, PlayerIOError>(DeleteObjectsMethod, new DeleteObjectsArgs { ObjectIds = ObjectIds });
			}
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new System.Exception("Caller already in use");
				inUse = true;
				Channel.Call<DeleteObjectsArgs, DeleteObjectsOutput, PlayerIOError>(DeleteObjectsMethod, new DeleteObjectsArgs { ObjectIds = ObjectIds }, onSuccess == null ? null : new Callback<DeleteObjectsOutput>(delegate(DeleteObjectsOutput output) { onSuccess(); }), onError);
			}
		}

		public abstract class identifier288<T>
		{
			public identifier105 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string Table;
			public string Index;
			public List<identifier230> IndexValue;
			public int Limit;
			public abstract T Convert(identifier286 output);
			private LoadMatchingObjectsArgs args()
			{
				return new LoadMatchingObjectsArgs { Table = Table, Index = Index, IndexValue = IndexValue, Limit = Limit };
			}
			public T Call()
			{
				return Convert(Channel.Call<LoadMatchingObjectsArgs, identifier286, PlayerIOError>(LoadMatchingObjectsMethod, args()));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new System.Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<LoadMatchingObjectsArgs, identifier286, PlayerIOError>(LoadMatchingObjectsMethod, args(), new Callback<identifier286>(success), onError);
			}
			private void success(identifier286 output)
			{
				T obj = Convert(output);
				if (onSuccess != null)
					onSuccess(obj);
			}
		}

		public abstract class identifier297<T>
		{
			public identifier105 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string Table;
			public string Index;
			public List<identifier230> StartIndexValue;
			public List<identifier230> StopIndexValue;
			public int Limit;
			public abstract T Convert(identifier295 output);
			private LoadIndexRangeArgs args()
			{
				return new LoadIndexRangeArgs { Table = Table, Index = Index, StartIndexValue = StartIndexValue, StopIndexValue = StopIndexValue, Limit = Limit };
			}
			public T Call()
			{
				return Convert(Channel.Call<LoadIndexRangeArgs, identifier295, PlayerIOError>(LoadIndexRangeMethod, args()));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new System.Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<LoadIndexRangeArgs, identifier295, PlayerIOError>(LoadIndexRangeMethod, args(), new Callback<identifier295>(success), onError);
			}
			private void success(identifier295 output)
			{
				T obj = Convert(output);
				if (onSuccess != null)
					onSuccess(obj);
			}
		}

		public class identifier304
		{
			public identifier105 Channel;
			private bool inUse = false;
			public string Table;
			public string Index;
			public List<identifier230> StartIndexValue;
			public List<identifier230> StopIndexValue;
			private DeleteIndexRangeArgs args()
			{
				return new DeleteIndexRangeArgs { Table = Table, Index = Index, StartIndexValue = StartIndexValue, StopIndexValue = StopIndexValue };
			}
			public void Call()
			{
				Channel.Call<DeleteIndexRangeArgs, DeleteIndexRangeOutput, PlayerIOError>(DeleteIndexRangeMethod, args());
			}
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new System.Exception("Caller already in use");
				inUse = true;
				Channel.Call<DeleteIndexRangeArgs, DeleteIndexRangeOutput, PlayerIOError>(DeleteIndexRangeMethod, args(), onSuccess == null ? null : new Callback<DeleteIndexRangeOutput>(delegate(DeleteIndexRangeOutput output) { onSuccess(); }), onError);
			}
		}

		public abstract class identifier308<T>
		{
			public identifier105 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public abstract T Convert(identifier306 output);
			public T Call()
			{
				return Convert(Channel.Call<LoadMyPlayerObjectArgs, identifier306, PlayerIOError>(LoadMyPlayerObjectMethod, new LoadMyPlayerObjectArgs()));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new System.Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<LoadMyPlayerObjectArgs, identifier306, PlayerIOError>(LoadMyPlayerObjectMethod, new LoadMyPlayerObjectArgs(), new Callback<identifier306>(success), onError);
			}
			private void success(identifier306 output)
			{
				T obj = Convert(output);
				if (onSuccess != null)
					onSuccess(obj);
			}
		}
		#endregion
	}
}
