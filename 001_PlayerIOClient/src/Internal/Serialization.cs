using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// A message of the API channel, written in the protobuf wire format.
	/// </summary>
	public interface ISerializable
	{
		void Serialize(MessageWriter writer, object sizeCacheId);
		void Deserialize(MessageReader reader);
		/// <summary>The bytes Serialize writes; the same sizeCacheId reuses sizes already counted.</summary>
		int CalculateSize(object sizeCacheId);
	}

	/// <summary>
	/// How a field's value is laid out after its tag.
	/// </summary>
	public enum WireType { Varint = 0, Fixed64 = 1, LengthDelimited = 2, Fixed32 = 5 }

	/// <summary>
	/// Thrown when a known field arrives with another wire type than its own.
	/// </summary>
	public class InvalidWireTypeException : Exception
	{
		public InvalidWireTypeException(int fieldNumber, string fieldName)
			: base("Field " + fieldNumber + " (" + fieldName + ") has an unexpected wire type") { }
	}

	/// <summary>
	/// Reads the fields of one message from a stream, up to the end of that message.
	/// </summary>
	public class MessageReader
	{
		private readonly Stream stream;
		private readonly long end;

		public MessageReader(Stream stream) : this(stream, long.MaxValue) { }

		private MessageReader(Stream stream, long end)
		{
			this.stream = stream;
			this.end = end;
		}

		/// <summary>
		/// Reads the next field's tag; false at the end of the message.
		/// </summary>
		public bool ReadHeader(out int field, out WireType wireType)
		{
			field = 0;
			wireType = WireType.Varint;
			if (stream.Position >= end || stream.Position >= stream.Length)
				return false;
			ulong tag = ReadVarint();
			field = (int)(tag >> 3);
			wireType = (WireType)(tag & 7);
			return true;
		}

		/// <summary>
		/// Passes over the value of a field that is not read.
		/// </summary>
		public void Skip(int field, WireType wireType)
		{
			switch (wireType)
			{
				case WireType.Varint: ReadVarint(); break;
				case WireType.Fixed64: ReadRaw(8); break;
				case WireType.Fixed32: ReadRaw(4); break;
				case WireType.LengthDelimited: ReadRaw((int)ReadVarint()); break;
				default: throw new InvalidWireTypeException(field, "unknown");
			}
		}

		private ulong ReadVarint()
		{
			ulong result = 0;
			for (int shift = 0; ; shift += 7)
			{
				int b = stream.ReadByte();
				if (b < 0)
					throw new EndOfStreamException();
				result |= (ulong)(b & 0x7f) << shift;
				if ((b & 0x80) == 0)
					return result;
			}
		}

		private byte[] ReadRaw(int length)
		{
			var bytes = new byte[length];
			int read = 0;
			while (read < length)
			{
				int n = stream.Read(bytes, read, length - read);
				if (n <= 0)
					throw new EndOfStreamException();
				read += n;
			}
			return bytes;
		}

		public string ReadString() { return Encoding.UTF8.GetString(ReadBytes()); }
		public byte[] ReadBytes() { return ReadRaw((int)ReadVarint()); }
		public uint ReadUInt32() { return (uint)ReadVarint(); }
		public int ReadInt32() { return (int)ReadVarint(); }
		public long ReadInt64() { return (long)ReadVarint(); }
		public bool ReadBool() { return ReadVarint() != 0; }
		public float ReadFloat() { return BitConverter.ToSingle(ReadRaw(4), 0); }
		public double ReadDouble() { return BitConverter.ToDouble(ReadRaw(8), 0); }

		/// <summary>
		/// Reads a length-prefixed nested message into the given instance and returns it.
		/// </summary>
		public T ReadMessage<T>(T message) where T : ISerializable
		{
			long length = (long)ReadVarint();
			long messageEnd = stream.Position + length;
			message.Deserialize(new MessageReader(stream, messageEnd));
			stream.Position = messageEnd;
			return message;
		}
	}

	/// <summary>
	/// Writes the fields of a message to a stream.
	/// </summary>
	public class MessageWriter
	{
		private readonly Stream stream;

		public MessageWriter(Stream stream)
		{
			this.stream = stream;
		}

		private void WriteVarint(ulong value)
		{
			while (value >= 0x80)
			{
				stream.WriteByte((byte)(value | 0x80));
				value >>= 7;
			}
			stream.WriteByte((byte)value);
		}

		public void WriteTag(int field, WireType wireType) { WriteVarint((uint)field << 3 | (uint)wireType); }
		public void WriteString(string value) { WriteBytes(Encoding.UTF8.GetBytes(value)); }
		public void WriteBytes(byte[] value)
		{
			WriteVarint((ulong)value.Length);
			stream.Write(value, 0, value.Length);
		}
		public void WriteUInt32(uint value) { WriteVarint(value); }
		public void WriteInt32(int value) { WriteVarint((ulong)(long)value); }
		public void WriteInt64(long value) { WriteVarint((ulong)value); }
		public void WriteBool(bool value) { WriteVarint(value ? 1UL : 0UL); }
		public void WriteFloat(float value) { stream.Write(BitConverter.GetBytes(value), 0, 4); }
		public void WriteDouble(double value) { stream.Write(BitConverter.GetBytes(value), 0, 8); }

		/// <summary>
		/// Writes a nested message with its length first.
		/// </summary>
		public void WriteMessage(ISerializable message, object sizeCacheId)
		{
			WriteVarint((ulong)message.CalculateSize(sizeCacheId));
			message.Serialize(this, sizeCacheId);
		}
	}

	/// <summary>
	/// The sizes of encoded values, and whole messages to and from bytes.
	/// </summary>
	public static class SerializationUtility
	{
		private static int GetVarintSize(ulong value)
		{
			int size = 1;
			while (value >= 0x80)
			{
				value >>= 7;
				size++;
			}
			return size;
		}

		public static int GetTagSize(int field) { return GetVarintSize((uint)field << 3); }
		public static int GetStringSize(string value)
		{
			int length = Encoding.UTF8.GetByteCount(value);
			return GetVarintSize((ulong)length) + length;
		}
		public static int GetBytesSize(byte[] value) { return GetVarintSize((ulong)value.Length) + value.Length; }
		public static int GetUInt32Size(uint value) { return GetVarintSize(value); }
		public static int GetInt32Size(int value) { return GetVarintSize((ulong)(long)value); }
		public static int GetInt64Size(long value) { return GetVarintSize((ulong)value); }
		public static int GetBoolSize(bool value) { return 1; }
		public static int GetMessageSize(ISerializable message, object sizeCacheId)
		{
			int size = message.CalculateSize(sizeCacheId);
			return GetVarintSize((ulong)size) + size;
		}

		/// <summary>
		/// The message's bytes, as sent for a call.
		/// </summary>
		public static byte[] Serialize(ISerializable message)
		{
			using (var stream = new MemoryStream())
			{
				message.Serialize(new MessageWriter(stream), new object());
				return stream.ToArray();
			}
		}

		/// <summary>
		/// Reads a message from the rest of the stream.
		/// </summary>
		public static O Deserialize<O>(Stream stream) where O : ISerializable, new()
		{
			var message = new O();
			message.Deserialize(new MessageReader(stream));
			return message;
		}
	}

	/// <summary>
	/// Turns a string dictionary into the key/value entries of a message, and back.
	/// </summary>
	public static class Converter
	{
		public static List<PlayerIOChannel.KeyValuePairEntry> Convert(Dictionary<string, string> dictionary)
		{
			var entries = new List<PlayerIOChannel.KeyValuePairEntry>();
			if (dictionary != null)
				foreach (var pair in dictionary)
					entries.Add(new PlayerIOChannel.KeyValuePairEntry { Key = pair.Key, Value = pair.Value });
			return entries;
		}

		public static Dictionary<string, string> Convert(List<PlayerIOChannel.KeyValuePairEntry> entries)
		{
			var dictionary = new Dictionary<string, string>();
			if (entries != null)
				foreach (var entry in entries)
					dictionary[entry.Key] = entry.Value;
			return dictionary;
		}
	}
}
