/*
 * Keeps database values in memory as trees of dictionaries: DatabaseObject keys them by name or
 * dotted path, and DatabaseArray by integer index. Setters wrap each value in a DbLocalValue
 * tagged with its type, and getters read a DatabaseProperty back and convert it. An object or
 * array stored inside another is marked as part of an object graph, while new free-standing ones
 * start unmarked. Save hands the object to the BigDB it belongs to, so only an object with an
 * owner can be saved.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
	/// <summary>
	/// An object of named values, stored in BigDB or kept in memory. Names may be dotted paths
	/// ("board.2.0") that reach into nested objects and arrays.
	/// </summary>
	public class DatabaseObject
	{
		/// <summary>
		/// The property tree that every getter, setter and ToString goes through.
		/// </summary>
		internal DbBaseDictionary<string> core;
		internal string version;
		/// <summary>
		/// The BigDB that Save forwards to. The public constructor leaves it null, and Save throws
		/// while it is null.
		/// </summary>
		internal BigDB owner;
		/// <summary>
		/// Handed by BigDB.Save to DoSaveChanges for this one object; SaveChanges on several
		/// objects passes false instead.
		/// </summary>
		internal bool createIfMissing;

		/// <summary>The key of the object in its table.</summary>
		public string Key { get; protected internal set; }
		/// <summary>The table the object is stored in.</summary>
		public string Table { get; protected internal set; }
		/// <summary>True once the object has been loaded from or created in the database.</summary>
		public bool ExistsInDatabase { get; protected internal set; }

		/// <summary>
		/// Starts with an empty value dictionary marked as outside any object graph. Storing this
		/// object in a parent through Set flips that mark to true.
		/// </summary>
		public DatabaseObject() : this(new DbValueDictionary(null))
		{
			core.InObjectGraph = false;
		}

		/// <summary>
		/// Wraps an existing tree as given and leaves its graph mark untouched.
		/// </summary>
		protected internal DatabaseObject(DbBaseDictionary<string> core)
		{
			this.core = core;
		}

		/// <summary>The names of the object's own properties.</summary>
		public ICollection<string> Properties { get { return core.Properties.Keys; } }

		/// <summary>
		/// Uses the non-strict lookup, so it is true when any property of any type exists at the
		/// path.
		/// </summary>
		public bool Contains(string propertyExpression) { return core.DeepGet(propertyExpression, false) != null; }

		private DatabaseObject set(string propertyExpression, DbValueType type, object value)
		{
			// A null value reaches PerformDeepAction as null instead of a wrapped value. The
			// value-type overloads are boxed and never take that branch.
			core.PerformDeepAction(propertyExpression, Internal.Action.Set, value == null ? null : new DbLocalValue(type, value));
			return this;
		}

		public DatabaseObject Set(string propertyExpression, string value) { return set(propertyExpression, DbValueType.String, value); }
		public DatabaseObject Set(string propertyExpression, int value) { return set(propertyExpression, DbValueType.Int, value); }
		public DatabaseObject Set(string propertyExpression, long value) { return set(propertyExpression, DbValueType.Long, value); }
		public DatabaseObject Set(string propertyExpression, bool value) { return set(propertyExpression, DbValueType.Bool, value); }
		public DatabaseObject Set(string propertyExpression, float value) { return set(propertyExpression, DbValueType.Float, value); }
		public DatabaseObject Set(string propertyExpression, double value) { return set(propertyExpression, DbValueType.Double, value); }
		public DatabaseObject Set(string propertyExpression, byte[] value) { return set(propertyExpression, DbValueType.ByteArray, value); }
		public DatabaseObject Set(string propertyExpression, DateTime value) { return set(propertyExpression, DbValueType.DateTime, value); }
		public DatabaseObject Set(string propertyExpression, DatabaseObject value)
		{
			// Marks the child as nested before it is stored, so its tree records that it now sits
			// inside this object.
			if (value != null)
				value.core.InObjectGraph = true;
			return set(propertyExpression, DbValueType.Obj, value);
		}
		public DatabaseObject Set(string propertyExpression, DatabaseArray value)
		{
			if (value != null)
				value.core.InObjectGraph = true;
			return set(propertyExpression, DbValueType.Array, value);
		}

		/// <summary>
		/// get passes strict = false, and the getters that take a default turn its null into that
		/// default. getStrict passes true, and its getters call straight through, so what a missing
		/// path does there is decided by DeepGet.
		/// </summary>
		private DatabaseProperty get(string propertyExpression) { return core.DeepGet(propertyExpression, false); }
		private DatabaseProperty getStrict(string propertyExpression) { return core.DeepGet(propertyExpression, true); }

		public string GetString(string propertyExpression) { var p = get(propertyExpression); return p == null ? null : p.GetString(); }
		public string GetString(string propertyExpression, string defaultValue) { var p = get(propertyExpression); return p == null ? defaultValue : p.GetString(); }
		public int GetInt(string propertyExpression) { return getStrict(propertyExpression).GetInt(); }
		public int GetInt(string propertyExpression, int defaultValue) { var p = get(propertyExpression); return p == null ? defaultValue : p.GetInt(); }
		public long GetLong(string propertyExpression) { return getStrict(propertyExpression).GetLong(); }
		public bool GetBool(string propertyExpression) { return getStrict(propertyExpression).GetBool(); }
		public bool GetBool(string propertyExpression, bool defaultValue) { var p = get(propertyExpression); return p == null ? defaultValue : p.GetBool(); }
		public float GetFloat(string propertyExpression) { return getStrict(propertyExpression).GetFloat(); }
		public float GetFloat(string propertyExpression, float defaultValue) { var p = get(propertyExpression); return p == null ? defaultValue : p.GetFloat(); }
		public double GetDouble(string propertyExpression) { return getStrict(propertyExpression).GetDouble(); }
		public double GetDouble(string propertyExpression, double defaultValue) { var p = get(propertyExpression); return p == null ? defaultValue : p.GetDouble(); }
		public DateTime GetDateTime(string propertyExpression) { return getStrict(propertyExpression).GetDateTime(); }
		public byte[] GetBytes(string propertyExpression) { var p = get(propertyExpression); return p == null ? null : p.GetBytes(); }
		public DatabaseObject GetObject(string propertyExpression) { var p = get(propertyExpression); return p == null ? null : p.GetObject(); }
		public DatabaseArray GetArray(string propertyExpression) { var p = get(propertyExpression); return p == null ? null : p.GetArray(); }

		/// <summary>
		/// Saves the changes made to this object since it was loaded or last saved.
		/// </summary>
		public void Save(bool useOptimisticLock, bool fullOverwrite, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Objects made with the public constructor have no owner, so saving one throws at once
			// instead of reaching the error callback.
			if (owner == null)
				throw new PlayerIOError(ErrorCode.GeneralError, "You can only save database objects that exists in the database");
			owner.Save(this, useOptimisticLock, fullOverwrite, successCallback, errorCallback);
		}

		/// <summary>
		/// The short form saves without an optimistic lock and without full overwrite, so only the
		/// changes are sent and edits by others are not checked.
		/// </summary>
		public void Save(Callback successCallback, Callback<PlayerIOError> errorCallback) { Save(false, false, successCallback, errorCallback); }

		/// <summary>
		/// JSON representation of the object.
		/// </summary>
		public override string ToString() { return core.ToString(); }
	}

	/// <summary>
	/// An array of values, indexed from 0; it may have holes, and Count is the highest index + 1.
	/// </summary>
	public class DatabaseArray
	{
		/// <summary>
		/// Keys are the indexes that hold a value; a hole is just an absent key.
		/// </summary>
		internal DbBaseDictionary<int> core;

		public DatabaseArray() : this(new DbArrayDictionary(null))
		{
			core.InObjectGraph = false;
		}

		protected internal DatabaseArray(DbBaseDictionary<int> core)
		{
			this.core = core;
		}

		/// <summary>
		/// Scans every key on each read. With values at 0 and 3 the result is max(0+1, 3+1) = 4,
		/// and with no values it is 0.
		/// </summary>
		public int Count
		{
			get
			{
				int count = 0;
				foreach (int index in core.Properties.Keys)
					count = Math.Max(count, index + 1);
				return count;
			}
		}

		/// <summary>
		/// Checks only this array's own slots; no path is parsed.
		/// </summary>
		public bool Contains(int index) { return core.Properties.ContainsKey(index); }

		private DatabaseArray set(int index, DbValueType type, object value)
		{
			// Storing null removes the slot, so clearing the highest index lowers Count.
			if (value == null)
				core.Properties.Remove(index);
			else
				core.Properties[index] = new DbLocalValue(type, value);
			return this;
		}

		public DatabaseArray Set(int index, int value) { return set(index, DbValueType.Int, value); }
		public DatabaseArray Set(int index, float value) { return set(index, DbValueType.Float, value); }
		public DatabaseArray Set(int index, DatabaseObject value)
		{
			if (value != null)
				value.core.InObjectGraph = true;
			return set(index, DbValueType.Obj, value);
		}

		/// <summary>
		/// Appends at Count, the slot after the highest index, even when lower holes exist. A null
		/// string removes that empty slot, which changes nothing.
		/// </summary>
		public DatabaseArray Add(string value) { return set(Count, DbValueType.String, value); }
		public DatabaseArray Add(int value) { return Set(Count, value); }
		public DatabaseArray Add(DatabaseObject value) { return Set(Count, value); }

		private DatabaseProperty get(int index)
		{
			DatabaseProperty p;
			core.Properties.TryGetValue(index, out p);
			return p;
		}

		/// <summary>
		/// Unlike the strict lookup of DatabaseObject, this throws a PlayerIOError naming the index
		/// when the slot is empty.
		/// </summary>
		private DatabaseProperty getStrict(int index)
		{
			var p = get(index);
			if (p == null)
				throw new PlayerIOError(ErrorCode.GeneralError, "Array has no value at index " + index);
			return p;
		}

		public int GetInt(int index) { return getStrict(index).GetInt(); }
		public int GetInt(int index, int defaultValue) { var p = get(index); return p == null ? defaultValue : p.GetInt(); }
		public float GetFloat(int index, float defaultValue) { var p = get(index); return p == null ? defaultValue : p.GetFloat(); }
		public string GetString(int index) { var p = get(index); return p == null ? null : p.GetString(); }
		public DatabaseObject GetObject(int index) { var p = get(index); return p == null ? null : p.GetObject(); }

		/// <summary>
		/// JSON representation of the array.
		/// </summary>
		public override string ToString() { return core.ToString(); }
	}
}
