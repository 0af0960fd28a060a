using System;

namespace PlayerIOClient.Internal {
	//I have choosen to have all properties in the DbValue, so that no unboxing is needed
	//and to avoid casting. The downside is that all values are stored in memory at all times
	//The value must be considered public and must not be altered while it may be readby the user
	class DbValue : DatabaseProperty {
		/// <summary>
		/// The raw wire value; every getter checks its ValueType before reading the matching field,
		/// so only one field is ever read.
		/// </summary>
		private PlayerIOChannel.ValueObject value;
		//Clones made to avoid accedential read-only modification of value
		private byte[] clone;//Only used for Bytes
		private DatabaseObject obj;//Not a clone, but cached
		private DatabaseArray array;//Not a clone, but cached
		/// <summary>
		/// Keeps the reference as given, so later changes to the ValueObject show through every
		/// getter except GetBytes after its first call.
		/// </summary>
		public DbValue(PlayerIOChannel.ValueObject value) {
			this.value = value;
		}

		/// <summary>
		/// Maps the channel type one to one onto DbValueType; an unknown channel type throws rather
		/// than being reported as some default.
		/// </summary>
		public override DbValueType ValueType {
			get {
				switch (value.Type) {
					case PlayerIOChannel.ValueType.String:
						return DbValueType.String;
					case PlayerIOChannel.ValueType.Int:
						return DbValueType.Int;
					case PlayerIOChannel.ValueType.UInt:
						return DbValueType.UInt;
					case PlayerIOChannel.ValueType.Long:
						return DbValueType.Long;
					case PlayerIOChannel.ValueType.Bool:
						return DbValueType.Bool;
					case PlayerIOChannel.ValueType.Float:
						return DbValueType.Float;
					case PlayerIOChannel.ValueType.Double:
						return DbValueType.Double;
					case PlayerIOChannel.ValueType.ByteArray:
						return DbValueType.ByteArray;
					case PlayerIOChannel.ValueType.DateTime:
						return DbValueType.DateTime;
					case PlayerIOChannel.ValueType.Obj:
						return DbValueType.Obj;
					case PlayerIOChannel.ValueType.Array:
						return DbValueType.Array;
					default:
						throw new Exception("Unexpected PlayerIOChannel.ValueType:" + value.Type);
				}
			}
		}

		public override string GetString() {
			if (value.Type == PlayerIOChannel.ValueType.String)
				return value.StringValue;
			// Each getter throws instead of converting, so an Int value read with GetLong fails
			// rather than widening.
			throw WrongType("a string");
		}

		public override int GetInt() {
			if (value.Type == PlayerIOChannel.ValueType.Int)
				return value.IntValue;
			throw WrongType("an integer");
		}

		public override uint GetUInt() {
			if (value.Type == PlayerIOChannel.ValueType.UInt)
				return value.UIntValue;
			throw WrongType("an uint");
		}

		public override long GetLong() {
			if (value.Type == PlayerIOChannel.ValueType.Long)
				return value.LongValue;
			throw WrongType("a long");
		}

		public override bool GetBool() {
			if (value.Type == PlayerIOChannel.ValueType.Bool)
				return value.BooleanValue;
			throw WrongType("a boolean");
		}

		public override float GetFloat() {
			if (value.Type == PlayerIOChannel.ValueType.Float)
				return value.FloatValue;
			throw WrongType("a float");
		}

		public override double GetDouble() {
			if (value.Type == PlayerIOChannel.ValueType.Double)
				return value.DoubleValue;
			throw WrongType("a double");
		}

		public override byte[] GetBytes() {
			if (value.Type == PlayerIOChannel.ValueType.ByteArray) {
				// Copied once on first call and cached, so repeated calls return the same array
				// and edits to it never reach value.ByteArrayValue.
				if (clone == null) {
					var buf = value.ByteArrayValue;
					clone = new byte[buf.Length];
					Array.Copy(buf, clone, buf.Length);
				}
				return clone;
			}
			throw WrongType("a byte array (byte[])");
		}

		public override DateTime GetDateTime() {
			if (value.Type == PlayerIOChannel.ValueType.DateTime)
				return new DateTime(1970, 1, 1).AddMilliseconds(value.DateTimeValue);
			throw WrongType("a datetime");
		}

		public override DatabaseObject GetObject() {
			if (value.Type == PlayerIOChannel.ValueType.Obj)
				return obj ?? (obj = new DbObject(new DbValueDictionary(value.ObjectValue)));
			throw WrongType("an object");
		}

		public override DatabaseArray GetArray() {
			if (value.Type == PlayerIOChannel.ValueType.Array)
				return array ?? (array = new DbArray(new DbArrayDictionary(value.ArrayValue)));
			throw WrongType("an array");
		}
	}
}
