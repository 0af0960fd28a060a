using System;
using System.Collections.Generic;
using System.Text;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The store behind a database object (string keys) or array (int keys). Its values are
	/// filled in by AddInitialValues the first time they are read.
	/// </summary>
	public abstract class DbBaseDictionary<T>
	{
		private Dictionary<T, DatabaseProperty> properties;

		/// <summary>True once this store is part of an object tree (read from the wire or set on a parent).</summary>
		public bool InObjectGraph;
		/// <summary>True while a save of the object is in flight.</summary>
		public bool IsSaving;
		/// <summary>The properties as last saved to or loaded from the database.</summary>
		public object ServerState;

		public IDictionary<T, DatabaseProperty> Properties
		{
			get
			{
				if (properties == null)
				{
					properties = new Dictionary<T, DatabaseProperty>();
					AddInitialValues(properties);
				}
				return properties;
			}
		}

		public abstract void AddInitialValues(IDictionary<T, DatabaseProperty> dict);
		public abstract T MakeKey(string value);

		public static string GetVersion(DatabaseObject obj) { return obj.version; }
		public static void SetVersion(DatabaseObject obj, string version) { obj.version = version; }
		public static DbBaseDictionary<string> GetCore(DatabaseObject obj) { return obj.core; }
		public static DbBaseDictionary<int> GetCore(DatabaseArray arr) { return arr.core; }
		public static DbBaseDictionary<string> GetCore(BuyItemInfo item) { return item.core; }

		/// <summary>
		/// Follows a dotted path ("board.2.0"), each part a key of the object or array before it,
		/// and gets or sets the value at its end. Get gives null where the path is missing; Set
		/// creates missing parents as objects, and a null value removes the property.
		/// </summary>
		public DatabaseProperty PerformDeepAction(string path, Action action, DatabaseProperty value)
		{
			int dot = path.IndexOf('.');
			T key = MakeKey(dot < 0 ? path : path.Substring(0, dot));
			DatabaseProperty current;
			Properties.TryGetValue(key, out current);
			if (dot < 0)
			{
				if (action == Action.Get)
					return current;
				if (value == null)
					properties.Remove(key);
				else
					properties[key] = value;
				return value;
			}
			string rest = path.Substring(dot + 1);
			if (current == null || (current.ValueType != DbValueType.Obj && current.ValueType != DbValueType.Array))
			{
				if (action == Action.Get)
					return null;
				current = new DbLocalValue(DbValueType.Obj, new DatabaseObject());
				properties[key] = current;
			}
			if (current.ValueType == DbValueType.Obj)
				return DbBaseDictionary<string>.GetCore(current.GetObject()).PerformDeepAction(rest, action, value);
			return DbBaseDictionary<int>.GetCore(current.GetArray()).PerformDeepAction(rest, action, value);
		}

		/// <summary>
		/// The value at a dotted path; null where it is missing, unless mustExist, which throws.
		/// </summary>
		public DatabaseProperty DeepGet(string path, bool mustExist)
		{
			var value = PerformDeepAction(path, Action.Get, null);
			if (value == null && mustExist)
				throw new PlayerIOError(ErrorCode.GeneralError, "Property does not exist: " + path);
			return value;
		}

		/// <summary>
		/// JSON representation of the values.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder(typeof(T) == typeof(int) ? "[" : "{");
			foreach (var kv in Properties)
			{
				if (sb.Length > 1)
					sb.Append(",");
				sb.Append("\"").Append(kv.Key).Append("\":");
				object v = kv.Value.GetAsObject();
				if (v is string)
					sb.Append("\"").Append(v).Append("\"");
				else if (v is bool)
					sb.Append((bool)v ? "true" : "false");
				else
					sb.Append(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
			}
			return sb.Append(typeof(T) == typeof(int) ? "]" : "}").ToString();
		}
	}

	class DbObject : DatabaseObject
	{
		public DbObject(DbBaseDictionary<string> core) : base(core) { }
	}

	class DbArray : DatabaseArray
	{
		public DbArray(DbBaseDictionary<int> core) : base(core) { }
	}
}
