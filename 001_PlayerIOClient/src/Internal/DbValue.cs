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
		private identifier105.identifier230 value;
		//Clones made to avoid accedential read-only modification of value
		private byte[] clone;//Only used for Bytes
		private DatabaseObject obj;//Not a clone, but cached
		private DatabaseArray array;//Not a clone, but cached
		/// <summary>
		/// Keeps the reference as given, so later changes to the ValueObject show through every
		/// getter except GetBytes after its first call.
		/// </summary>
		public DbValue(identifier105.identifier230 value) {
			this.value = value;
		}

		/// <summary>
		/// Maps the channel type one to one onto DbValueType; an unknown channel type throws rather
		/// than being reported as some default.
		/// </summary>
		public override DbValueType ValueType {
			get {
				switch (value.identifier231) {
					case identifier105.identifier253.String:
						return DbValueType.String;
					case identifier105.identifier253.Int:
						return DbValueType.Int;
					case identifier105.identifier253.UInt:
						return DbValueType.UInt;
					case identifier105.identifier253.Long:
						return DbValueType.Long;
					case identifier105.identifier253.Bool:
						return DbValueType.Bool;
					case identifier105.identifier253.Float:
						return DbValueType.Float;
					case identifier105.identifier253.Double:
						return DbValueType.Double;
					case identifier105.identifier253.ByteArray:
						return DbValueType.ByteArray;
					case identifier105.identifier253.DateTime:
						return DbValueType.DateTime;
					case identifier105.identifier253.Obj:
						return DbValueType.Obj;
					case identifier105.identifier253.Array:
						return DbValueType.Array;
					default:
						throw new Exception("Unexpected PlayerIOChannel.ValueType:" + value.identifier231);
				}
			}
		}

		public override string GetString() {
			if (value.identifier231 == identifier105.identifier253.String)
				return value.identifier232;
			// Each getter throws instead of converting, so an Int value read with GetLong fails
			// rather than widening.
			throw WrongType("a string");
		}

		public override int GetInt() {
			if (value.identifier231 == identifier105.identifier253.Int)
				return value.identifier233;
			throw WrongType("an integer");
		}

		public override uint GetUInt() {
			if (value.identifier231 == identifier105.identifier253.UInt)
				return value.identifier234;
			throw WrongType("an uint");
		}

		public override long GetLong() {
			if (value.identifier231 == identifier105.identifier253.Long)
				return value.identifier235;
			throw WrongType("a long");
		}

		public override bool GetBool() {
			if (value.identifier231 == identifier105.identifier253.Bool)
				return value.identifier236;
			throw WrongType("a boolean");
		}

		public override float GetFloat() {
			if (value.identifier231 == identifier105.identifier253.Float)
				return value.identifier237;
			throw WrongType("a float");
		}

		public override double GetDouble() {
			if (value.identifier231 == identifier105.identifier253.Double)
				return value.identifier238;
			throw WrongType("a double");
		}

		public override byte[] GetBytes() {
			if (value.identifier231 == identifier105.identifier253.ByteArray) {
				// Copied once on first call and cached, so repeated calls return the same array
				// and edits to it never reach value.identifier239.
				if (clone == null) {
					var buf = value.identifier239;
					clone = new byte[buf.Length];
					Array.Copy(buf, clone, buf.Length);
				}
				return clone;
			}
			throw WrongType("a byte array (byte[])");
		}

		public override DateTime GetDateTime() {
			if (value.identifier231 == identifier105.identifier253.DateTime)
				return new DateTime(1970, 1, 1).AddMilliseconds(value.identifier240);
			throw WrongType("a datetime");
		}

		public override DatabaseObject GetObject() {
			if (value.identifier231 == identifier105.identifier253.Obj)
				return obj ?? (obj = new DbObject(new DbValueDictionary(value.identifier242)));
			throw WrongType("an object");
		}

		public override DatabaseArray GetArray() {
			if (value.identifier231 == identifier105.identifier253.Array)
				return array ?? (array = new DbArray(new DbArrayDictionary(value.identifier241)));
			throw WrongType("an array");
		}
	}
}
