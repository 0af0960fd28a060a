/*
 * Tests for the tagged binary message format behind the PlayerIO channel messages. Each field
 * carries a tag made of a field number and a wire type, so a reader can skip fields it does not
 * know. The tests check that a room query round-trips and that its computed size matches the bytes
 * written. They also check that unknown fields are skipped while a known field with the wrong wire
 * type throws. A database value tree is serialized, read back and converted into a DatabaseObject.
 */
using System.Collections.Generic;
using System.IO;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Xunit;

public class WireFormatTests
{
	static PlayerIOChannel.ListRoomsInput Sample()
	{
		// The limit of 300 needs a two-byte varint, and the negative offset checks signed values
		// survive.
		return new PlayerIOChannel.ListRoomsInput
		{
			RoomType = "lobby",
			SearchCriteria = Converter.Convert(new Dictionary<string, string> { { "mode", "duel" }, { "map", "alps" } }),
			ResultLimit = 300,
			ResultOffset = -2,
			OnlyDevRooms = true,
		};
	}

	[Fact]
	public void AMessageRoundTripsAndItsSizeMatchesTheBytes()
	{
		var message = Sample();
		byte[] bytes = SerializationUtility.Serialize(message);
		// The size computed ahead of writing must equal the actual byte count.
		Assert.Equal(bytes.Length, message.CalculateSize(new object()));

		var read = SerializationUtility.Deserialize<PlayerIOChannel.ListRoomsInput>(new MemoryStream(bytes));
		Assert.Equal("lobby", read.RoomType);
		Assert.Equal(300, read.ResultLimit);
		Assert.Equal(-2, read.ResultOffset);
		Assert.True(read.OnlyDevRooms);
		// The search criteria pass through Converter both ways, so the dictionary must come back
		// intact.
		Assert.Equal(new Dictionary<string, string> { { "mode", "duel" }, { "map", "alps" } }, Converter.Convert(read.SearchCriteria));
	}

	/// <summary>
	/// Collects whatever the callback writes with a MessageWriter and returns the raw bytes.
	/// </summary>
	static byte[] Write(System.Action<MessageWriter> write)
	{
		var stream = new MemoryStream();
		write(new MessageWriter(stream));
		return stream.ToArray();
	}

	[Fact]
	public void UnknownFieldsOfEveryWireTypeAreSkipped()
	{
		byte[] bytes = Write(w =>
		{
			// Fields 90 to 93 are unknown to ListRoomsInput, one per wire type; each must be
			// skipped by its wire type for field 1 to be read.
			w.WriteTag(90, WireType.Varint); w.WriteInt64(-5);
			w.WriteTag(91, WireType.Fixed32); w.WriteFloat(1.5f);
			w.WriteTag(92, WireType.Fixed64); w.WriteDouble(2.5);
			w.WriteTag(93, WireType.LengthDelimited); w.WriteString("ignored");
			w.WriteTag(1, WireType.LengthDelimited); w.WriteString("lobby");
		});
		var read = SerializationUtility.Deserialize<PlayerIOChannel.ListRoomsInput>(new MemoryStream(bytes));
		Assert.Equal("lobby", read.RoomType);
	}

	[Fact]
	public void AKnownFieldWithTheWrongWireTypeThrows()
	{
		// Field 1 holds the room type as a string, so tagging it Varint must be rejected.
		byte[] bytes = Write(w => { w.WriteTag(1, WireType.Varint); w.WriteInt32(3); });
		Assert.Throws<InvalidWireTypeException>(() => SerializationUtility.Deserialize<PlayerIOChannel.ListRoomsInput>(new MemoryStream(bytes)));
	}

	/// <summary>
	/// Builds an integer value node.
	/// </summary>
	static PlayerIOChannel.ValueObject Int(int value)
	{
		return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Int, IntValue = value };
	}

	[Fact]
	public void ADatabaseValueTreeReadsAsADatabaseObject()
	{
		var inner = new PlayerIOChannel.ValueObject
		{
			Type = PlayerIOChannel.ValueType.Obj,
			ObjectValue = new List<PlayerIOChannel.ObjectProperty> { new PlayerIOChannel.ObjectProperty { Name = "x", Value = Int(5) } },
		};
		var tree = new PlayerIOChannel.ValueObject
		{
			Type = PlayerIOChannel.ValueType.Obj,
			ObjectValue = new List<PlayerIOChannel.ObjectProperty>
			{
				new PlayerIOChannel.ObjectProperty { Name = "name", Value = new PlayerIOChannel.ValueObject { StringValue = "ann" } },
				new PlayerIOChannel.ObjectProperty { Name = "when", Value = new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.DateTime, DateTimeValue = 86400500 } },
				new PlayerIOChannel.ObjectProperty { Name = "list", Value = new PlayerIOChannel.ValueObject
				{
					Type = PlayerIOChannel.ValueType.Array,
					ArrayValue = new List<PlayerIOChannel.ArrayProperty> { new PlayerIOChannel.ArrayProperty { Index = 2, Value = inner } },
				} },
			},
		};
		// The tree goes through the wire format first, so the conversion runs on deserialized
		// data.
		var wire = SerializationUtility.Deserialize<PlayerIOChannel.ValueObject>(new MemoryStream(SerializationUtility.Serialize(tree)));
		DatabaseObject read = new DbValue(wire).GetObject();

		var expected = new DatabaseObject();
		expected.Set("name", "ann");
		expected.Set("when", new System.DateTime(1970, 1, 2, 0, 0, 0, 500));
		var list = new DatabaseArray();
		list.Set(2, new DatabaseObject().Set("x", 5));
		expected.Set("list", list);
		// Comparing string forms checks the whole nested structure at once.
		Assert.Equal(expected.ToString(), read.ToString());
		Assert.Equal(5, read.GetArray("list").GetObject(2).GetInt("x"));
		Assert.Equal(3, read.GetArray("list").Count);
	}
}
