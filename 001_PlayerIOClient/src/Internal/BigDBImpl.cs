/*
 * Implements the BigDB database API on top of a PlayerIOChannel. Each load, create and delete call
 * builds a channel caller object, fills in its table, keys or index range, and runs it with
 * CallAsync; the caller's Convert override turns the reply into LoadedDatabaseObject instances.
 * Saves go through a queue: saveChanges snapshots each object's full property tree, startSaves
 * starts queued requests in order, and SaveRequest.Execute sends only what differs from each
 * object's recorded ServerState. The saving flag, version and ServerState live on each object's
 * DbBaseDictionary core, which every request touching that object shares.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PlayerIOClient.Internal;
using System.Threading;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Each instance is bound to one channel, and every request it builds sends through it;
	/// queuedSaves is shared by all saves started on the instance.
	/// </summary>
	class BigDBImpl : BigDB
	{
		private PlayerIOChannel channel;
		/// <summary>
		/// Holds saves waiting to start, oldest first, and is guarded by locking the list itself.
		/// startSaves removes a request from it at the moment the request starts.
		/// </summary>
		private LinkedList<SaveRequest> queuedSaves = new LinkedList<SaveRequest>();

		public BigDBImpl(PlayerIOChannel channel)
		{
			this.channel = channel;
		}

		public override void CreateObject(string table, string key, DatabaseObject obj, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			createObjects(table, key, obj).CallAsync(successCallback, errorCallback);
		}

		/// <summary>
		/// The same property list is both the new object's content and a field of the request, so
		/// Convert can build the returned object from what was sent plus the key and version in the
		/// reply.
		/// </summary>
		private CreateObjectsRequest createObjects(string table, string key, DatabaseObject obj)
		{
			var props = getAllProperties(obj);
			return new CreateObjectsRequest
			{
				Channel = this.channel,
				Owner = this,
				Table = table,
				Properties = props,
				Objects = new List<PlayerIOChannel.NewBigDBObject>(1) { new PlayerIOChannel.NewBigDBObject { Table = table, Key = key, Properties = props } }
			};
		}

		public override void LoadMyPlayerObject(Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new LoadMyPlayerObjectRequest { Channel = this.channel, Owner = this }.CallAsync(successCallback, errorCallback);
		}

		public override void Load(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Reuses the multi-key path with a one-element array. A missing key comes back as a
			// one-element array holding null, so in that case the caller receives null either way.
			LoadKeys(table, new string[] { key }, successCallback == null ? null : delegate(DatabaseObject[] objs) { successCallback(objs != null && objs.Length == 1 ? objs[0] : null); }, errorCallback);
		}

		public override void LoadKeys(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// The LoadKeysRequest constructor rejects an empty key array by throwing right here,
			// before anything is sent, rather than through errorCallback.
			new LoadKeysRequest(this, table, keys).CallAsync(successCallback, errorCallback);
		}

		public override void LoadOrCreate(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			LoadKeysOrCreate(table, new string[] { key }, successCallback == null ? null : delegate(DatabaseObject[] objs) { successCallback(objs[0]); }, errorCallback);
		}

		public override void LoadKeysOrCreate(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			loadKeysOrCreate(table, keys).CallAsync(successCallback, errorCallback);
		}

		private LoadKeysOrCreateRequest loadKeysOrCreate(string table, string[] keys)
		{
			// Each key becomes a NewBigDBObject that has the table set and no properties, and
			// LoadExisting is set to true.
			return new LoadKeysOrCreateRequest { Owner = this, Channel = this.channel, LoadExisting = true, Table = table, Objects = Conversions.ConvertAll(keys, (k) => new PlayerIOChannel.NewBigDBObject { Key = k, Table = table }) };
		}

		public override void LoadSingle(string table, string index, object[] indexValue, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// The index value goes through convertIndexValue, so only the scalar types it accepts
			// can be used; Limit = 1 asks for a single match.
			new LoadSingleRequest { Channel = this.channel, Owner = this, Table = table, Index = index, IndexValue = convertIndexValue(indexValue), Limit = 1 }.CallAsync(successCallback, errorCallback);
		}

		public override void LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Start and stop share the indexPath prefix and differ only in the last element. For
			// example, indexPath ["eu"] with start 10 and stop 20 sends ["eu",10] and ["eu",20].
			new LoadRangeRequest { Owner = this, Channel = this.channel, Table = table, Index = index, StartIndexValue = makeRange(indexPath, start), StopIndexValue = makeRange(indexPath, stop), Limit = limit }.CallAsync(successCallback, errorCallback);
		}

		protected override void DoSaveChanges(bool useOptimisticLocks, bool fullOverwrite, bool createIfMissing, DatabaseObject[] objects, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Public saves always take the asynchronous branch of saveChanges, so the result
			// arrives only through the callbacks.
			saveChanges(useOptimisticLocks, fullOverwrite, createIfMissing, objects, true, successCallback, errorCallback);
		}

		/// <summary>
		/// With callAsync false, the method blocks the calling thread until the request's Done runs
		/// and then rethrows any error. With true, it returns once the request is queued and any
		/// ready saves have been started.
		/// </summary>
		private void saveChanges(bool useOptimisticLocks, bool fullOverwrite, bool createIfMissing, DatabaseObject[] objects, bool callAsync, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			var msg = new SaveRequest
			{
				Owner = this,
				Objects = new List<DatabaseObject>(objects.Length),
				TargetState = new List<PlayerIOChannel.BigDBChangeset>(objects.Length),
				FullOverwrite = fullOverwrite,
				UseOptimisticLocks = useOptimisticLocks,
				CreateIfMissing = createIfMissing,
				SuccessCallback = successCallback,
				ErrorCallback = errorCallback
			};
			// Every object is checked before the request is queued. One null or never-stored
			// object therefore rejects the whole batch with an exception, and nothing is saved.
			for (int i = 0; i != objects.Length; i++)
			{
				var obj = objects[i];
				if (obj == null || !obj.ExistsInDatabase)
					throw new PlayerIOError(ErrorCode.GeneralError, "You can only save database objects that exists in the database");
				msg.Objects.Add(obj);
				// TargetState snapshots the full property tree now, so edits made after this call
				// are not part of this save; the diff against the server state happens later, in
				// Execute. OnlyIfVersion carries the object's current version only under
				// optimistic locking.
				msg.TargetState.Add(new PlayerIOChannel.BigDBChangeset
				{
					Changes = getAllProperties(obj),
					Key = obj.Key,
					OnlyIfVersion = useOptimisticLocks ? getVersion(obj) : null,
					Table = obj.Table,
					FullOverwrite = fullOverwrite
				});
			}
			// The request is enqueued under the lock and started outside it. startSaves takes the
			// same lock itself and calls Execute only after releasing it.
			lock (queuedSaves)
				queuedSaves.AddLast(msg);
			startSaves();
			if (!callAsync)
			{
				// Waits until Done sets IsDone. Done stores FinalError before signalling, so the
				// check below sees the outcome.
				msg.IsDone.WaitOne();
				if (msg.FinalError != null)
					throw msg.FinalError;
			}
		}

		private void startSaves()
		{
			// Requests to start are collected under the lock and executed only after it is
			// released, so Execute and any immediate Done run without the lock held.
			List<SaveRequest> toBegin = null;
			lock (queuedSaves)
			{
				// next is taken first, because removing a node clears its Next.
				for (LinkedListNode<SaveRequest> node = queuedSaves.First, next; node != null; node = next)
				{
					next = node.Next;
					var req = node.Value;
					bool anyOtherSave = true;
					// if it's saving right now, stop here
					if (req.IsSaving)
					{
						anyOtherSave = false;
						// Stopping at the first request still in flight keeps saves in queue
						// order: requests behind it wait, even if they touch other objects.
						break;
					}

					if (anyOtherSave)
					{
						// for each object in the request, check if a later save has a newer target state, then use that state instead
						for (int i = 0; i != req.Objects.Count; i++)
						{
							for (var node2 = node.Next; node2 != null; node2 = node2.Next)
							{
								var req2 = node2.Value;
								for (int j = 0; j < req2.Objects.Count; j++)
								{
									// the objects match, so use the later target state
									if (req2.Objects[j] == req.Objects[i] && req2.FullOverwrite == req.FullOverwrite && req2.UseOptimisticLocks == req.UseOptimisticLocks)
									{
										// A match needs the same FullOverwrite and
										// UseOptimisticLocks flags, and the whole changeset is
										// taken, OnlyIfVersion included. With several later
										// matches the last one in the queue wins, because each
										// match overwrites the previous one. Example: queue A{x},
										// B{x}, C{x} with equal flags; A sends C's state for x.
										// Once A succeeds, x's ServerState equals that state, so B
										// and C find no difference for x unless they use
										// FullOverwrite.
										req.TargetState[i] = req2.TargetState[j];
									}
								}
							}
						}

						queuedSaves.Remove(node);
						// Marking the objects as saving also holds back any later request in this
						// same pass that shares an object: its IsSaving is now true, so the loop
						// breaks there.
						req.SetSaving(true);
						if (toBegin == null)
							toBegin = new List<SaveRequest>();
						toBegin.Add(req);
					}
				}
			}
			if (toBegin != null)
				foreach (var req in toBegin)
					req.Execute();
		}

		public override void DeleteKeys(string table, string[] keys, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			// All keys go as a single BigDBObjectIds group for one table, and the key array is
			// copied into a new list.
			new PlayerIOChannel.DeleteObjectsCaller
			{
				Channel = this.channel,
				ObjectIds = new List<PlayerIOChannel.BigDBObjectIds>(1) { new PlayerIOChannel.BigDBObjectIds {
					Table = table,
					Keys = new List<string>(keys)
				}}
			}.CallAsync(successCallback, errorCallback);
		}

		public override void DeleteRange(string table, string index, object[] indexPath, object start, object stop, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Range bounds are built the same way as in LoadRange, from the indexPath prefix plus
			// start or stop.
			new PlayerIOChannel.DeleteIndexRangeCaller
			{
				Channel = this.channel,
				Table = table,
				Index = index,
				StartIndexValue = makeRange(indexPath, start),
				StopIndexValue = makeRange(indexPath, stop)
			}.CallAsync(successCallback, errorCallback);
		}

		private List<PlayerIOChannel.ValueObject> makeRange(object[] indexPath, object tail)
		{
			// The length is the prefix length, plus one when tail is set. Example: indexPath
			// ["a",5] with tail 9 gives ["a",5,9]; with tail null it gives ["a",5]; with both null
			// it gives an empty array.
			var vals = new object[(indexPath == null ? 0 : indexPath.Length) + (tail == null ? 0 : 1)];
			if (indexPath != null)
				Array.Copy(indexPath, vals, indexPath.Length);
			if (tail != null)
				vals[vals.Length - 1] = tail;
			return convertIndexValue(vals);
		}

		/// <summary>
		/// Maps each value by its exact runtime type. A short, byte, decimal or any other type not
		/// listed raises a PlayerIOError with InternalError.
		/// </summary>
		private List <PlayerIOChannel.ValueObject> convertIndexValue(params object[] values)
		{
			return Conversions.ConvertAll(values, delegate (object value)
			{
				var type = value.GetType();
				if (type == typeof(string))
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.String, StringValue = (string)value };
				if (type == typeof(int))
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Int, IntValue = (int)value };
				if (type == typeof(uint))
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.UInt, UIntValue = (uint)value };
				if (type == typeof(long))
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Long, LongValue = (long)value };
				if (type == typeof(float))
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Float, FloatValue = (float)value };
				if (type == typeof(bool))
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Bool, BooleanValue = (bool)value };
				if (type == typeof(double))
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Double, DoubleValue = (double)value };
				// A DateTime goes as whole milliseconds since 1970-01-01, with the fraction cut by
				// the long cast. For example, 00:00:01.5 becomes 1500, and 00:00:00.0007 becomes
				// 0.
				if (type == typeof(DateTime))
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.DateTime, DateTimeValue = (long)(((DateTime)value) - new DateTime(1970, 1, 1)).TotalMilliseconds };
				throw new PlayerIOError(ErrorCode.InternalError, "You cannot use the type " + type.Name + " in an index value");
			});
		}

		#region private helper methods that access internal properties of DatabaseObject

		/// <summary>
		/// These wrappers reach the version and core dictionary stored on DatabaseObject and
		/// DatabaseArray through static accessors on DbBaseDictionary.
		/// </summary>
		private static string getVersion(DatabaseObject obj)
		{
			return DbBaseDictionary<string>.GetVersion(obj);
		}
		private static void setVersion(DatabaseObject obj, string newVersion)
		{
			DbBaseDictionary<string>.SetVersion(obj, newVersion);
		}
		private static DbBaseDictionary<string> getCore(DatabaseObject obj)
		{
			return DbBaseDictionary<string>.GetCore(obj);
		}
		private static DbBaseDictionary<int> getCore(DatabaseArray arr)
		{
			return DbBaseDictionary<int>.GetCore(arr);
		}

		/// <summary>
		/// Builds the full property list for a BuyItemInfo, whose core is obtained the same way as
		/// an object's, so items are sent in the same wire shape.
		/// </summary>
		internal static List<PlayerIOChannel.ObjectProperty> GetProperties(BuyItemInfo item)
		{
			return getAllProperties(DbBaseDictionary<string>.GetCore(item));
		}

		/// <summary>
		/// Builds the property list to send. New properties, and properties whose value type
		/// changed, are sent whole. Object and array properties recurse and are included only when
		/// their child diff is not empty. Scalars go only when their value differs. A
		/// property found in current but missing from target is sent with a null value, meaning
		/// removal. Example: current {a:1,b:"x"}, target {a:2} gives [a:2, b:null].
		/// </summary>
		private static List<PlayerIOChannel.ObjectProperty> getChanges(List<PlayerIOChannel.ObjectProperty> current, List<PlayerIOChannel.ObjectProperty> target)
		{
			// Collects every entry to send: changed values, nested diffs and null-valued removals.
			List<PlayerIOChannel.ObjectProperty> removedProperties = new List<PlayerIOChannel.ObjectProperty>();

			foreach (PlayerIOChannel.ObjectProperty prop in target)
			{
				PlayerIOChannel.ValueObject oldValue = null;
				// Lookup by name is a linear scan, so each level costs time proportional to the
				// current entry count times the target entry count.
				if (current != null)
					foreach (PlayerIOChannel.ObjectProperty curProp in current)
						if (curProp.Name == prop.Name)
						{
							oldValue = curProp.Value;
							break;
						}

				// With no old value, or a changed type, the target entry is sent whole with its
				// nested contents, because there is nothing comparable to diff against.
				if (oldValue == null || oldValue.Type != prop.Value.Type)
				{
					removedProperties.Add(prop);
					continue;
				}

				switch (prop.Value.Type)
				{
					case PlayerIOChannel.ValueType.Obj:
						// A nested object is diffed recursively and included only when something
						// inside it changed, so an unchanged subtree adds nothing to the result.
						List<PlayerIOChannel.ObjectProperty> childProps = (oldValue != null && oldValue.Type == PlayerIOChannel.ValueType.Obj ? getChanges(oldValue.ObjectValue, prop.Value.ObjectValue) : prop.Value.ObjectValue);
						if (childProps.Count > 0)
							removedProperties.Add(new PlayerIOChannel.ObjectProperty { Name = prop.Name, Value = new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Obj, ObjectValue = childProps } });
						break;
					case PlayerIOChannel.ValueType.Array:
						List<PlayerIOChannel.ArrayProperty> childProps2 = (oldValue != null && oldValue.Type == PlayerIOChannel.ValueType.Array ? getChanges(oldValue.ArrayValue, prop.Value.ArrayValue) : prop.Value.ArrayValue);
						if (childProps2.Count > 0)
							removedProperties.Add(new PlayerIOChannel.ObjectProperty { Name = prop.Name, Value = new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Array, ArrayValue = childProps2 } });
						break;
					case PlayerIOChannel.ValueType.String:
						if (oldValue.StringValue != prop.Value.StringValue)
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.Int:
						if (oldValue.IntValue != prop.Value.IntValue)
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.UInt:
						if (oldValue.UIntValue != prop.Value.UIntValue)
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.Long:
						if (oldValue.LongValue != prop.Value.LongValue)
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.Bool:
						if (oldValue.BooleanValue != prop.Value.BooleanValue)
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.Float:
						// Floats and doubles compare with !=, so a NaN value always counts as
						// changed.
						if (oldValue.FloatValue != prop.Value.FloatValue)
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.Double:
						if (oldValue.DoubleValue != prop.Value.DoubleValue)
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.ByteArray:
						// Byte arrays compare element by element through equal, because != on
						// arrays would compare references.
						if (!equal(oldValue.ByteArrayValue, prop.Value.ByteArrayValue))
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.DateTime:
						if (oldValue.DateTimeValue != prop.Value.DateTimeValue)
							removedProperties.Add(prop);
						break;
				}
			}
			// This pass runs after the target pass, so removals always follow the changed entries
			// in the result.
			if (current != null)
				foreach (PlayerIOChannel.ObjectProperty curProp in current)
				{
					bool exists = false;
					foreach (PlayerIOChannel.ObjectProperty prop in target)
						if (prop.Name == curProp.Name)
						{
							exists = true;
							break;
						}
					if (!exists)
						removedProperties.Add(new PlayerIOChannel.ObjectProperty { Name = curProp.Name, Value = null });
				}
			return removedProperties;
		}

		/// <summary>
		/// Follows the same rules as the ObjectProperty overload but matches by Index instead of
		/// Name. The two overloads call each other for objects inside arrays and arrays inside
		/// objects.
		/// </summary>
		private static List<PlayerIOChannel.ArrayProperty> getChanges(List<PlayerIOChannel.ArrayProperty> current, List<PlayerIOChannel.ArrayProperty> target)
		{
			List<PlayerIOChannel.ArrayProperty> removedProperties = new List<PlayerIOChannel.ArrayProperty>();

			foreach (PlayerIOChannel.ArrayProperty prop in target)
			{
				PlayerIOChannel.ValueObject oldValue = null;
				if (current != null)
					foreach (PlayerIOChannel.ArrayProperty curProp in current)
						if (curProp.Index == prop.Index)
						{
							oldValue = curProp.Value;
							break;
						}

				if (oldValue == null || oldValue.Type != prop.Value.Type)
				{
					removedProperties.Add(prop);
					continue;
				}

				switch (prop.Value.Type)
				{
					case PlayerIOChannel.ValueType.Obj:
						List<PlayerIOChannel.ObjectProperty> childProps = (oldValue != null && oldValue.Type == PlayerIOChannel.ValueType.Obj ? getChanges(oldValue.ObjectValue, prop.Value.ObjectValue) : prop.Value.ObjectValue);
						if (childProps.Count > 0)
							removedProperties.Add(new PlayerIOChannel.ArrayProperty { Index = prop.Index, Value = new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Obj, ObjectValue = childProps } });
						break;
					case PlayerIOChannel.ValueType.Array:
						List<PlayerIOChannel.ArrayProperty> childProps2 = (oldValue != null && oldValue.Type == PlayerIOChannel.ValueType.Array ? getChanges(oldValue.ArrayValue, prop.Value.ArrayValue) : prop.Value.ArrayValue);
						if (childProps2.Count > 0)
							removedProperties.Add(new PlayerIOChannel.ArrayProperty { Index = prop.Index, Value = new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Array, ArrayValue = childProps2 } });
						break;
					case PlayerIOChannel.ValueType.String:
						if (oldValue.StringValue != prop.Value.StringValue)
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.Int:
						if (oldValue.IntValue != prop.Value.IntValue)
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.UInt:
						if (oldValue.UIntValue != prop.Value.UIntValue)
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.Long:
						if (oldValue.LongValue != prop.Value.LongValue)
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.Bool:
						if (oldValue.BooleanValue != prop.Value.BooleanValue)
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.Float:
						if (oldValue.FloatValue != prop.Value.FloatValue)
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.Double:
						if (oldValue.DoubleValue != prop.Value.DoubleValue)
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.ByteArray:
						if (!equal(oldValue.ByteArrayValue, prop.Value.ByteArrayValue))
							removedProperties.Add(prop);
						break;
					case PlayerIOChannel.ValueType.DateTime:
						if (oldValue.DateTimeValue != prop.Value.DateTimeValue)
							removedProperties.Add(prop);
						break;
				}
			}
			if (current != null)
				foreach (PlayerIOChannel.ArrayProperty curProp in current)
				{
					bool exists = false;
					foreach (PlayerIOChannel.ArrayProperty prop in target)
						if (prop.Index == curProp.Index)
						{
							exists = true;
							break;
						}
					if (!exists)
						removedProperties.Add(new PlayerIOChannel.ArrayProperty { Index = curProp.Index, Value = null });
				}
			return removedProperties;
		}

		/// <summary>
		/// Two nulls count as equal and a single null as different; otherwise the lengths are
		/// compared, then the bytes in order.
		/// </summary>
		private static bool equal(byte[] a, byte[] b)
		{
			if (a == null && b == null)
				return true;
			if (a == null && b != null || b == null && a != null)
				return false;
			if (a.Length != b.Length)
				return false;
			for (int i = 0; i != a.Length; i++)
				if (a[i] != b[i])
					return false;
			return true;
		}

		/// <summary>
		/// Produces the full, undiffed property tree of an object. This is the snapshot stored as
		/// TargetState and, after a successful save, as ServerState.
		/// </summary>
		private static List<PlayerIOChannel.ObjectProperty> getAllProperties(DatabaseObject obj)
		{
			return getAllProperties(getCore(obj));
		}

		private static List<PlayerIOChannel.ObjectProperty> getAllProperties(DbBaseDictionary<string> core)
		{
			List<PlayerIOChannel.ObjectProperty> properties = new List<PlayerIOChannel.ObjectProperty>();
			// Nested objects and arrays are expanded recursively into ObjectValue or ArrayValue
			// lists; every other type goes through getValue.
			foreach (var kvp in core.Properties)
				switch (kvp.Value.ValueType)
				{
					case DbValueType.Obj:
						properties.Add(new PlayerIOChannel.ObjectProperty { Name = kvp.Key, Value = new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Obj, ObjectValue = getAllProperties(getCore(kvp.Value.GetObject())) } });
						break;
					case DbValueType.Array:
						properties.Add(new PlayerIOChannel.ObjectProperty { Name = kvp.Key, Value = new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Array, ArrayValue = getAllProperties(getCore(kvp.Value.GetArray())) } });
						break;
					default:
						properties.Add(new PlayerIOChannel.ObjectProperty { Name = kvp.Key, Value = getValue(kvp.Value) });
						break;
				}
			return properties;
		}

		/// <summary>
		/// Array counterpart keyed by index: each entry of the core's Properties becomes one
		/// ArrayProperty.
		/// </summary>
		private static List<PlayerIOChannel.ArrayProperty> getAllProperties(DbBaseDictionary<int> core)
		{
			List<PlayerIOChannel.ArrayProperty> properties = new List<PlayerIOChannel.ArrayProperty>();
			foreach (var kvp in core.Properties)
				switch (kvp.Value.ValueType)
				{
					case DbValueType.Obj:
						properties.Add(new PlayerIOChannel.ArrayProperty { Index = kvp.Key, Value = new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Obj, ObjectValue = getAllProperties(getCore(kvp.Value.GetObject())) } });
						break;
					case DbValueType.Array:
						properties.Add(new PlayerIOChannel.ArrayProperty { Index = kvp.Key, Value = new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Array, ArrayValue = getAllProperties(getCore(kvp.Value.GetArray())) } });
						break;
					default:
						properties.Add(new PlayerIOChannel.ArrayProperty { Index = kvp.Key, Value = getValue(kvp.Value) });
						break;
				}
			return properties;
		}

		/// <summary>
		/// Converts one stored property to its wire form. Obj and Array are handled here too,
		/// recursing through getValue itself, so callers may pass a property of any type.
		/// </summary>
		private static PlayerIOChannel.ValueObject getValue(DatabaseProperty value)
		{
			switch (value.ValueType)
			{
				case DbValueType.String:
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.String, StringValue = value.GetString() };
				case DbValueType.Int:
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Int, IntValue = value.GetInt() };
				case DbValueType.UInt:
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.UInt, UIntValue = value.GetUInt() };
				case DbValueType.Long:
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Long, LongValue = value.GetLong() };
				case DbValueType.Bool:
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Bool, BooleanValue = value.GetBool() };
				case DbValueType.Float:
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Float, FloatValue = value.GetFloat() };
				case DbValueType.Double:
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Double, DoubleValue = value.GetDouble() };
				case DbValueType.ByteArray:
					// The bytes are copied, so later edits to the stored array cannot change a
					// snapshot already held as TargetState or ServerState.
					byte[] val = value.GetBytes();
					byte[] clone = new byte[val.Length];
					Array.Copy(val, clone, val.Length);
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.ByteArray, ByteArrayValue = clone };
				case DbValueType.DateTime:
					// Uses the same epoch-millisecond encoding as convertIndexValue, so saved
					// dates and index lookups share one scale.
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.DateTime, DateTimeValue = (long)(value.GetDateTime() - new DateTime(1970, 1, 1)).TotalMilliseconds };
				case DbValueType.Obj:
					var objCore = getCore(value.GetObject());
					var objProps = new List<PlayerIOChannel.ObjectProperty>(objCore.Properties.Count);
					foreach (var kvp in objCore.Properties)
						objProps.Add(new PlayerIOChannel.ObjectProperty { Name = kvp.Key, Value = getValue(kvp.Value) });
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Obj, ObjectValue = objProps };
				case DbValueType.Array:
					var arrCore = getCore(value.GetArray());
					var arrProps = new List<PlayerIOChannel.ArrayProperty>(arrCore.Properties.Count);
					foreach (var kvp in arrCore.Properties)
						arrProps.Add(new PlayerIOChannel.ArrayProperty { Index = kvp.Key, Value = getValue(kvp.Value) });
					return new PlayerIOChannel.ValueObject { Type = PlayerIOChannel.ValueType.Array, ArrayValue = arrProps };
				default:
					// A type outside the listed cases throws a plain Exception, not a
					// PlayerIOError.
					throw new Exception("Unexpected DbValueType:" + value.ValueType);
			}
		}

		#endregion

		#region helper classes
		/// <summary>
		/// The returned object is built from the sent properties plus the key and version of the
		/// first reply object; createObjects sends exactly one object.
		/// </summary>
		public class CreateObjectsRequest : PlayerIOChannel.CreateObjectsCaller<DatabaseObject>
		{
			public BigDB Owner;
			public string Table;
			public List<PlayerIOChannel.ObjectProperty> Properties;
			public override DatabaseObject Convert(PlayerIOChannel.CreateObjectsOutput output)
			{
				return new LoadedDatabaseObject(Owner, Table, output.Objects[0].Key, output.Objects[0].Version, Properties, false);
			}
		}
		public class LoadMyPlayerObjectRequest : PlayerIOChannel.LoadMyPlayerObjectCaller<DatabaseObject>
		{
			public BigDB Owner;
			public override DatabaseObject Convert(PlayerIOChannel.LoadMyPlayerObjectOutput output)
			{
				// The table name is fixed to PlayerObjects, and the properties come from the
				// reply.
				return new LoadedDatabaseObject(Owner, "PlayerObjects", output.PlayerObject.Key, output.PlayerObject.Version, output.PlayerObject.Properties, true);
			}
		}
		public class LoadKeysRequest : PlayerIOChannel.LoadObjectsCaller<DatabaseObject[]>
		{
			public BigDB Owner;
			public string Table;
			public string[] Keys;

			public LoadKeysRequest(BigDBImpl owner, string table, string[] keys)
			{
				if (keys.Length == 0)
					throw new PlayerIOError(ErrorCode.GeneralError, "You must specify at least one key to load");
				Channel = owner.channel;
				Owner = owner;
				Table = table;
				Keys = keys;
				// The keys are copied into a new list for the request, while Keys keeps the
				// caller's array for ordering the reply.
				ObjectIds = new List<PlayerIOChannel.BigDBObjectIds>(1) { new PlayerIOChannel.BigDBObjectIds {
					Table = table,
					Keys = new List<string>(keys)
				}};
			}

			public override DatabaseObject[] Convert(PlayerIOChannel.LoadObjectsOutput output)
			{
				// The result has one slot per requested key, in request order, whatever order the
				// reply uses. A key with no object gets null. A repeated key finds the same reply
				// object each time, and each time it is converted into a separate instance.
				DatabaseObject[] objs = new DatabaseObject[Keys.Length];
				for (int i = 0; i != Keys.Length; i++)
					objs[i] = convert(output.Objects == null ? null : output.Objects.Find(o => o.Key == Keys[i]));
				return objs;
			}
			private DatabaseObject convert(PlayerIOChannel.BigDBObject obj)
			{
				return obj == null ? null : new LoadedDatabaseObject(Owner, Table, obj.Key, obj.Version, obj.Properties, false);
			}
		}

		private class LoadKeysOrCreateRequest : PlayerIOChannel.CreateObjectsCaller<DatabaseObject[]>
		{
			public BigDB Owner;
			public string Table;
			public override DatabaseObject[] Convert(PlayerIOChannel.CreateObjectsOutput output)
			{
				// A reply with no object list gives an empty array rather than null.
				if (output.Objects == null)
					return new DatabaseObject[0];
				return Conversions.ConvertToArray(output.Objects, obj => new LoadedDatabaseObject(Owner, Table, obj.Key, obj.Version, obj.Properties, false));
			}
		}

		public class LoadSingleRequest : PlayerIOChannel.LoadMatchingObjectsCaller<DatabaseObject>
		{
			public BigDB Owner;
			public override DatabaseObject Convert(PlayerIOChannel.LoadMatchingObjectsOutput output)
			{
				// No list means no match and yields null; otherwise the first object is used, in
				// line with the Limit = 1 set in LoadSingle.
				if (output.Objects == null)
					return null;
				return new LoadedDatabaseObject(Owner, Table, output.Objects[0].Key, output.Objects[0].Version, output.Objects[0].Properties, false);
			}
		}

		public class LoadRangeRequest : PlayerIOChannel.LoadIndexRangeCaller<DatabaseObject[]>
		{
			public BigDB Owner;
			public override DatabaseObject[] Convert(PlayerIOChannel.LoadIndexRangeOutput output)
			{
				return Conversions.ConvertToArray(output.Objects, o => new LoadedDatabaseObject(Owner, Table, o.Key, o.Version, o.Properties, false));
			}
		}

		/// <summary>
		/// One queued save call. Objects and TargetState are parallel lists: entry i of TargetState
		/// is the changeset for Objects[i], and startSaves may replace that entry with a later
		/// request's changeset before Execute runs.
		/// </summary>
		private class SaveRequest
		{
			public BigDBImpl Owner;
			public List<DatabaseObject> Objects;
			public List<PlayerIOChannel.BigDBChangeset> TargetState;
			public bool FullOverwrite;
			public bool UseOptimisticLocks;
			public bool CreateIfMissing;
			public Callback SuccessCallback;
			public Callback<PlayerIOError> ErrorCallback;
			public PlayerIOError FinalError;

			/// <summary>
			/// Signalled by Done; within this code, only the blocking path of saveChanges waits on
			/// it.
			/// </summary>
			public ManualResetEvent IsDone = new ManualResetEvent(false);

			/// <summary>
			/// True when any object of the request is flagged as saving on its shared core, whether
			/// this request or another one set the flag.
			/// </summary>
			public bool IsSaving { get { foreach (var obj in Objects) if (getCore(obj).IsSaving) return true; return false; } }

			public void SetSaving(bool value)
			{
				foreach (var obj in Objects)
					getCore(obj).IsSaving = value;
			}

			/// <summary>
			/// The order matters. Saving flags are cleared and startSaves runs first, so waiting
			/// requests can start; then FinalError is stored and IsDone signalled; then one
			/// callback runs. Exceptions from the callbacks are caught and dropped here.
			/// </summary>
			public void Done(PlayerIOError error)
			{
				SetSaving(false);
				Owner.startSaves();
				FinalError = error;
				IsDone.Set();
				if (error == null && SuccessCallback != null)
				{
					try { SuccessCallback(); }
					catch { }
				}
				else if (error != null && ErrorCallback != null)
				{
					try { ErrorCallback(error); }
					catch { }
				}
			}

			public void Execute()
			{
				var cModifiedProperties = new List<PlayerIOChannel.BigDBChangeset>();
				var sent = new List<int>();

				for (int i = 0; i != TargetState.Count; i++)
				{
					// ServerState is the property tree last confirmed as saved. When none is
					// recorded, or under FullOverwrite, the whole snapshot is sent instead of a
					// diff.
					var serverState = getCore(Objects[i]).ServerState as List<PlayerIOChannel.ObjectProperty>;

					var modifiedProps = (serverState == null || TargetState[i].FullOverwrite ? TargetState[i].Changes : getChanges(serverState, TargetState[i].Changes));
					// Objects whose diff is empty are left out, except under FullOverwrite, where
					// the changeset is sent even with no properties. Example: three objects with
					// only the second changed give one changeset and sent = [1].
					if (modifiedProps.Count > 0 || TargetState[i].FullOverwrite)
					{
						sent.Add(i);
						cModifiedProperties.Add(new PlayerIOChannel.BigDBChangeset
						{
							Changes = modifiedProps,
							FullOverwrite = TargetState[i].FullOverwrite,
							Key = TargetState[i].Key,
							OnlyIfVersion = TargetState[i].OnlyIfVersion,
							Table = TargetState[i].Table
						});
					}
				}

				if (cModifiedProperties.Count > 0)
				{
					// The reply holds one version per sent changeset, in the order they were sent;
					// sent maps each back to its object, since unchanged objects were left out.
					Owner.channel.SaveObjectChanges(PlayerIOChannel.LockType.NoLocks, cModifiedProperties, CreateIfMissing, new Callback<List<string>>(delegate (List<string> newVersions)
					{
						for (int k = 0; k != sent.Count; k++)
						{
							var obj = Objects[sent[k]];
							// Each sent object takes its new version, and its ServerState becomes
							// the snapshot just sent, which the next Execute diffs against.
							// Objects that were not sent keep both unchanged.
							setVersion(obj, newVersions[k]);
							getCore(obj).ServerState = TargetState[sent[k]].Changes;
						}
						Done(null);
					}), new Callback<PlayerIOError>(Done));
				}
				else
					Done(null);
			}
		}
		#endregion
	}
}
