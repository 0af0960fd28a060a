// Stand-in for the game's backend server, BigDB part: tables kept in memory, each object with its
// key, version and properties; indexes are defined by the stand-in's caller.
using System;
using System.Collections.Generic;
using System.Globalization;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Msg = PlayerIOClient.Internal.PlayerIOChannel;

namespace Backend
{
	public partial class BackendServer
	{
		private class Stored
		{
			public string Key;
			public int Version;
			public List<Msg.ObjectProperty> Properties = new List<Msg.ObjectProperty>();

			public Msg.BigDBObject ToWire()
			{
				return new Msg.BigDBObject { Key = Key, Version = Version.ToString(CultureInfo.InvariantCulture), Properties = Properties };
			}
		}

		private class IndexPart
		{
			public string Path;
			public bool Descending;
		}

		private readonly Dictionary<string, Dictionary<string, Stored>> tables = new Dictionary<string, Dictionary<string, Stored>>();
		private readonly Dictionary<string, List<IndexPart>> indexes = new Dictionary<string, List<IndexPart>>();
		private int generatedKeys;

		/// <summary>
		/// Defines an index of a table over property paths ("date", "stats.elo"); a path followed
		/// by " desc" sorts that part from high to low.
		/// </summary>
		public void DefineIndex(string table, string index, params string[] paths)
		{
			var parts = new List<IndexPart>();
			foreach (var path in paths)
			{
				bool descending = path.EndsWith(" desc");
				parts.Add(new IndexPart { Path = descending ? path.Substring(0, path.Length - 5) : path, Descending = descending });
			}
			lock (sync)
				indexes[table + "/" + index] = parts;
		}

		/// <summary>
		/// Any table name is accepted and made empty on first use, with null counted as the empty
		/// name; Player.IO BigDB instead only knows the tables set up for the game and reports any
		/// other as an unknown table.
		/// </summary>
		private Dictionary<string, Stored> table(string name)
		{
			Dictionary<string, Stored> objects;
			if (!tables.TryGetValue(name ?? "", out objects))
				tables[name ?? ""] = objects = new Dictionary<string, Stored>();
			return objects;
		}

		private Stored create(string tableName, string key, List<Msg.ObjectProperty> properties)
		{
			var stored = new Stored { Key = key ?? "generated" + (++generatedKeys), Version = 1, Properties = properties ?? new List<Msg.ObjectProperty>() };
			table(tableName)[stored.Key] = stored;
			return stored;
		}

		#region Applying changes
		private static List<Msg.ObjectProperty> apply(List<Msg.ObjectProperty> current, List<Msg.ObjectProperty> changes)
		{
			var result = new List<Msg.ObjectProperty>(current ?? new List<Msg.ObjectProperty>());
			foreach (var change in changes ?? new List<Msg.ObjectProperty>())
			{
				int at = result.FindIndex(p => p.Name == change.Name);
				var old = at < 0 ? null : result[at].Value;
				var value = merge(old, change.Value);
				if (at >= 0)
					result.RemoveAt(at);
				if (value != null)
					result.Insert(at < 0 ? result.Count : at, new Msg.ObjectProperty { Name = change.Name, Value = value });
			}
			return result;
		}

		private static List<Msg.ArrayProperty> apply(List<Msg.ArrayProperty> current, List<Msg.ArrayProperty> changes)
		{
			var result = new List<Msg.ArrayProperty>(current ?? new List<Msg.ArrayProperty>());
			foreach (var change in changes ?? new List<Msg.ArrayProperty>())
			{
				int at = result.FindIndex(p => p.Index == change.Index);
				var old = at < 0 ? null : result[at].Value;
				var value = merge(old, change.Value);
				if (at >= 0)
					result.RemoveAt(at);
				if (value != null)
					result.Add(new Msg.ArrayProperty { Index = change.Index, Value = value });
			}
			return result;
		}

		/// <summary>A nested object or array change holds only its own changes; anything else replaces the value.</summary>
		private static Msg.ValueObject merge(Msg.ValueObject old, Msg.ValueObject change)
		{
			if (change == null || old == null || old.Type != change.Type)
				return change;
			if (change.Type == Msg.ValueType.Obj)
				return new Msg.ValueObject { Type = Msg.ValueType.Obj, ObjectValue = apply(old.ObjectValue, change.ObjectValue) };
			if (change.Type == Msg.ValueType.Array)
				return new Msg.ValueObject { Type = Msg.ValueType.Array, ArrayValue = apply(old.ArrayValue, change.ArrayValue) };
			return change;
		}
		#endregion

		#region Indexes
		private List<IndexPart> index(string tableName, string name)
		{
			List<IndexPart> parts;
			if (!indexes.TryGetValue(tableName + "/" + name, out parts))
				throw new BackendError(ErrorCode.GeneralError, "The table " + tableName + " has no index " + name);
			return parts;
		}

		private static Msg.ValueObject find(List<Msg.ObjectProperty> properties, string path)
		{
			int dot = path.IndexOf('.');
			string name = dot < 0 ? path : path.Substring(0, dot);
			var found = properties == null ? null : properties.Find(p => p.Name == name);
			if (found == null || dot < 0)
				return found == null ? null : found.Value;
			return found.Value.Type == Msg.ValueType.Obj ? find(found.Value.ObjectValue, path.Substring(dot + 1)) : null;
		}

		private static IComparable comparable(Msg.ValueObject value)
		{
			switch (value.Type)
			{
				case Msg.ValueType.String: return value.StringValue ?? "";
				case Msg.ValueType.Int: return (double)value.IntValue;
				case Msg.ValueType.UInt: return (double)value.UIntValue;
				case Msg.ValueType.Long: return (double)value.LongValue;
				case Msg.ValueType.Float: return (double)value.FloatValue;
				case Msg.ValueType.Double: return value.DoubleValue;
				case Msg.ValueType.DateTime: return (double)value.DateTimeValue;
				case Msg.ValueType.Bool: return value.BooleanValue ? 1d : 0d;
				default: throw new BackendError(ErrorCode.GeneralError, "An index value cannot be of type " + value.Type);
			}
		}

		/// <summary>Compares an object's index values with a bound, over the bound's length, in index order.</summary>
		private static int compare(List<IComparable> values, List<IComparable> bound, List<IndexPart> parts)
		{
			for (int i = 0; i < bound.Count && i < values.Count; i++)
			{
				int c = values[i].GetType() == bound[i].GetType() ? values[i].CompareTo(bound[i]) : string.CompareOrdinal(values[i].GetType().Name, bound[i].GetType().Name);
				if (c != 0)
					return parts[i].Descending ? -c : c;
			}
			return 0;
		}

		/// <summary>The objects of the table in the index's order, with their index values; objects missing a value are not in the index.</summary>
		private List<KeyValuePair<Stored, List<IComparable>>> ordered(string tableName, List<IndexPart> parts)
		{
			var entries = new List<KeyValuePair<Stored, List<IComparable>>>();
			foreach (var stored in table(tableName).Values)
			{
				var values = new List<IComparable>();
				foreach (var part in parts)
				{
					var value = find(stored.Properties, part.Path);
					if (value == null)
						break;
					values.Add(comparable(value));
				}
				if (values.Count == parts.Count)
					entries.Add(new KeyValuePair<Stored, List<IComparable>>(stored, values));
			}
			entries.Sort((a, b) => compare(a.Value, b.Value, parts));
			return entries;
		}

		private List<Stored> range(string tableName, string indexName, List<Msg.ValueObject> start, List<Msg.ValueObject> stop, int limit)
		{
			var parts = index(tableName, indexName);
			var from = (start ?? new List<Msg.ValueObject>()).ConvertAll(comparable);
			var to = (stop ?? new List<Msg.ValueObject>()).ConvertAll(comparable);
			var found = new List<Stored>();
			foreach (var entry in ordered(tableName, parts))
				if (compare(entry.Value, from, parts) >= 0 && compare(entry.Value, to, parts) <= 0 && (limit <= 0 || found.Count < limit))
					found.Add(entry.Key);
			return found;
		}
		#endregion

		private static List<Msg.BigDBObject> wire(IEnumerable<Stored> objects)
		{
			var list = new List<Msg.BigDBObject>();
			foreach (var stored in objects)
				list.Add(stored.ToWire());
			return list;
		}

		private void AddBigDB()
		{
			On<Msg.CreateObjectsArgs>(Msg.CreateObjectsMethod, (me, args) =>
			{
				var created = new List<Stored>();
				foreach (var request in args.Objects ?? new List<Msg.NewBigDBObject>())
				{
					Stored existing = null;
					if (request.Key != null)
						table(request.Table).TryGetValue(request.Key, out existing);
					if (existing != null && !args.LoadExisting)
						throw new BackendError(ErrorCode.GeneralError, "An object with the key " + request.Key + " already exists in " + request.Table);
					created.Add(existing ?? create(request.Table, request.Key, request.Properties));
				}
				return new Msg.CreateObjectsOutput { Objects = wire(created) };
			});
			On<Msg.LoadObjectsArgs>(Msg.LoadObjectsMethod, (me, args) =>
			{
				var found = new List<Stored>();
				foreach (var ids in args.ObjectIds ?? new List<Msg.BigDBObjectIds>())
					foreach (var key in ids.Keys ?? new List<string>())
					{
						Stored stored;
						if (table(ids.Table).TryGetValue(key, out stored))
							found.Add(stored);
					}
				return new Msg.LoadObjectsOutput { Objects = wire(found) };
			});
			On<Msg.DeleteObjectsArgs>(Msg.DeleteObjectsMethod, (me, args) =>
			{
				foreach (var ids in args.ObjectIds ?? new List<Msg.BigDBObjectIds>())
					foreach (var key in ids.Keys ?? new List<string>())
						table(ids.Table).Remove(key);
				return new Msg.DeleteObjectsOutput();
			});
			On<Msg.LoadMyPlayerObjectArgs>(Msg.LoadMyPlayerObjectMethod, (me, args) =>
			{
				Stored stored;
				if (!table("PlayerObjects").TryGetValue(Require(me), out stored))
					stored = create("PlayerObjects", me, null);
				return new Msg.LoadMyPlayerObjectOutput { PlayerObject = stored.ToWire() };
			});
			On<Msg.SaveObjectChangesArgs>(Msg.SaveObjectChangesMethod, (me, args) =>
			{
				var changesets = args.Changesets ?? new List<Msg.BigDBChangeset>();
				foreach (var changes in changesets)
				{
					Stored stored;
					// Both failures in this check use GeneralError, where Player.IO gives a
					// missing object and a stale version their own error codes
					// (BigDBObjectDoesNotExist and StaleVersion).
					if (!table(changes.Table).TryGetValue(changes.Key, out stored) && !args.CreateIfMissing)
						throw new BackendError(ErrorCode.GeneralError, "The object " + changes.Key + " does not exist in " + changes.Table);
					if (stored != null && changes.OnlyIfVersion != null && changes.OnlyIfVersion != stored.Version.ToString(CultureInfo.InvariantCulture))
						throw new BackendError(ErrorCode.GeneralError, "The object " + changes.Key + " was changed since it was loaded");
				}
				var versions = new List<string>();
				foreach (var changes in changesets)
				{
					Stored stored;
					if (!table(changes.Table).TryGetValue(changes.Key, out stored))
						stored = create(changes.Table, changes.Key, null);
					else
						stored.Version++;
					stored.Properties = changes.FullOverwrite ? apply(null, changes.Changes) : apply(stored.Properties, changes.Changes);
					versions.Add(stored.Version.ToString(CultureInfo.InvariantCulture));
				}
				return new Msg.SaveObjectChangesOutput { Versions = versions };
			});
			On<Msg.LoadMatchingObjectsArgs>(Msg.LoadMatchingObjectsMethod, (me, args) =>
				new Msg.LoadMatchingObjectsOutput { Objects = wire(range(args.Table, args.Index, args.IndexValue, args.IndexValue, args.Limit)) });
			On<Msg.LoadIndexRangeArgs>(Msg.LoadIndexRangeMethod, (me, args) =>
				new Msg.LoadIndexRangeOutput { Objects = wire(range(args.Table, args.Index, args.StartIndexValue, args.StopIndexValue, args.Limit)) });
			On<Msg.DeleteIndexRangeArgs>(Msg.DeleteIndexRangeMethod, (me, args) =>
			{
				foreach (var stored in range(args.Table, args.Index, args.StartIndexValue, args.StopIndexValue, 0))
					table(args.Table).Remove(stored.Key);
				return new Msg.DeleteIndexRangeOutput();
			});
		}
	}
}
