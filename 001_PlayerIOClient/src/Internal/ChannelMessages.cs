/*
 * Defines the messages the API channel sends and receives, and the calls built on them. Each
 * message class writes itself field by field with a numbered tag and a wire type, leaving out
 * fields at their default value. It reads fields back in any order, skipping unknown ones, and
 * measures its encoded size with a cache keyed by a size-cache id object. Nested messages and list
 * elements go through the same writer, each element under its own tag. The Calls region turns
 * typed arguments into a Call with a method id and adapts the reply for the callback, while the
 * caller classes hold request fields and convert replies through an abstract Convert.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Messages, parts of partial messages and calls of the API channel: BigDB, rooms, PayVault,
	/// achievements, PlayerInsight, sign-in, management, transport and social.
	/// </summary>
	public abstract partial class PlayerIOChannel
	{
		#region Method ids
		/// <summary>
		/// Method ids passed as the first argument of Call. The BigDB callers and SaveObjectChanges
		/// use these constants, while the calls in the Calls region that use other ids pass them as
		/// literals.
		/// </summary>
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

		#region Parts of partial messages
		/// <summary>
		/// The wire form of a database value: its type, and the field of that type.
		/// </summary>
		public partial class ValueObject
		{
			/// <summary>
			/// Plain accessors over backing fields. Serialize and CalculateSize read through them,
			/// so a value set here is encoded with no further step.
			/// </summary>
			public byte[] ByteArrayValue {
				get { return _ByteArrayValue; }
				set { _ByteArrayValue = value; }
			}
			/// <summary>Milliseconds since 1970.</summary>
			public long DateTimeValue {
				get { return _DateTimeValue; }
				set { _DateTimeValue = value; }
			}
			public List<ArrayProperty> ArrayValue {
				get { return _ArrayValue; }
				set { _ArrayValue = value; }
			}
			public List<ObjectProperty> ObjectValue {
				get { return _ObjectValue; }
				set { _ObjectValue = value; }
			}
			/// <summary>
			/// Writes only fields that differ from their default: a zero number, false, or a null
			/// reference is left out. A value of 0 or false therefore arrives as an absent field
			/// and reads back as the default. The field numbers 1 to 12 used here must match
			/// Deserialize and CalculateSize.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				// Type 0 is the default and is never written, so a reader that sees no field 1
				// keeps Type at 0.
				if (Type != 0) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteInt32((int)Type);
				}
				if (StringValue != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(StringValue);
				}
				if (IntValue != 0) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt32(IntValue);
				}
				if (UIntValue != 0u) {
					writer.WriteTag(4, WireType.Varint);
					writer.WriteUInt32(UIntValue);
				}
				if (LongValue != 0L) {
					writer.WriteTag(5, WireType.Varint);
					writer.WriteInt64(LongValue);
				}
				if (BooleanValue) {
					writer.WriteTag(6, WireType.Varint);
					writer.WriteBool(BooleanValue);
				}
				if (FloatValue != 0f) {
					// Floats go as Fixed32 and doubles as Fixed64, fixed-width rather than varint,
					// which is why CalculateSize counts a flat 4 or 8 bytes for them.
					writer.WriteTag(7, WireType.Fixed32);
					writer.WriteFloat(FloatValue);
				}
				if (DoubleValue != 0d) {
					writer.WriteTag(8, WireType.Fixed64);
					writer.WriteDouble(DoubleValue);
				}
				if (ByteArrayValue != null) {
					writer.WriteTag(9, WireType.LengthDelimited);
					writer.WriteBytes(ByteArrayValue);
				}
				// A DateTimeValue of 0, the 1970 instant itself, is left out like any other zero,
				// so that instant and an unset date look alike on the wire.
				if (DateTimeValue != 0L) {
					writer.WriteTag(10, WireType.Varint);
					writer.WriteInt64(DateTimeValue);
				}
				// Each array element is written as its own length-delimited field 11, so a list of
				// three gives three tags. Null entries are dropped, and no slot shifts because
				// each ArrayProperty carries its own Index.
				if (ArrayValue != null) {
					foreach (var item in ArrayValue) {
						if (item == null) continue;
						writer.WriteTag(11, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (ObjectValue != null) {
					foreach (var item in ObjectValue) {
						if (item == null) continue;
						writer.WriteTag(12, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			/// <summary>
			/// Reads headers until the reader reports none left, assigning each known field. A
			/// field number seen again replaces a single value or appends to a list. A known field
			/// with the wrong wire type throws InvalidWireTypeException with its number and name,
			/// and an unknown number is skipped, so extra fields in a message do not stop the read.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(1, "ValueType");
						// The int is cast straight to ValueType, so a number with no matching
						// member is kept as that raw value.
						Type = (ValueType)reader.ReadInt32();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "String");
						StringValue = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(3, "Int");
						IntValue = reader.ReadInt32();
						break;
					case 4:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(4, "UInt");
						UIntValue = reader.ReadUInt32();
						break;
					case 5:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(5, "Long");
						LongValue = reader.ReadInt64();
						break;
					case 6:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(6, "Bool");
						BooleanValue = reader.ReadBool();
						break;
					case 7:
						if (wireType != WireType.Fixed32)
							throw new InvalidWireTypeException(7, "Float");
						FloatValue = reader.ReadFloat();
						break;
					case 8:
						if (wireType != WireType.Fixed64)
							throw new InvalidWireTypeException(8, "Double");
						DoubleValue = reader.ReadDouble();
						break;
					case 9:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(9, "ByteArray");
						ByteArrayValue = reader.ReadBytes();
						break;
					case 10:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(10, "DateTime");
						DateTimeValue = reader.ReadInt64();
						break;
					case 11:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(11, "ArrayProperties");
						// The list is made on first use, so an ArrayValue still null after reading
						// means no field 11 arrived, not an empty array.
						if (ArrayValue == null)
							ArrayValue = new List<ArrayProperty>();
						ArrayValue.Add(reader.ReadMessage(new ArrayProperty()));
						break;
					case 12:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(12, "ObjectProperties");
						if (ObjectValue == null)
							ObjectValue = new List<ObjectProperty>();
						ObjectValue.Add(reader.ReadMessage(new ObjectProperty()));
						break;
					default:
						// Skip moves past the unknown field by its wire type, so the fields after
						// it still line up.
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			/// <summary>
			/// Adds the tag size plus the value size for exactly the fields Serialize writes.
			/// Nested messages are measured with the same id, so they cache their own sizes too.
			/// The two methods must test the same conditions, or the measured size differs from the
			/// bytes written.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				// The ids are compared as object references. With the same id object as last time,
				// the stored size comes back without a look at the fields, so it holds only while
				// nothing changed under that id; a different id object always recomputes.
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Type != 0)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetInt32Size((int)Type);
				if (StringValue != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(StringValue);
				if (IntValue != 0)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetInt32Size(IntValue);
				if (UIntValue != 0u)
					size += SerializationUtility.GetTagSize(4) + SerializationUtility.GetUInt32Size(UIntValue);
				if (LongValue != 0L)
					size += SerializationUtility.GetTagSize(5) + SerializationUtility.GetInt64Size(LongValue);
				if (BooleanValue)
					size += SerializationUtility.GetTagSize(6) + SerializationUtility.GetBoolSize(BooleanValue);
				// For example, a FloatValue of 1.5 adds the tag size of field 7 plus 4 bytes, and
				// any non-zero DoubleValue adds the tag of field 8 plus 8 bytes.
				if (FloatValue != 0f)
					size += SerializationUtility.GetTagSize(7) + 4;
				if (DoubleValue != 0d)
					size += SerializationUtility.GetTagSize(8) + 8;
				if (ByteArrayValue != null)
					size += SerializationUtility.GetTagSize(9) + SerializationUtility.GetBytesSize(ByteArrayValue);
				if (DateTimeValue != 0L)
					size += SerializationUtility.GetTagSize(10) + SerializationUtility.GetInt64Size(DateTimeValue);
				// Each non-null element adds its own tag, mirroring the one-tag-per-element layout
				// of Serialize; null elements add nothing, as they are not written.
				if (ArrayValue != null) {
					foreach (var item in ArrayValue) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(11) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				if (ObjectValue != null) {
					foreach (var item in ObjectValue) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(12) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				// The id and size are stored together only after the full sum, so the next call
				// with this id returns this total.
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
			public List<ObjectProperty> Properties { get; set; }
			/// <summary>
			/// Writes Id, ItemKey and PurchaseDate as single fields and the payload as one field 4
			/// per property. A PurchaseDate of 0 is left out, so a receipt with no date and one
			/// dated at 1970 exactly look the same.
			/// </summary>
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
			/// <summary>
			/// Writes the profile as field 1, then each friend as field 2 and each blocked id as a
			/// bare string in field 3. Null entries in either list are skipped, so a list of three
			/// with one null sends two.
			/// </summary>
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
			/// <summary>
			/// A null Key or Value is omitted rather than sent, so an entry read back keeps null
			/// where the sender had null. An empty string is still written, with a zero length.
			/// </summary>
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
			/// <summary>
			/// Field order on the wire does not matter here, and a second copy of field 1 or 2
			/// replaces the first.
			/// </summary>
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
			/// <summary>
			/// Sizes the two strings under the same null tests as Serialize; an entry with both
			/// null measures 0.
			/// </summary>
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
		public class ArrayProperty : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private int _index;
			public int Index {
				get { return _index; }
				set { _index = value; }
			}
			private ValueObject _value;
			public ValueObject Value {
				get { return _value; }
				set { _value = value; }
			}
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				// Index 0 is the default and is not written, so the first slot arrives with no
				// field 1 and reads back as 0.
				if (Index != 0) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteInt32(Index);
				}
				if (Value != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteMessage(Value, sizeCacheId);
				}
			}
			/// <summary>
			/// Value is read as a nested ValueObject. If field 2 never arrives, Value stays null
			/// while Index is still set.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(1, "Index");
						Index = reader.ReadInt32();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "Value");
						Value = reader.ReadMessage(new ValueObject());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			/// <summary>
			/// For example, Index 2 with a null Value measures only the tag of field 1 plus the
			/// varint size of 2.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Index != 0)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetInt32Size(Index);
				if (Value != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetMessageSize(Value, sizeCacheId);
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
		public class BigDBObject : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _key;
			public string Key {
				get { return _key; }
				set { _key = value; }
			}
			private string _version;
			public string Version {
				get { return _version; }
				set { _version = value; }
			}
			private List<ObjectProperty> _properties;
			public List<ObjectProperty> Properties {
				get { return _properties; }
				set { _properties = value; }
			}
			/// <summary>
			/// Writes Key, then Version, then each property as its own field 3. A null Version is
			/// omitted, so an object without a version reads back with null.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Key != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Key);
				}
				if (Version != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Version);
				}
				if (Properties != null) {
					foreach (var item in Properties) {
						if (item == null) continue;
						writer.WriteTag(3, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			/// <summary>
			/// Each field 3 appends one ObjectProperty, so the properties keep their wire order.
			/// </summary>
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
							throw new InvalidWireTypeException(2, "Version");
						Version = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "Properties");
						if (Properties == null)
							Properties = new List<ObjectProperty>();
						Properties.Add(reader.ReadMessage(new ObjectProperty()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			/// <summary>
			/// On a second call with the same id this returns at once, without visiting the nested
			/// properties.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Key != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Key);
				if (Version != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(Version);
				if (Properties != null) {
					foreach (var item in Properties) {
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
		public class CreateObjectsOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<BigDBObject> _objects;
			public List<BigDBObject> Objects {
				get { return _objects; }
				set { _objects = value; }
			}
			/// <summary>
			/// The one field repeats: each object becomes its own field 1 message. An empty or null
			/// list writes nothing, and reading nothing leaves Objects null rather than empty.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Objects != null) {
					foreach (var item in Objects) {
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
							throw new InvalidWireTypeException(1, "Objects");
						if (Objects == null)
							Objects = new List<BigDBObject>();
						Objects.Add(reader.ReadMessage(new BigDBObject()));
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
				if (Objects != null) {
					foreach (var item in Objects) {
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
		public class BigDBObjectIds : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _table;
			public string Table {
				get { return _table; }
				set { _table = value; }
			}
			private List<string> _keys;
			public List<string> Keys {
				get { return _keys; }
				set { _keys = value; }
			}
			/// <summary>
			/// Writes the table once, then each key as its own field 2 string. Null keys are left
			/// out, so three keys with one null send two.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Table != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Table);
				}
				if (Keys != null) {
					foreach (var item in Keys) {
						if (item == null) continue;
						writer.WriteTag(2, WireType.LengthDelimited);
						writer.WriteString(item);
					}
				}
			}
			/// <summary>
			/// Keys append in the order they arrive, which is the order they were written; a second
			/// field 1 replaces the table name.
			/// </summary>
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
							throw new InvalidWireTypeException(2, "Keys");
						if (Keys == null)
							Keys = new List<string>();
						Keys.Add(reader.ReadString());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			/// <summary>
			/// Counts one tag and one string per non-null key, matching what Serialize writes.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Table != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Table);
				if (Keys != null) {
					foreach (var item in Keys) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(item);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// The request of LoadObjectsMethod: one BigDBObjectIds group per table, each written as
		/// its own field 1 message, so keys in several tables go in one request.
		/// </summary>
		public class LoadObjectsArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<BigDBObjectIds> _objectIds;
			public List<BigDBObjectIds> ObjectIds {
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
			/// <summary>
			/// Each field 1 read appends one group, so the groups keep their wire order.
			/// </summary>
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
							ObjectIds = new List<BigDBObjectIds>();
						ObjectIds.Add(reader.ReadMessage(new BigDBObjectIds()));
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
		public class LoadObjectsOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<BigDBObject> _objects;
			public List<BigDBObject> Objects {
				get { return _objects; }
				set { _objects = value; }
			}
			/// <summary>
			/// Mirrors CreateObjectsOutput: one BigDBObject per field 1, nulls skipped. Because
			/// missing keys send no entry, a reply may hold fewer objects than keys asked for.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Objects != null) {
					foreach (var item in Objects) {
						if (item == null) continue;
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			/// <summary>
			/// Reading no objects leaves Objects null, not an empty list.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Objects");
						if (Objects == null)
							Objects = new List<BigDBObject>();
						Objects.Add(reader.ReadMessage(new BigDBObject()));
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
				if (Objects != null) {
					foreach (var item in Objects) {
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
		/// The request of DeleteObjectsMethod, laid out like LoadObjectsArgs: key groups per table,
		/// each its own field 1.
		/// </summary>
		public class DeleteObjectsArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<BigDBObjectIds> _objectIds;
			public List<BigDBObjectIds> ObjectIds {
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
							ObjectIds = new List<BigDBObjectIds>();
						ObjectIds.Add(reader.ReadMessage(new BigDBObjectIds()));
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
		/// A reply with no fields. Serialize writes nothing and Deserialize skips whatever arrives,
		/// so the reply only marks that the call finished.
		/// </summary>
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
			/// <summary>
			/// Always 0 bytes; the id is still stored as in every other message.
			/// </summary>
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
		/// The request of LoadMatchingObjectsMethod: the table, the index name, the index value as
		/// a list of ValueObjects, and a limit.
		/// </summary>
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
			private List<ValueObject> _indexValue;
			public List<ValueObject> IndexValue {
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
				// Each part of the index value becomes its own field 3 message, so the order of
				// the list is the order on the wire.
				if (IndexValue != null) {
					foreach (var item in IndexValue) {
						if (item == null) continue;
						writer.WriteTag(3, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				// A Limit of 0 is not sent, so the request then carries no limit field at all.
				if (Limit != 0) {
					writer.WriteTag(4, WireType.Varint);
					writer.WriteInt32(Limit);
				}
			}
			/// <summary>
			/// IndexValue parts append as they arrive; a request with no field 3 leaves IndexValue
			/// null.
			/// </summary>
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
							IndexValue = new List<ValueObject>();
						IndexValue.Add(reader.ReadMessage(new ValueObject()));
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
			/// <summary>
			/// Sums table, index, each index value part and the limit under the same tests
			/// Serialize uses.
			/// </summary>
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
		public class LoadMatchingObjectsOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<BigDBObject> _objects;
			public List<BigDBObject> Objects {
				get { return _objects; }
				set { _objects = value; }
			}
			/// <summary>
			/// One BigDBObject per field 1, like the other object replies, so
			/// LoadMatchingObjectsOutput and LoadIndexRangeOutput share one layout.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Objects != null) {
					foreach (var item in Objects) {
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
							throw new InvalidWireTypeException(1, "Objects");
						if (Objects == null)
							Objects = new List<BigDBObject>();
						Objects.Add(reader.ReadMessage(new BigDBObject()));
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
				if (Objects != null) {
					foreach (var item in Objects) {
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
			private List<ValueObject> _startIndexValue;
			public List<ValueObject> StartIndexValue {
				get { return _startIndexValue; }
				set { _startIndexValue = value; }
			}
			private List<ValueObject> _stopIndexValue;
			public List<ValueObject> StopIndexValue {
				get { return _stopIndexValue; }
				set { _stopIndexValue = value; }
			}
			private int _limit;
			public int Limit {
				get { return _limit; }
				set { _limit = value; }
			}
			/// <summary>
			/// Start values go as field 3 and stop values as field 4, each element under its own
			/// tag. Both lists hold ValueObjects, so only the field number keeps the two bounds
			/// apart on the wire.
			/// </summary>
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
				// Limit is field 5 here, not field 4 as in LoadMatchingObjectsArgs, because the
				// stop bound takes 4.
				if (Limit != 0) {
					writer.WriteTag(5, WireType.Varint);
					writer.WriteInt32(Limit);
				}
			}
			/// <summary>
			/// Start and stop lists fill independently; a bound whose field never arrives stays
			/// null.
			/// </summary>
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
							StartIndexValue = new List<ValueObject>();
						StartIndexValue.Add(reader.ReadMessage(new ValueObject()));
						break;
					case 4:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(4, "StopIndexValue");
						if (StopIndexValue == null)
							StopIndexValue = new List<ValueObject>();
						StopIndexValue.Add(reader.ReadMessage(new ValueObject()));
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
			/// <summary>
			/// Each bound is measured element by element with the shared id, so the ValueObjects
			/// inside cache their sizes as well.
			/// </summary>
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
		public class LoadIndexRangeOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<BigDBObject> _objects;
			public List<BigDBObject> Objects {
				get { return _objects; }
				set { _objects = value; }
			}
			/// <summary>
			/// Same layout as the other object replies; the objects keep the order in which they
			/// arrive.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Objects != null) {
					foreach (var item in Objects) {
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
							throw new InvalidWireTypeException(1, "Objects");
						if (Objects == null)
							Objects = new List<BigDBObject>();
						Objects.Add(reader.ReadMessage(new BigDBObject()));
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
				if (Objects != null) {
					foreach (var item in Objects) {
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
		/// The same table, index and bounds as LoadIndexRangeArgs, with no limit, so its fields run
		/// 1 to 4.
		/// </summary>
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
			private List<ValueObject> _startIndexValue;
			public List<ValueObject> StartIndexValue {
				get { return _startIndexValue; }
				set { _startIndexValue = value; }
			}
			private List<ValueObject> _stopIndexValue;
			public List<ValueObject> StopIndexValue {
				get { return _stopIndexValue; }
				set { _stopIndexValue = value; }
			}
			/// <summary>
			/// Writes the bounds just as LoadIndexRangeArgs does, so one set of ValueObject lists
			/// can serve either request.
			/// </summary>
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
							StartIndexValue = new List<ValueObject>();
						StartIndexValue.Add(reader.ReadMessage(new ValueObject()));
						break;
					case 4:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(4, "StopIndexValue");
						if (StopIndexValue == null)
							StopIndexValue = new List<ValueObject>();
						StopIndexValue.Add(reader.ReadMessage(new ValueObject()));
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
		/// <summary>
		/// An empty reply for DeleteIndexRangeMethod; any field that arrives is skipped.
		/// </summary>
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
		/// <summary>
		/// An empty request: LoadMyPlayerObjectMethod alone says what to load, and nothing is
		/// written.
		/// </summary>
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
		public class LoadMyPlayerObjectOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private BigDBObject _playerObject;
			public BigDBObject PlayerObject {
				get { return _playerObject; }
				set { _playerObject = value; }
			}
			/// <summary>
			/// A null PlayerObject writes nothing, and a reply without field 1 leaves PlayerObject
			/// null.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (PlayerObject != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(PlayerObject, sizeCacheId);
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
							throw new InvalidWireTypeException(1, "PlayerObject");
						PlayerObject = reader.ReadMessage(new BigDBObject());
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
				if (PlayerObject != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetMessageSize(PlayerObject, sizeCacheId);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// The changes to one object; OnlyIfVersion is set when optimistic locks are used, and a change with no value removes the property.
		/// </summary>
		public class BigDBChangeset : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _table;
			public string Table {
				get { return _table; }
				set { _table = value; }
			}
			private string _key;
			public string Key {
				get { return _key; }
				set { _key = value; }
			}
			private string _onlyIfVersion;
			public string OnlyIfVersion {
				get { return _onlyIfVersion; }
				set { _onlyIfVersion = value; }
			}
			private List<ObjectProperty> _changes;
			public List<ObjectProperty> Changes {
				get { return _changes; }
				set { _changes = value; }
			}
			private bool _fullOverwrite;
			public bool FullOverwrite {
				get { return _fullOverwrite; }
				set { _fullOverwrite = value; }
			}
			/// <summary>
			/// Writes table, key, optional version, each change as field 4, and FullOverwrite only
			/// when true. So false and absent are the same on the wire.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Table != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Table);
				}
				if (Key != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Key);
				}
				// A null OnlyIfVersion sends no version at all for this object.
				if (OnlyIfVersion != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(OnlyIfVersion);
				}
				if (Changes != null) {
					foreach (var item in Changes) {
						if (item == null) continue;
						writer.WriteTag(4, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (FullOverwrite) {
					writer.WriteTag(5, WireType.Varint);
					writer.WriteBool(FullOverwrite);
				}
			}
			/// <summary>
			/// Changes append in wire order; a second field 3 replaces the version read before it.
			/// </summary>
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
							throw new InvalidWireTypeException(2, "Key");
						Key = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(3, "OnlyIfVersion");
						OnlyIfVersion = reader.ReadString();
						break;
					case 4:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(4, "Changes");
						if (Changes == null)
							Changes = new List<ObjectProperty>();
						Changes.Add(reader.ReadMessage(new ObjectProperty()));
						break;
					case 5:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(5, "FullOverwrite");
						FullOverwrite = reader.ReadBool();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			/// <summary>
			/// FullOverwrite adds its tag and one bool only when true, matching Serialize.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Table != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Table);
				if (Key != null)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetStringSize(Key);
				if (OnlyIfVersion != null)
					size += SerializationUtility.GetTagSize(3) + SerializationUtility.GetStringSize(OnlyIfVersion);
				if (Changes != null) {
					foreach (var item in Changes) {
						if (item == null) continue;
						size += SerializationUtility.GetTagSize(4) + SerializationUtility.GetMessageSize(item, sizeCacheId);
					}
				}
				if (FullOverwrite)
					size += SerializationUtility.GetTagSize(5) + SerializationUtility.GetBoolSize(FullOverwrite);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// The request of SaveObjectChangesMethod. LockType holds the int value of the lock type
		/// cast in SaveObjectChanges below, so a lock type whose value is 0 is not sent at all.
		/// </summary>
		public class SaveObjectChangesArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private int _lockType;
			public int LockType {
				get { return _lockType; }
				set { _lockType = value; }
			}
			private List<BigDBChangeset> _changesets;
			public List<BigDBChangeset> Changesets {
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
				// Each changeset is its own field 2 message, in list order; a null changeset is
				// dropped and the later ones move up.
				if (Changesets != null) {
					foreach (var item in Changesets) {
						if (item == null) continue;
						writer.WriteTag(2, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				// CreateIfMissing is written only when true, like the other flags here.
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
							Changesets = new List<BigDBChangeset>();
						Changesets.Add(reader.ReadMessage(new BigDBChangeset()));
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
			/// <summary>
			/// Each version is a bare string in field 1. A null entry would be skipped, moving
			/// every later version one place earlier.
			/// </summary>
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
			/// <summary>
			/// Versions append in wire order; a reply with none leaves Versions null, which
			/// SaveObjectChanges turns into an empty list.
			/// </summary>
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
		/// <summary>
		/// The request to join a room: its id, join data as key/value entries, and a dev-room flag.
		/// </summary>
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
				// Join data goes as one KeyValuePairEntry per pair, each its own field 2; null
				// entries are dropped.
				if (JoinData != null) {
					foreach (var item in JoinData) {
						if (item == null) continue;
						writer.WriteTag(2, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				// The dev-room flag is written only when true.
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
			/// <summary>
			/// Counts the room id, each join data entry and the flag under the same tests as
			/// Serialize.
			/// </summary>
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
		/// <summary>
		/// Carries LastVersion as its only field; a null version sends an empty message.
		/// </summary>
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
		/// <summary>
		/// Wraps one CatalogVaultContents in field 1. Without that field, VaultContents stays null.
		/// </summary>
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
			/// <summary>
			/// Writes the version, then Coins, then each item as a PurchaseReceipt in field 3. A
			/// balance of 0 coins is not written and reads back as 0.
			/// </summary>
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
			/// <summary>
			/// Each receipt arrives as its own nested message and is appended, so the items keep
			/// their wire order.
			/// </summary>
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
			/// <summary>
			/// Seven fields: ItemKeys repeats as field 4 and the rest are single. Amount and
			/// TimeStamp of 0 are left out, and a null string field is skipped.
			/// </summary>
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
				// Reason and the two provider fields go as plain strings in fields 5 to 7;
				// ProviderPrice stays text and is not parsed as a number here.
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
			/// <summary>
			/// ItemKeys append one per field 4; every other field keeps the last value read.
			/// </summary>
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
			/// <summary>
			/// Adds one tag and string per non-null item key, plus the single fields under their
			/// own zero or null tests.
			/// </summary>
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
		/// <summary>
		/// Page and PageSize are unsigned and written with WriteUInt32. A page of 0 is not sent and
		/// reads back as 0, the same as a missing page.
		/// </summary>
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
			/// <summary>
			/// For example, Page 0 with PageSize 10 measures only field 2: its tag plus the varint
			/// size of 10.
			/// </summary>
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
		/// <summary>
		/// One TransactionEntry per field 1; a reply with none leaves Entries null.
		/// </summary>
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
		public partial class AchievementSetMaxProgressOutput : ISerializable
		{
			/// <summary>
			/// Writes Achievement as a nested message in field 1, and CompletedNow in field 2 only
			/// when true. This layout matches AchievementCompleteProgressOutput field for field.
			/// </summary>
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
			/// <summary>
			/// A reply without field 1 keeps Achievement null, and CompletedNow stays false unless
			/// field 2 arrives.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(1, "Achievement");
						Achievement = reader.ReadMessage(new Achievement());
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
		/// <summary>
		/// Names the achievement by id; a null id sends an empty request.
		/// </summary>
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
			private Achievement _achievement;
			public Achievement Achievement {
				get { return _achievement; }
				set { _achievement = value; }
			}
			private bool _completedNow;
			public bool CompletedNow {
				get { return _completedNow; }
				set { _completedNow = value; }
			}
			/// <summary>
			/// Same two fields as AchievementSetMaxProgressOutput, so one reader shape fits both
			/// replies.
			/// </summary>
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
						Achievement = reader.ReadMessage(new Achievement());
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
		public class PlayerInsightCoreState : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private int _playersOnline;
			public int PlayersOnline {
				get { return _playersOnline; }
				set { _playersOnline = value; }
			}
			private List<KeyValuePairEntry> _segments;
			public List<KeyValuePairEntry> Segments {
				get { return _segments; }
				set { _segments = value; }
			}
			/// <summary>
			/// PlayersOnline is a signed int, so -1 is written like any other non-zero value. Only
			/// 0 is left out, so a count of exactly 0 and a missing count both read back as 0.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (PlayersOnline != 0) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteInt32(PlayersOnline);
				}
				// Segments go as key/value entries in field 2, while the set-segments request
				// below sends plain strings.
				if (Segments != null) {
					foreach (var item in Segments) {
						if (item == null) continue;
						writer.WriteTag(2, WireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
			/// <summary>
			/// Segments append one entry per field 2; a state with none leaves Segments null.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
					case 1:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(1, "PlayersOnline");
						PlayersOnline = reader.ReadInt32();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
							throw new InvalidWireTypeException(2, "Segments");
						if (Segments == null)
							Segments = new List<KeyValuePairEntry>();
						Segments.Add(reader.ReadMessage(new KeyValuePairEntry()));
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
				if (PlayersOnline != 0)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetInt32Size(PlayersOnline);
				if (Segments != null) {
					foreach (var item in Segments) {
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
		public class Event : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private string _type;
			public string Type {
				get { return _type; }
				set { _type = value; }
			}
			private int _value;
			public int Value {
				get { return _value; }
				set { _value = value; }
			}
			/// <summary>
			/// An event with Value 0 sends only its type.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Type != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Type);
				}
				if (Value != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(Value);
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
							throw new InvalidWireTypeException(1, "Type");
						Type = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.Varint)
							throw new InvalidWireTypeException(2, "Value");
						Value = reader.ReadInt32();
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
				if (Type != null)
					size += SerializationUtility.GetTagSize(1) + SerializationUtility.GetStringSize(Type);
				if (Value != 0)
					size += SerializationUtility.GetTagSize(2) + SerializationUtility.GetInt32Size(Value);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// An empty request; any field that arrives is skipped.
		/// </summary>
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
		/// <summary>
		/// Wraps the refreshed state in field 1, the same layout as PlayerInsightSetSegmentsOutput.
		/// </summary>
		public class PlayerInsightRefreshOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private PlayerInsightCoreState _state;
			public PlayerInsightCoreState State {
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
						State = reader.ReadMessage(new PlayerInsightCoreState());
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
		/// <summary>
		/// Segments as plain strings, one field 1 each, with null entries dropped.
		/// </summary>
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
		/// <summary>
		/// The reply carries the whole state after the change, not only the segments that were set.
		/// </summary>
		public class PlayerInsightSetSegmentsOutput : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private PlayerInsightCoreState _state;
			public PlayerInsightCoreState State {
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
						State = reader.ReadMessage(new PlayerInsightCoreState());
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
		/// <summary>
		/// Two strings: the inviting user's id and the channel; either may be null and is then left
		/// out.
		/// </summary>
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
		/// <summary>
		/// An empty reply; it only marks that the call finished.
		/// </summary>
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
		/// <summary>
		/// Several events go in one request, each its own field 1 message. An empty or null list
		/// sends nothing.
		/// </summary>
		public class PlayerInsightTrackEventsArgs : ISerializable
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<Event> _events;
			public List<Event> Events {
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
							Events = new List<Event>();
						Events.Add(reader.ReadMessage(new Event()));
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
		/// <summary>
		/// An empty reply; any field that arrives is skipped.
		/// </summary>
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
		/// <summary>
		/// Currency as a string and Amount as an int; an amount of 0 is not written.
		/// </summary>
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
		/// <summary>
		/// An empty reply, measured as 0 bytes.
		/// </summary>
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
			private PlayerInsightCoreState _playerInsightState;
			public PlayerInsightCoreState PlayerInsightState {
				get { return _playerInsightState; }
				set { _playerInsightState = value; }
			}
			private string _gameFSRedirectMap;
			public string GameFSRedirectMap {
				get { return _gameFSRedirectMap; }
				set { _gameFSRedirectMap = value; }
			}
			/// <summary>
			/// Writes token, user id and partner id as strings, the PlayerInsight state as a nested
			/// message in field 4, and the redirect map as a string in field 5. Client uses each
			/// only when it is non-null.
			/// </summary>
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
			/// <summary>
			/// Any field that never arrives stays null. Client then keeps the channel's old token,
			/// skips the redirect map, and builds an empty PlayerInsight state.
			/// </summary>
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
						PlayerInsightState = reader.ReadMessage(new PlayerInsightCoreState());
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
		/// <summary>
		/// Fields jump from 3 to 10: segments, ClientAPI and ClientInfo take 10, 11 and 12 here,
		/// the same numbers as in the other connect and register arguments, leaving 4 to 9 unused.
		/// </summary>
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
			/// <summary>
			/// The sign-in fields go first, then each segment as a string in field 10, then
			/// ClientAPI, then each ClientInfo entry in field 12; null strings and entries are
			/// skipped.
			/// </summary>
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
			/// <summary>
			/// Sums the three sign-in strings, each segment, ClientAPI and each ClientInfo entry
			/// under the same tests as Serialize.
			/// </summary>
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
		/// <summary>
		/// Fills fields 1 to 8 and then 10 to 12, leaving 9 unused. ExtraData goes as key/value
		/// entries in field 7.
		/// </summary>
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
				// The captcha key and value are written independently, each whenever it is
				// non-null.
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
			/// <summary>
			/// ExtraData and ClientInfo both read KeyValuePairEntry messages but into separate
			/// lists, told apart only by field 7 or 12.
			/// </summary>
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
		/// <summary>
		/// Game id and the username or email; a null field is left out.
		/// </summary>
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
		/// <summary>
		/// An empty reply; any field that arrives is skipped.
		/// </summary>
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
		/// <summary>
		/// Game id, user id and auth token in fields 1 to 3, then the shared fields 10 to 12 as in
		/// SimpleConnectArgs.
		/// </summary>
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
		/// <summary>
		/// Game id and the image size; a Width or Height of 0 is not written and reads back as 0.
		/// </summary>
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
		/// <summary>
		/// Two strings: the key that pairs with the shown image, later sent back in
		/// SimpleRegisterArgs, and the image address.
		/// </summary>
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
		/// <summary>
		/// Game id, access token and partner id in fields 1 to 3, followed by the shared fields 10
		/// to 12.
		/// </summary>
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
		/// <summary>
		/// Game id, app id and session ticket as strings in fields 1 to 3, then the shared fields
		/// 10 to 12.
		/// </summary>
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
		/// <summary>
		/// The largest request here: 14 fields, numbered with no gaps.
		/// </summary>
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
				// Ports are ints, so there is no null test. Each port, 0 included, is written as
				// its own varint field 3, so unlike a single field, a 0 in this list is kept.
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
				// The hardware counts are unsigned and written with WriteUInt32; each is left out
				// when 0.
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
						// Each field 3 read appends one port, so ports keep their wire order.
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
				// Every port adds a tag and its varint size, with no zero test, matching
				// Serialize.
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
		/// <summary>
		/// An empty reply; it only marks that the call finished.
		/// </summary>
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
		/// <summary>
		/// No fields: every RunningRoom encodes to nothing, so a list of them in
		/// ServerHeartbeatArgs conveys only how many there are.
		/// </summary>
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
		/// <summary>
		/// No fields, like RunningRoom, so UsedResources in a heartbeat conveys only a count.
		/// </summary>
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
		/// <summary>
		/// Seventeen fields. 16 and 17 are the first past 15, and under the protobuf tag layout (16
		/// &lt;&lt; 3) | 0 = 128 needs two varint bytes, so their tags take one byte more than the
		/// rest.
		/// </summary>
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
				// Rooms and metrics are written one message per element in fields 9 and 10; each
				// is empty, so each adds only its tag and a zero size.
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
				// ServerUnixTimeUtc is a long written as an Int64 varint and left out when 0.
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
			/// <summary>
			/// Counts each int and uint field only when non-zero, and each room and metric by tag
			/// plus its empty size.
			/// </summary>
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
		/// <summary>
		/// An empty reply; any field that arrives is skipped.
		/// </summary>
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
		/// <summary>
		/// Three strings in fields 1 to 3, each left out when null.
		/// </summary>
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
		/// <summary>
		/// Urls repeat as field 1 and keep their wire order; a reply with none leaves Urls null.
		/// </summary>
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
			/// <summary>
			/// An ErrorCode of 0 is not written, so a code of 0 and a missing code read back the
			/// same.
			/// </summary>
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
			/// <summary>
			/// The message stays null when field 2 is absent, even if a code arrived.
			/// </summary>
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
		/// <summary>
		/// An empty request; SocialRefresh below sends it and receives MyProfileOutput.
		/// </summary>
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


		#region Calls
		/// <summary>
		/// Sends id 213 and passes the reply object straight to onSuccess, unlike the wrappers
		/// below that adapt it.
		/// </summary>
		public void NotificationsRefresh(string lastVersion, Callback<NotificationsRefreshOutput> onSuccess, Callback<PlayerIOError> onError) { Call<NotificationsRefreshArgs, NotificationsRefreshOutput, PlayerIOError>(213, new NotificationsRefreshArgs() { LastVersion = lastVersion }, onSuccess, onError); }
		/// <summary>
		/// The reply is dropped: onSuccess is wrapped in a delegate that ignores it, and a null
		/// onSuccess stays null instead of becoming an empty wrapper.
		/// </summary>
		public void PartnerPayTrigger(string key, uint count, Callback onSuccess, Callback<PlayerIOError> onError) { Call<PartnerPayTriggerArgs, PartnerPayTriggerOutput, PlayerIOError>(200, new PartnerPayTriggerArgs() { Key = key, Count = count }, onSuccess == null ? null : new Callback<PartnerPayTriggerOutput>(delegate(PartnerPayTriggerOutput result) { onSuccess(); }), onError); }
		/// <summary>
		/// Adapts the reply the same way as PartnerPayTrigger: a non-null onSuccess is called with
		/// no arguments.
		/// </summary>
		public void PartnerPaySetTag(string partnerId, Callback onSuccess, Callback<PlayerIOError> onError) { Call<PartnerPaySetTagArgs, PartnerPaySetTagOutput, PlayerIOError>(203, new PartnerPaySetTagArgs() { PartnerId = partnerId }, onSuccess == null ? null : new Callback<PartnerPaySetTagOutput>(delegate(PartnerPaySetTagOutput result) { onSuccess(); }), onError); }
		/// <summary>
		/// Converts dictionaries both ways: the purchase arguments go out through
		/// Converter.Convert, and the reply's ProviderArguments come back through it before
		/// reaching onSuccess.
		/// </summary>
		public void PayVaultPaymentInfo(string provider, Dictionary<string, string> purchaseArguments, List<Item> items, Callback<Dictionary<string, string>> onSuccess, Callback<PlayerIOError> onError) { Call<PayVaultPaymentInfoArgs, PayVaultPaymentInfoOutput, PlayerIOError>(181, new PayVaultPaymentInfoArgs() { Provider = provider, PurchaseArguments = Converter.Convert(purchaseArguments), Items = items }, onSuccess == null ? null : new Callback<PayVaultPaymentInfoOutput>(delegate(PayVaultPaymentInfoOutput result) { onSuccess(Converter.Convert(result.ProviderArguments)); }), onError); }
		/// <summary>
		/// Casts lockType to int for the wire and never hands onSuccess a null list: a reply with
		/// no versions gives an empty list.
		/// </summary>
		public void SaveObjectChanges(LockType lockType, List<BigDBChangeset> changesets, bool createIfMissing, Callback<List<string>> onSuccess, Callback<PlayerIOError> onError) { Call<SaveObjectChangesArgs, SaveObjectChangesOutput, PlayerIOError>(SaveObjectChangesMethod, new SaveObjectChangesArgs() { LockType = (int)lockType, Changesets = changesets, CreateIfMissing = createIfMissing }, onSuccess == null ? null : new Callback<SaveObjectChangesOutput>(delegate(SaveObjectChangesOutput result) { onSuccess(result.Versions ?? new List<string>()); }), onError); }
		/// <summary>
		/// Sends an empty MyProfileArgs with id 601 and passes MyProfileOutput on unchanged.
		/// </summary>
		public void SocialRefresh(Callback<MyProfileOutput> onSuccess, Callback<PlayerIOError> onError) { Call<MyProfileArgs, MyProfileOutput, PlayerIOError>(601, new MyProfileArgs(), onSuccess, onError); }
		#endregion

		#region BigDB callers
		/// <summary>
		/// Creates the objects, or with LoadExisting loads those that exist and creates the rest.
		/// </summary>
		public abstract class CreateObjectsCaller<T>
		{
			/// <summary>
			/// Must be set before either call; Call and CallAsync both go through it.
			/// </summary>
			public PlayerIOChannel Channel;
			/// <summary>
			/// Guards only CallAsync: a second CallAsync on the same instance throws, while Call
			/// neither checks nor sets this flag.
			/// </summary>
			private bool inUse = false;
			private Callback<T> onSuccess;
			/// <summary>
			/// Read when the call is made. A new CreateObjectsArgs is built each time from Objects
			/// and LoadExisting, so their values at call time are what gets sent.
			/// </summary>
			public List<NewBigDBObject> Objects;
			public bool LoadExisting;
			/// <summary>
			/// Turns the raw reply into the result type; subclasses decide its shape.
			/// </summary>
			public abstract T Convert(CreateObjectsOutput output);
			/// <summary>
			/// Channel.Call without callbacks returns the reply, which is converted and returned
			/// here.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<CreateObjectsArgs, CreateObjectsOutput, PlayerIOError>(CreateObjectsMethod, new CreateObjectsArgs { Objects = Objects, LoadExisting = LoadExisting }));
			}
			/// <summary>
			/// Keeps onSuccess in a field because the reply arrives later at success. The error
			/// callback goes to the channel unchanged, so Convert never runs on failure.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new System.Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<CreateObjectsArgs, CreateObjectsOutput, PlayerIOError>(CreateObjectsMethod, new CreateObjectsArgs { Objects = Objects, LoadExisting = LoadExisting }, new Callback<CreateObjectsOutput>(success), onError);
			}
			/// <summary>
			/// Convert runs even when onSuccess is null, so its work happens either way; the result
			/// is then handed on.
			/// </summary>
			private void success(CreateObjectsOutput output)
			{
				T obj = Convert(output);
				if (onSuccess != null)
					onSuccess(obj);
			}
		}

		/// <summary>
		/// The same scheme as CreateObjectsCaller for LoadObjectsMethod, sending the key groups in
		/// ObjectIds.
		/// </summary>
		public abstract class LoadObjectsCaller<T>
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public List<BigDBObjectIds> ObjectIds;
			public abstract T Convert(LoadObjectsOutput output);
			public T Call()
			{
				return Convert(Channel.Call<LoadObjectsArgs, LoadObjectsOutput, PlayerIOError>(LoadObjectsMethod, new LoadObjectsArgs { ObjectIds = ObjectIds }));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new System.Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<LoadObjectsArgs, LoadObjectsOutput, PlayerIOError>(LoadObjectsMethod, new LoadObjectsArgs { ObjectIds = ObjectIds }, new Callback<LoadObjectsOutput>(success), onError);
			}
			/// <summary>
			/// Converts first and then calls back, so the callback sees the finished result.
			/// </summary>
			private void success(LoadObjectsOutput output)
			{
				T obj = Convert(output);
				if (onSuccess != null)
					onSuccess(obj);
			}
		}

		/// <summary>
		/// Not generic: a delete reply has nothing to convert, so there is no Convert and no stored
		/// onSuccess.
		/// </summary>
		public class DeleteObjectsCaller
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;
			public List<BigDBObjectIds> ObjectIds;
			public void Call()
			{
				Channel.Call<DeleteObjectsArgs, DeleteObjectsOutput, PlayerIOError>(DeleteObjectsMethod, new DeleteObjectsArgs { ObjectIds = ObjectIds });
			}
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new System.Exception("Caller already in use");
				inUse = true;
				// onSuccess is captured in the delegate instead of a field, and a null onSuccess
				// passes null to the channel.
				Channel.Call<DeleteObjectsArgs, DeleteObjectsOutput, PlayerIOError>(DeleteObjectsMethod, new DeleteObjectsArgs { ObjectIds = ObjectIds }, onSuccess == null ? null : new Callback<DeleteObjectsOutput>(delegate(DeleteObjectsOutput output) { onSuccess(); }), onError);
			}
		}

		public abstract class LoadMatchingObjectsCaller<T>
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string Table;
			public string Index;
			public List<ValueObject> IndexValue;
			public int Limit;
			public abstract T Convert(LoadMatchingObjectsOutput output);
			/// <summary>
			/// Builds a fresh args object from the current fields, so Call and CallAsync send the
			/// same request for the same field values.
			/// </summary>
			private LoadMatchingObjectsArgs args()
			{
				return new LoadMatchingObjectsArgs { Table = Table, Index = Index, IndexValue = IndexValue, Limit = Limit };
			}
			public T Call()
			{
				return Convert(Channel.Call<LoadMatchingObjectsArgs, LoadMatchingObjectsOutput, PlayerIOError>(LoadMatchingObjectsMethod, args()));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new System.Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<LoadMatchingObjectsArgs, LoadMatchingObjectsOutput, PlayerIOError>(LoadMatchingObjectsMethod, args(), new Callback<LoadMatchingObjectsOutput>(success), onError);
			}
			private void success(LoadMatchingObjectsOutput output)
			{
				T obj = Convert(output);
				if (onSuccess != null)
					onSuccess(obj);
			}
		}

		/// <summary>
		/// The range form of LoadMatchingObjectsCaller, with start and stop bounds in place of one
		/// index value.
		/// </summary>
		public abstract class LoadIndexRangeCaller<T>
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string Table;
			public string Index;
			public List<ValueObject> StartIndexValue;
			public List<ValueObject> StopIndexValue;
			public int Limit;
			public abstract T Convert(LoadIndexRangeOutput output);
			/// <summary>
			/// Copies both bounds and the limit into new args at call time; null bounds stay null
			/// and are then not written.
			/// </summary>
			private LoadIndexRangeArgs args()
			{
				return new LoadIndexRangeArgs { Table = Table, Index = Index, StartIndexValue = StartIndexValue, StopIndexValue = StopIndexValue, Limit = Limit };
			}
			public T Call()
			{
				return Convert(Channel.Call<LoadIndexRangeArgs, LoadIndexRangeOutput, PlayerIOError>(LoadIndexRangeMethod, args()));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new System.Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<LoadIndexRangeArgs, LoadIndexRangeOutput, PlayerIOError>(LoadIndexRangeMethod, args(), new Callback<LoadIndexRangeOutput>(success), onError);
			}
			private void success(LoadIndexRangeOutput output)
			{
				T obj = Convert(output);
				if (onSuccess != null)
					onSuccess(obj);
			}
		}

		/// <summary>
		/// Like DeleteObjectsCaller, it takes no result type; it deletes the range with no limit.
		/// </summary>
		public class DeleteIndexRangeCaller
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;
			public string Table;
			public string Index;
			public List<ValueObject> StartIndexValue;
			public List<ValueObject> StopIndexValue;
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

		/// <summary>
		/// Sends an empty request each time. Convert gets a reply whose PlayerObject is null when
		/// no field 1 arrived.
		/// </summary>
		public abstract class LoadMyPlayerObjectCaller<T>
		{
			public PlayerIOChannel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public abstract T Convert(LoadMyPlayerObjectOutput output);
			public T Call()
			{
				return Convert(Channel.Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(LoadMyPlayerObjectMethod, new LoadMyPlayerObjectArgs()));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new System.Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(LoadMyPlayerObjectMethod, new LoadMyPlayerObjectArgs(), new Callback<LoadMyPlayerObjectOutput>(success), onError);
			}
			/// <summary>
			/// Same order as the other callers: convert, then call onSuccess if one was given.
			/// </summary>
			private void success(LoadMyPlayerObjectOutput output)
			{
				T obj = Convert(output);
				if (onSuccess != null)
					onSuccess(obj);
			}
		}
		#endregion
	}
}
