using System;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The type of a value in a database object or array.
	/// </summary>
	public enum DbValueType { String, Int, UInt, Long, Bool, Float, Double, ByteArray, DateTime, Obj, Array }

	/// <summary>
	/// What PerformDeepAction does at the end of a property path.
	/// </summary>
	public enum Action { Get, Set }

	/// <summary>
	/// One value of a database object or array. A getter of another type than the stored one throws.
	/// </summary>
	public abstract class DatabaseProperty
	{
		public abstract DbValueType ValueType { get; }

		public virtual string GetString() { throw WrongType("a string"); }
		public virtual int GetInt() { throw WrongType("an integer"); }
		public virtual uint GetUInt() { throw WrongType("an uint"); }
		public virtual long GetLong() { throw WrongType("a long"); }
		public virtual bool GetBool() { throw WrongType("a boolean"); }
		public virtual float GetFloat() { throw WrongType("a float"); }
		public virtual double GetDouble() { throw WrongType("a double"); }
		public virtual byte[] GetBytes() { throw WrongType("a byte array (byte[])"); }
		public virtual DateTime GetDateTime() { throw WrongType("a datetime"); }
		public virtual DatabaseObject GetObject() { throw WrongType("an object"); }
		public virtual DatabaseArray GetArray() { throw WrongType("an array"); }

		/// <summary>
		/// The value as the .NET object of its type.
		/// </summary>
		public object GetAsObject()
		{
			switch (ValueType)
			{
				case DbValueType.String: return GetString();
				case DbValueType.Int: return GetInt();
				case DbValueType.UInt: return GetUInt();
				case DbValueType.Long: return GetLong();
				case DbValueType.Bool: return GetBool();
				case DbValueType.Float: return GetFloat();
				case DbValueType.Double: return GetDouble();
				case DbValueType.ByteArray: return GetBytes();
				case DbValueType.DateTime: return GetDateTime();
				case DbValueType.Obj: return GetObject();
				default: return GetArray();
			}
		}

		protected Exception WrongType(string expected)
		{
			return new PlayerIOError(ErrorCode.GeneralError, "The value is not " + expected + ", it is of type " + ValueType);
		}
	}

	/// <summary>
	/// A value set by the caller on a database object or array.
	/// </summary>
	class DbLocalValue : DatabaseProperty
	{
		private readonly DbValueType type;
		private readonly object value;

		public DbLocalValue(DbValueType type, object value)
		{
			this.type = type;
			this.value = value;
		}

		public override DbValueType ValueType { get { return type; } }

		private T Get<T>(DbValueType expected, string name)
		{
			if (type != expected)
				throw WrongType(name);
			return (T)value;
		}

		public override string GetString() { return Get<string>(DbValueType.String, "a string"); }
		public override int GetInt() { return Get<int>(DbValueType.Int, "an integer"); }
		public override uint GetUInt() { return Get<uint>(DbValueType.UInt, "an uint"); }
		public override long GetLong() { return Get<long>(DbValueType.Long, "a long"); }
		public override bool GetBool() { return Get<bool>(DbValueType.Bool, "a boolean"); }
		public override float GetFloat() { return Get<float>(DbValueType.Float, "a float"); }
		public override double GetDouble() { return Get<double>(DbValueType.Double, "a double"); }
		public override byte[] GetBytes() { return Get<byte[]>(DbValueType.ByteArray, "a byte array (byte[])"); }
		public override DateTime GetDateTime() { return Get<DateTime>(DbValueType.DateTime, "a datetime"); }
		public override DatabaseObject GetObject() { return Get<DatabaseObject>(DbValueType.Obj, "an object"); }
		public override DatabaseArray GetArray() { return Get<DatabaseArray>(DbValueType.Array, "an array"); }
	}
}
