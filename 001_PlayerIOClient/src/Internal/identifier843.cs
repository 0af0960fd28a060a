using System;
using System.Collections.Generic;
using System.Text;
using PlayerIOClient.Internal;
using System.Threading;

namespace PlayerIOClient.Internal
{
	using identifier905 = DbValueType;
	using identifier862 = DatabaseProperty;
	using identifier102 = Conversions;
	/// <summary>
	/// Client-side object database backed by a channel. Saves of the same object go through a
	/// shared queue so that at most one is in flight per object at a time.
	/// </summary>
	class identifier843 : BigDB
	{
		private identifier105 channel;
		private LinkedList<SaveRequest> queuedSaves = new LinkedList<SaveRequest>();

		public identifier843(identifier105 channel)
		{
			this.channel = channel;
		}

		public override void CreateObject(string table, string key, DatabaseObject obj, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			createObjects(table, key, obj).CallAsync(successCallback, errorCallback);
		}

		private CreateObjectsRequest createObjects(string table, string key, DatabaseObject obj)
		{
			var props = getAllProperties(obj);
			return new CreateObjectsRequest
			{
				Channel = this.channel,
				Owner = this,
				Table = table,
				Properties = props,
				Objects = new List<identifier105.identifier223>(1) { new identifier105.identifier223 { Table = table, Key = key, Properties = props } }
			};
		}

		public override void LoadMyPlayerObject(Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new LoadMyPlayerObjectRequest { Channel = this.channel, Owner = this }.CallAsync(successCallback, errorCallback);
		}

		public override void Load(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Yields null unless exactly one object came back. LoadKeysRequest always returns one
			// slot per key, so a single key gives the loaded object or null when it is not found.
			LoadKeys(table, new string[] { key }, successCallback == null ? (Callback<DatabaseObject[]>)null : delegate(DatabaseObject[] objs) { successCallback(objs != null && objs.Length == 1 ? objs[0] : null); }, errorCallback);
		}

		public override void LoadKeys(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new LoadKeysRequest(this, table, keys).CallAsync(successCallback, errorCallback);
		}

		public override void LoadOrCreate(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Takes the first element without checking. This assumes the reply always holds one
			// object for the single requested key.
			LoadKeysOrCreate(table, new string[] { key }, successCallback == null ? (Callback<DatabaseObject[]>)null : delegate(DatabaseObject[] objs) { successCallback(objs[0]); }, errorCallback);
		}

		public override void LoadKeysOrCreate(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			loadKeysOrCreate(table, keys).CallAsync(successCallback, errorCallback);
		}

		private LoadKeysOrCreateRequest loadKeysOrCreate(string table, string[] keys)
		{
			return new LoadKeysOrCreateRequest { Owner = this, Channel = this.channel, LoadExisting = true, Table = table, Objects = identifier102.ConvertAll(keys, (k) => new identifier105.identifier223 { Key = k, Table = table }) };
		}

		public override void LoadSingle(string table, string index, object[] indexValue, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new LoadSingleRequest { Channel = this.channel, Owner = this, Table = table, Index = index, IndexValue = convertIndexValue(indexValue), Limit = 1 }.CallAsync(successCallback, errorCallback);
		}

		public override void LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new LoadRangeRequest { Owner = this, Channel = this.channel, Table = table, Index = index, StartIndexValue = makeRange(indexPath, start), StopIndexValue = makeRange(indexPath, stop), Limit = limit }.CallAsync(successCallback, errorCallback);
		}

		protected override void DoSaveChanges(bool useOptimisticLocks, bool fullOverwrite, bool createIfMissing, DatabaseObject[] objects, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			saveChanges(useOptimisticLocks, fullOverwrite, createIfMissing, objects, true, successCallback, errorCallback);
		}

		/// <summary>
		/// Each object's full property tree is captured now, at call time, so later edits to the
		/// object do not leak into this save. The diff against the last known server state waits
		/// until Execute. With callAsync false the calling thread blocks until the save finishes
		/// and rethrows its error.
		/// </summary>
		private void saveChanges(bool useOptimisticLocks, bool fullOverwrite, bool createIfMissing, DatabaseObject[] objects, bool callAsync, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			var msg = new SaveRequest
			{
				Owner = this,
				Objects = new List<DatabaseObject>(objects.Length),
				TargetState = new List<identifier105.identifier267>(objects.Length),
				FullOverwrite = fullOverwrite,
				UseOptimisticLocks = useOptimisticLocks,
				CreateIfMissing = createIfMissing,
				SuccessCallback = successCallback,
				ErrorCallback = errorCallback
			};
			for (int i = 0; i != objects.Length; i++)
			{
				var obj = objects[i];
				// Only objects already loaded from or created in the database can be saved; a null
				// entry throws the same error before anything is queued.
				if (obj == null || !obj.ExistsInDatabase)
					throw new PlayerIOError(ErrorCode.GeneralError, "You can only save database objects that exists in the database");
				msg.Objects.Add(obj);
				msg.TargetState.Add(new identifier105.identifier267
				{
					identifier271 = getAllProperties(obj),
					identifier269 = obj.Key,
					identifier270 = useOptimisticLocks ? getVersion(obj) : null,
					identifier268 = obj.Table,
					identifier272 = fullOverwrite
				});
			}
			lock (queuedSaves)
				queuedSaves.AddLast(msg);
			startSaves();
			if (!callAsync)
			{
				// This wait can only end after the channel reports back, so it must not run on the
				// thread that delivers those callbacks.
				msg.IsDone.WaitOne();
				if (msg.FinalError != null)
					throw msg.FinalError;
			}
		}

		private void startSaves()
		{
			List<SaveRequest> toBegin = null;
			// The scan walks the queue in order and stops at the first request whose objects are
			// already being saved. Requests ahead of it leave the queue and start; it and
			// everything after it wait until a Done call runs this again.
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
						break;
					}

					if (anyOtherSave)
					{
						// for each object in the request, check if a later save has a newer target state, then use that state instead
						for (int i = 0; i != req.Objects.Count; i++)
						{
							// Later queued saves of the same object with the same overwrite and
							// locking flags replace this request's target state, so the first send
							// already carries the newest values. The later request stays queued
							// and will usually find nothing left to change.
							for (var node2 = node.Next; node2 != null; node2 = node2.Next)
							{
								var req2 = node2.Value;
								for (int j = 0; j < req2.Objects.Count; j++)
								{
									// the objects match, so use the later target state
									if (req2.Objects[j] == req.Objects[i] && req2.FullOverwrite == req.FullOverwrite && req2.UseOptimisticLocks == req.UseOptimisticLocks)
									{
										req.TargetState[i] = req2.TargetState[j];
									}
								}
							}
						}

						// The saving flag is set on every object inside the lock, so another
						// thread cannot also pick up a save for the same objects.
						queuedSaves.Remove(node);
						req.SetSaving(true);
						if (toBegin == null)
							toBegin = new List<SaveRequest>();
						toBegin.Add(req);
					}
				}
			}
			// Execute runs outside the lock because it may call Done at once, which re-enters
			// startSaves and takes the lock again.
			if (toBegin != null)
				foreach (var req in toBegin)
					req.Execute();
		}

		public override void DeleteKeys(string table, string[] keys, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new identifier105.identifier280
			{
				Channel = this.channel,
				ObjectIds = new List<identifier105.identifier257>(1) { new identifier105.identifier257 {
					identifier258 = table,
					identifier259 = new List<string>(keys)
				}}
			}.CallAsync(successCallback, errorCallback);
		}

		public override void DeleteRange(string table, string index, object[] indexPath, object start, object stop, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new identifier105.identifier304
			{
				Channel = this.channel,
				Table = table,
				Index = index,
				StartIndexValue = makeRange(indexPath, start),
				StopIndexValue = makeRange(indexPath, stop)
			}.CallAsync(successCallback, errorCallback);
		}

		/// <summary>
		/// Builds a composite index value: the fixed index path followed by an optional final
		/// bound. Example: path ["eu"] with start 10 gives ["eu",10]; a null tail leaves just
		/// ["eu"]. With neither path nor tail the list is empty.
		/// </summary>
		private List<identifier105.identifier230> makeRange(object[] indexPath, object tail)
		{
			var vals = new object[(indexPath == null ? 0 : indexPath.Length) + (tail == null ? 0 : 1)];
			if (indexPath != null)
				Array.Copy(indexPath, vals, indexPath.Length);
			if (tail != null)
				vals[vals.Length - 1] = tail;
			return convertIndexValue(vals);
		}

		/// <summary>
		/// Only exact runtime types are accepted, so byte, short, decimal and subclasses throw. A
		/// null element throws at GetType.
		/// </summary>
		private List <identifier105.identifier230> convertIndexValue(params object[] values)
		{
			return identifier102.ConvertAll(values, delegate (object value)
			{
				var type = value.GetType();
				if (type == typeof(string))
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.String, identifier232 = (string)value };
				if (type == typeof(int))
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.Int, identifier233 = (int)value };
				if (type == typeof(uint))
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.UInt, identifier234 = (uint)value };
				if (type == typeof(long))
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.Long, identifier235 = (long)value };
				if (type == typeof(float))
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.Float, identifier237 = (float)value };
				if (type == typeof(bool))
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.Bool, identifier236 = (bool)value };
				if (type == typeof(double))
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.Double, identifier238 = (double)value };
				// Uses the same epoch-milliseconds encoding as stored DateTime values, so index
				// bounds compare against stored data.
				if (type == typeof(DateTime))
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.DateTime, identifier240 = (long)(((DateTime)value) - new DateTime(1970, 1, 1)).TotalMilliseconds };
				throw new PlayerIOError(ErrorCode.InternalError, "You cannot use the type " + type.Name + " in an index value");
			});
		}

		#region private helper methods that access internal properties of DatabaseObject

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

		internal static List<identifier105.identifier227> GetProperties(BuyItemInfo item)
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
		private static List<identifier105.identifier227> getChanges(List<identifier105.identifier227> current, List<identifier105.identifier227> target)
		{
			List<identifier105.identifier227> removedProperties = new List<identifier105.identifier227>();

			foreach (identifier105.identifier227 prop in target)
			{
				identifier105.identifier230 oldValue = null;
				if (current != null)
					foreach (identifier105.identifier227 curProp in current)
						if (curProp.identifier228 == prop.identifier228)
						{
							oldValue = curProp.identifier229;
							break;
						}

				// Whenever a property falls through to the switch, oldValue is non-null and has
				// the same type tag.
				if (oldValue == null || oldValue.identifier231 != prop.identifier229.identifier231)
				{
					removedProperties.Add(prop);
					continue;
				}

				switch (prop.identifier229.identifier231)
				{
					case identifier105.identifier253.Obj:
						List<identifier105.identifier227> childProps = (oldValue != null && oldValue.identifier231 == identifier105.identifier253.Obj ? getChanges(oldValue.identifier242, prop.identifier229.identifier242) : prop.identifier229.identifier242);
						if (childProps.Count > 0)
							removedProperties.Add(new identifier105.identifier227 { identifier228 = prop.identifier228, identifier229 = new identifier105.identifier230 { identifier231 = identifier105.identifier253.Obj, identifier242 = childProps } });
						break;
					case identifier105.identifier253.Array:
						List<identifier105.identifier243> childProps2 = (oldValue != null && oldValue.identifier231 == identifier105.identifier253.Array ? getChanges(oldValue.identifier241, prop.identifier229.identifier241) : prop.identifier229.identifier241);
						if (childProps2.Count > 0)
							removedProperties.Add(new identifier105.identifier227 { identifier228 = prop.identifier228, identifier229 = new identifier105.identifier230 { identifier231 = identifier105.identifier253.Array, identifier241 = childProps2 } });
						break;
					case identifier105.identifier253.String:
						if (oldValue.identifier232 != prop.identifier229.identifier232)
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.Int:
						if (oldValue.identifier233 != prop.identifier229.identifier233)
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.UInt:
						if (oldValue.identifier234 != prop.identifier229.identifier234)
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.Long:
						if (oldValue.identifier235 != prop.identifier229.identifier235)
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.Bool:
						if (oldValue.identifier236 != prop.identifier229.identifier236)
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.Float:
						if (oldValue.identifier237 != prop.identifier229.identifier237)
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.Double:
						if (oldValue.identifier238 != prop.identifier229.identifier238)
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.ByteArray:
						if (!equal(oldValue.identifier239, prop.identifier229.identifier239))
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.DateTime:
						if (oldValue.identifier240 != prop.identifier229.identifier240)
							removedProperties.Add(prop);
						break;
				}
			}
			if (current != null)
				foreach (identifier105.identifier227 curProp in current)
				{
					bool exists = false;
					foreach (identifier105.identifier227 prop in target)
						if (prop.identifier228 == curProp.identifier228)
						{
							exists = true;
							break;
						}
					if (!exists)
						removedProperties.Add(new identifier105.identifier227 { identifier228 = curProp.identifier228, identifier229 = null });
				}
			return removedProperties;
		}

		/// <summary>
		/// Same diff as above, for array entries keyed by int index instead of property name.
		/// </summary>
		private static List<identifier105.identifier243> getChanges(List<identifier105.identifier243> current, List<identifier105.identifier243> target)
		{
			List<identifier105.identifier243> removedProperties = new List<identifier105.identifier243>();

			foreach (identifier105.identifier243 prop in target)
			{
				identifier105.identifier230 oldValue = null;
				if (current != null)
					foreach (identifier105.identifier243 curProp in current)
						if (curProp.identifier244 == prop.identifier244)
						{
							oldValue = curProp.identifier245;
							break;
						}

				if (oldValue == null || oldValue.identifier231 != prop.identifier245.identifier231)
				{
					removedProperties.Add(prop);
					continue;
				}

				switch (prop.identifier245.identifier231)
				{
					case identifier105.identifier253.Obj:
						List<identifier105.identifier227> childProps = (oldValue != null && oldValue.identifier231 == identifier105.identifier253.Obj ? getChanges(oldValue.identifier242, prop.identifier245.identifier242) : prop.identifier245.identifier242);
						if (childProps.Count > 0)
							removedProperties.Add(new identifier105.identifier243 { identifier244 = prop.identifier244, identifier245 = new identifier105.identifier230 { identifier231 = identifier105.identifier253.Obj, identifier242 = childProps } });
						break;
					case identifier105.identifier253.Array:
						List<identifier105.identifier243> childProps2 = (oldValue != null && oldValue.identifier231 == identifier105.identifier253.Array ? getChanges(oldValue.identifier241, prop.identifier245.identifier241) : prop.identifier245.identifier241);
						if (childProps2.Count > 0)
							removedProperties.Add(new identifier105.identifier243 { identifier244 = prop.identifier244, identifier245 = new identifier105.identifier230 { identifier231 = identifier105.identifier253.Array, identifier241 = childProps2 } });
						break;
					case identifier105.identifier253.String:
						if (oldValue.identifier232 != prop.identifier245.identifier232)
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.Int:
						if (oldValue.identifier233 != prop.identifier245.identifier233)
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.UInt:
						if (oldValue.identifier234 != prop.identifier245.identifier234)
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.Long:
						if (oldValue.identifier235 != prop.identifier245.identifier235)
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.Bool:
						if (oldValue.identifier236 != prop.identifier245.identifier236)
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.Float:
						if (oldValue.identifier237 != prop.identifier245.identifier237)
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.Double:
						if (oldValue.identifier238 != prop.identifier245.identifier238)
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.ByteArray:
						if (!equal(oldValue.identifier239, prop.identifier245.identifier239))
							removedProperties.Add(prop);
						break;
					case identifier105.identifier253.DateTime:
						if (oldValue.identifier240 != prop.identifier245.identifier240)
							removedProperties.Add(prop);
						break;
				}
			}
			if (current != null)
				foreach (identifier105.identifier243 curProp in current)
				{
					bool exists = false;
					foreach (identifier105.identifier243 prop in target)
						if (prop.identifier244 == curProp.identifier244)
						{
							exists = true;
							break;
						}
					if (!exists)
						removedProperties.Add(new identifier105.identifier243 { identifier244 = curProp.identifier244, identifier245 = null });
				}
			return removedProperties;
		}

		/// <summary>
		/// Compares byte contents, so two separately allocated arrays with equal bytes count as
		/// unchanged.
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
		/// Walks the whole object tree and turns it into wire properties; nested objects and arrays
		/// recurse.
		/// </summary>
		private static List<identifier105.identifier227> getAllProperties(DatabaseObject obj)
		{
			return getAllProperties(getCore(obj));
		}

		private static List<identifier105.identifier227> getAllProperties(DbBaseDictionary<string> core)
		{
			List<identifier105.identifier227> properties = new List<identifier105.identifier227>();
			foreach (var kvp in core.Properties)
				switch (kvp.Value.ValueType)
				{
					case identifier905.Obj:
						properties.Add(new identifier105.identifier227 { identifier228 = kvp.Key, identifier229 = new identifier105.identifier230 { identifier231 = identifier105.identifier253.Obj, identifier242 = getAllProperties(getCore(kvp.Value.GetObject())) } });
						break;
					case identifier905.Array:
						properties.Add(new identifier105.identifier227 { identifier228 = kvp.Key, identifier229 = new identifier105.identifier230 { identifier231 = identifier105.identifier253.Array, identifier241 = getAllProperties(getCore(kvp.Value.GetArray())) } });
						break;
					default:
						properties.Add(new identifier105.identifier227 { identifier228 = kvp.Key, identifier229 = getValue(kvp.Value) });
						break;
				}
			return properties;
		}

		private static List<identifier105.identifier243> getAllProperties(DbBaseDictionary<int> core)
		{
			List<identifier105.identifier243> properties = new List<identifier105.identifier243>();
			foreach (var kvp in core.Properties)
				switch (kvp.Value.ValueType)
				{
					case identifier905.Obj:
						properties.Add(new identifier105.identifier243 { identifier244 = kvp.Key, identifier245 = new identifier105.identifier230 { identifier231 = identifier105.identifier253.Obj, identifier242 = getAllProperties(getCore(kvp.Value.GetObject())) } });
						break;
					case identifier905.Array:
						properties.Add(new identifier105.identifier243 { identifier244 = kvp.Key, identifier245 = new identifier105.identifier230 { identifier231 = identifier105.identifier253.Array, identifier241 = getAllProperties(getCore(kvp.Value.GetArray())) } });
						break;
					default:
						properties.Add(new identifier105.identifier243 { identifier244 = kvp.Key, identifier245 = getValue(kvp.Value) });
						break;
				}
			return properties;
		}

		private static identifier105.identifier230 getValue(identifier862 value)
		{
			switch (value.ValueType)
			{
				case identifier905.String:
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.String, identifier232 = value.GetString() };
				case identifier905.Int:
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.Int, identifier233 = value.GetInt() };
				case identifier905.UInt:
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.UInt, identifier234 = value.GetUInt() };
				case identifier905.Long:
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.Long, identifier235 = value.GetLong() };
				case identifier905.Bool:
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.Bool, identifier236 = value.GetBool() };
				case identifier905.Float:
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.Float, identifier237 = value.GetFloat() };
				case identifier905.Double:
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.Double, identifier238 = value.GetDouble() };
				case identifier905.ByteArray:
					// The bytes are copied so that later changes to the object's byte array cannot
					// alter a captured target state or server state.
					byte[] val = value.GetBytes();
					byte[] clone = new byte[val.Length];
					Array.Copy(val, clone, val.Length);
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.ByteArray, identifier239 = clone };
				case identifier905.DateTime:
					// DateTime is sent as whole milliseconds since 1970-01-01, and Kind is
					// ignored. Example: 1970-01-02 00:00:00.5 gives 86400500.
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.DateTime, identifier240 = (long)(value.GetDateTime() - new DateTime(1970, 1, 1)).TotalMilliseconds };
				case identifier905.Obj:
					var objCore = getCore(value.GetObject());
					var objProps = new List<identifier105.identifier227>(objCore.Properties.Count);
					foreach (var kvp in objCore.Properties)
						objProps.Add(new identifier105.identifier227 { identifier228 = kvp.Key, identifier229 = getValue(kvp.Value) });
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.Obj, identifier242 = objProps };
				case identifier905.Array:
					var arrCore = getCore(value.GetArray());
					var arrProps = new List<identifier105.identifier243>(arrCore.Properties.Count);
					foreach (var kvp in arrCore.Properties)
						arrProps.Add(new identifier105.identifier243 { identifier244 = kvp.Key, identifier245 = getValue(kvp.Value) });
					return new identifier105.identifier230 { identifier231 = identifier105.identifier253.Array, identifier241 = arrProps };
				default:
					throw new Exception("Unexpected DbValueType:" + value.ValueType);
			}
		}

		#endregion

		#region helper classes
		public class CreateObjectsRequest : identifier105.identifier254<DatabaseObject>
		{
			public BigDB Owner;
			public string Table;
			public List<identifier105.identifier227> Properties;
			/// <summary>
			/// The new object is built from the properties that were sent, plus the key and version
			/// returned by the server.
			/// </summary>
			public override DatabaseObject Convert(identifier105.identifier246 output)
			{
				return new identifier856(Owner, Table, output.identifier247[0].identifier249, output.identifier247[0].identifier250, Properties, false);
			}
		}
		public class LoadMyPlayerObjectRequest : identifier105.identifier308<DatabaseObject>
		{
			public BigDB Owner;
			public override DatabaseObject Convert(identifier105.identifier306 output)
			{
				// This table name is fixed, and the last argument differs from every other load
				// here.
				return new identifier856(Owner, "PlayerObjects", output.identifier307.identifier249, output.identifier307.identifier250, output.identifier307.identifier251, true);
			}
		}
		public class LoadKeysRequest : identifier105.identifier262<DatabaseObject[]>
		{
			public BigDB Owner;
			public string Table;
			public string[] Keys;

			public LoadKeysRequest(identifier843 owner, string table, string[] keys)
			{
				// An empty key array throws at once instead of sending a request. A null array
				// throws a NullReferenceException here.
				if (keys.Length == 0)
					throw new PlayerIOError(ErrorCode.GeneralError, "You must specify at least one key to load");
				Channel = owner.channel;
				Owner = owner;
				Table = table;
				Keys = keys;
				ObjectIds = new List<identifier105.identifier257>(1) { new identifier105.identifier257 {
					identifier258 = table,
					identifier259 = new List<string>(keys)
				}};
			}

			/// <summary>
			/// The result lines up with Keys by position: each slot holds the returned object with
			/// that key, or null when the reply had none. When a key is repeated, every matching
			/// slot gets its own object built from the same reply entry.
			/// </summary>
			public override DatabaseObject[] Convert(identifier105.identifier260 output)
			{
				DatabaseObject[] objs = new DatabaseObject[Keys.Length];
				for (int i = 0; i != Keys.Length; i++)
					objs[i] = convert(output.identifier261 == null ? null : output.identifier261.Find(o => o.identifier249 == Keys[i]));
				return objs;
			}
			private DatabaseObject convert(identifier105.identifier248 obj)
			{
				return obj == null ? null : new identifier856(Owner, Table, obj.identifier249, obj.identifier250, obj.identifier251, false);
			}
		}

		private class LoadKeysOrCreateRequest : identifier105.identifier254<DatabaseObject[]>
		{
			public BigDB Owner;
			public string Table;
			public override DatabaseObject[] Convert(identifier105.identifier246 output)
			{
				// A reply with no object list becomes an empty array, not null.
				if (output.identifier247 == null)
					return new DatabaseObject[0];
				return identifier102.ConvertToArray(output.identifier247, obj => new identifier856(Owner, Table, obj.identifier249, obj.identifier250, obj.identifier251, false));
			}
		}

		public class LoadSingleRequest : identifier105.identifier288<DatabaseObject>
		{
			public BigDB Owner;
			public override DatabaseObject Convert(identifier105.identifier286 output)
			{
				// A reply with no result list means no match, so null is returned.
				if (output.identifier287 == null)
					return null;
				return new identifier856(Owner, Table, output.identifier287[0].identifier249, output.identifier287[0].identifier250, output.identifier287[0].identifier251, false);
			}
		}

		public class LoadRangeRequest : identifier105.identifier297<DatabaseObject[]>
		{
			public BigDB Owner;
			public override DatabaseObject[] Convert(identifier105.identifier295 output)
			{
				return identifier102.ConvertToArray(output.identifier296, o => new identifier856(Owner, Table, o.identifier249, o.identifier250, o.identifier251, false));
			}
		}

		private class SaveRequest
		{
			public identifier843 Owner;
			public List<DatabaseObject> Objects;
			public List<identifier105.identifier267> TargetState;
			public bool FullOverwrite;
			public bool UseOptimisticLocks;
			public bool CreateIfMissing;
			public Callback SuccessCallback;
			public Callback<PlayerIOError> ErrorCallback;
			public PlayerIOError FinalError;

			public ManualResetEvent IsDone = new ManualResetEvent(false);

			/// <summary>
			/// True while any object in this request is part of a save still in flight; the queue
			/// scan in startSaves stops at such a request.
			/// </summary>
			public bool IsSaving { get { foreach (var obj in Objects) if (getCore(obj).IsSaving) return true; return false; } }

			public void SetSaving(bool value)
			{
				foreach (var obj in Objects)
					getCore(obj).IsSaving = value;
			}

			/// <summary>
			/// Order matters: the saving flags are cleared and the queue is restarted before the
			/// event and callbacks fire, so the next queued save for these objects can start right
			/// away, and a blocked caller never wakes before the queue has moved on.
			/// </summary>
			public void Done(PlayerIOError error)
			{
				SetSaving(false);
				Owner.startSaves();
				FinalError = error;
				IsDone.Set();
				if (error == null && SuccessCallback != null)
				{
					// Exceptions thrown by user callbacks are swallowed so they cannot stop the
					// save queue from advancing.
					try { SuccessCallback(); }
					catch { }
				}
				else if (error != null && ErrorCallback != null)
				{
					try { ErrorCallback(error); }
					catch { }
				}
			}

			/// <summary>
			/// Each object gets either its full target state (on full overwrite, or when no server
			/// state is known yet) or only the properties that differ from the last saved state.
			/// Objects with nothing to send are left out, unless full overwrite is set.
			/// </summary>
			public void Execute()
			{
				var cModifiedProperties = new List<identifier105.identifier267>();
				var sent = new List<int>();

				for (int i = 0; i != TargetState.Count; i++)
				{
					var serverState = getCore(Objects[i]).ServerState as List<identifier105.identifier227>;

					var modifiedProps = (serverState == null || TargetState[i].identifier272 ? TargetState[i].identifier271 : getChanges(serverState, TargetState[i].identifier271));
					if (modifiedProps.Count > 0 || TargetState[i].identifier272)
					{
						sent.Add(i);
						cModifiedProperties.Add(new identifier105.identifier267
						{
							identifier271 = modifiedProps,
							identifier272 = TargetState[i].identifier272,
							identifier269 = TargetState[i].identifier269,
							identifier270 = TargetState[i].identifier270,
							identifier268 = TargetState[i].identifier268
						});
					}
				}

				if (cModifiedProperties.Count > 0)
				{
					// The reply holds one version per sent changeset, in the order they were sent;
					// sent maps each back to its object, since unchanged objects were left out.
					Owner.channel.SaveObjectChanges(identifier105.identifier275.NoLocks, cModifiedProperties, CreateIfMissing, new Callback<List<string>>(delegate (List<string> newVersions)
					{
						for (int k = 0; k != sent.Count; k++)
						{
							var obj = Objects[sent[k]];
							setVersion(obj, newVersions[k]);
							// The sent target state becomes the new baseline, so the next save
							// diffs against what this save wrote.
							getCore(obj).ServerState = TargetState[sent[k]].identifier271;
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
