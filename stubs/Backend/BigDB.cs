// Stand-in for the game's backend server, BigDB part: tables kept in memory, each object with its
// key, version and properties; indexes are defined by the stand-in's caller.
using System;
using System.Collections.Generic;
using System.Globalization;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Msg = PlayerIOClient.Internal.identifier105;

namespace Backend
{
	public partial class BackendServer
	{
		private class Stored
		{
			public string Key;
			public int Version;
			public List<Msg.identifier227> Properties = new List<Msg.identifier227>();

			public Msg.identifier248 ToWire()
			{
				return new Msg.identifier248 { identifier249 = Key, identifier250 = Version.ToString(CultureInfo.InvariantCulture), identifier251 = Properties };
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

		private Dictionary<string, Stored> table(string name)
		{
			Dictionary<string, Stored> objects;
			if (!tables.TryGetValue(name ?? "", out objects))
				tables[name ?? ""] = objects = new Dictionary<string, Stored>();
			return objects;
		}

		private Stored create(string tableName, string key, List<Msg.identifier227> properties)
		{
			var stored = new Stored { Key = key ?? "generated" + (++generatedKeys), Version = 1, Properties = properties ?? new List<Msg.identifier227>() };
			table(tableName)[stored.Key] = stored;
			return stored;
		}

		#region Applying changes
		private static List<Msg.identifier227> apply(List<Msg.identifier227> current, List<Msg.identifier227> changes)
		{
			var result = new List<Msg.identifier227>(current ?? new List<Msg.identifier227>());
			foreach (var change in changes ?? new List<Msg.identifier227>())
			{
				int at = result.FindIndex(p => p.identifier228 == change.identifier228);
				var old = at < 0 ? null : result[at].identifier229;
				var value = merge(old, change.identifier229);
				if (at >= 0)
					result.RemoveAt(at);
				if (value != null)
					result.Insert(at < 0 ? result.Count : at, new Msg.identifier227 { identifier228 = change.identifier228, identifier229 = value });
			}
			return result;
		}

		private static List<Msg.identifier243> apply(List<Msg.identifier243> current, List<Msg.identifier243> changes)
		{
			var result = new List<Msg.identifier243>(current ?? new List<Msg.identifier243>());
			foreach (var change in changes ?? new List<Msg.identifier243>())
			{
				int at = result.FindIndex(p => p.identifier244 == change.identifier244);
				var old = at < 0 ? null : result[at].identifier245;
				var value = merge(old, change.identifier245);
				if (at >= 0)
					result.RemoveAt(at);
				if (value != null)
					result.Add(new Msg.identifier243 { identifier244 = change.identifier244, identifier245 = value });
			}
			return result;
		}

		/// <summary>A nested object or array change holds only its own changes; anything else replaces the value.</summary>
		private static Msg.identifier230 merge(Msg.identifier230 old, Msg.identifier230 change)
		{
			if (change == null || old == null || old.identifier231 != change.identifier231)
				return change;
			if (change.identifier231 == Msg.identifier253.Obj)
				return new Msg.identifier230 { identifier231 = Msg.identifier253.Obj, identifier242 = apply(old.identifier242, change.identifier242) };
			if (change.identifier231 == Msg.identifier253.Array)
				return new Msg.identifier230 { identifier231 = Msg.identifier253.Array, identifier241 = apply(old.identifier241, change.identifier241) };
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

		private static Msg.identifier230 find(List<Msg.identifier227> properties, string path)
		{
			int dot = path.IndexOf('.');
			string name = dot < 0 ? path : path.Substring(0, dot);
			var found = properties == null ? null : properties.Find(p => p.identifier228 == name);
			if (found == null || dot < 0)
				return found == null ? null : found.identifier229;
			return found.identifier229.identifier231 == Msg.identifier253.Obj ? find(found.identifier229.identifier242, path.Substring(dot + 1)) : null;
		}

		private static IComparable comparable(Msg.identifier230 value)
		{
			switch (value.identifier231)
			{
				case Msg.identifier253.String: return value.identifier232 ?? "";
				case Msg.identifier253.Int: return (double)value.identifier233;
				case Msg.identifier253.UInt: return (double)value.identifier234;
				case Msg.identifier253.Long: return (double)value.identifier235;
				case Msg.identifier253.Float: return (double)value.identifier237;
				case Msg.identifier253.Double: return value.identifier238;
				case Msg.identifier253.DateTime: return (double)value.identifier240;
				case Msg.identifier253.Bool: return value.identifier236 ? 1d : 0d;
				default: throw new BackendError(ErrorCode.GeneralError, "An index value cannot be of type " + value.identifier231);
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

		private List<Stored> range(string tableName, string indexName, List<Msg.identifier230> start, List<Msg.identifier230> stop, int limit)
		{
			var parts = index(tableName, indexName);
			var from = (start ?? new List<Msg.identifier230>()).ConvertAll(comparable);
			var to = (stop ?? new List<Msg.identifier230>()).ConvertAll(comparable);
			var found = new List<Stored>();
			foreach (var entry in ordered(tableName, parts))
				if (compare(entry.Value, from, parts) >= 0 && compare(entry.Value, to, parts) <= 0 && (limit <= 0 || found.Count < limit))
					found.Add(entry.Key);
			return found;
		}
		#endregion

		private static List<Msg.identifier248> wire(IEnumerable<Stored> objects)
		{
			var list = new List<Msg.identifier248>();
			foreach (var stored in objects)
				list.Add(stored.ToWire());
			return list;
		}

		private void AddBigDB()
		{
			On<Msg.BigDBLoadInput>(Msg.CreateObjectsMethod, (me, args) =>
			{
				var created = new List<Stored>();
				foreach (var request in args.Objects ?? new List<Msg.identifier223>())
				{
					Stored existing = null;
					if (request.Key != null)
						table(request.Table).TryGetValue(request.Key, out existing);
					if (existing != null && !args.LoadExisting)
						throw new BackendError(ErrorCode.GeneralError, "An object with the key " + request.Key + " already exists in " + request.Table);
					created.Add(existing ?? create(request.Table, request.Key, request.Properties));
				}
				return new Msg.identifier246 { identifier247 = wire(created) };
			});
			On<Msg.LoadObjectsArgs>(Msg.LoadObjectsMethod, (me, args) =>
			{
				var found = new List<Stored>();
				foreach (var ids in args.ObjectIds ?? new List<Msg.identifier257>())
					foreach (var key in ids.identifier259 ?? new List<string>())
					{
						Stored stored;
						if (table(ids.identifier258).TryGetValue(key, out stored))
							found.Add(stored);
					}
				return new Msg.identifier260 { identifier261 = wire(found) };
			});
			On<Msg.DeleteObjectsArgs>(Msg.DeleteObjectsMethod, (me, args) =>
			{
				foreach (var ids in args.ObjectIds ?? new List<Msg.identifier257>())
					foreach (var key in ids.identifier259 ?? new List<string>())
						table(ids.identifier258).Remove(key);
				return new Msg.DeleteObjectsOutput();
			});
			On<Msg.LoadMyPlayerObjectArgs>(Msg.LoadMyPlayerObjectMethod, (me, args) =>
			{
				Stored stored;
				if (!table("PlayerObjects").TryGetValue(Require(me), out stored))
					stored = create("PlayerObjects", me, null);
				return new Msg.identifier306 { identifier307 = stored.ToWire() };
			});
			On<Msg.SaveObjectChangesArgs>(Msg.SaveObjectChangesMethod, (me, args) =>
			{
				var changesets = args.Changesets ?? new List<Msg.identifier267>();
				foreach (var changes in changesets)
				{
					Stored stored;
					if (!table(changes.identifier268).TryGetValue(changes.identifier269, out stored) && !args.CreateIfMissing)
						throw new BackendError(ErrorCode.GeneralError, "The object " + changes.identifier269 + " does not exist in " + changes.identifier268);
					if (stored != null && changes.identifier270 != null && changes.identifier270 != stored.Version.ToString(CultureInfo.InvariantCulture))
						throw new BackendError(ErrorCode.GeneralError, "The object " + changes.identifier269 + " was changed since it was loaded");
				}
				var versions = new List<string>();
				foreach (var changes in changesets)
				{
					Stored stored;
					if (!table(changes.identifier268).TryGetValue(changes.identifier269, out stored))
						stored = create(changes.identifier268, changes.identifier269, null);
					else
						stored.Version++;
					stored.Properties = changes.identifier272 ? apply(null, changes.identifier271) : apply(stored.Properties, changes.identifier271);
					versions.Add(stored.Version.ToString(CultureInfo.InvariantCulture));
				}
				return new Msg.SaveObjectChangesOutput { Versions = versions };
			});
			On<Msg.LoadMatchingObjectsArgs>(Msg.LoadMatchingObjectsMethod, (me, args) =>
				new Msg.identifier286 { identifier287 = wire(range(args.Table, args.Index, args.IndexValue, args.IndexValue, args.Limit)) });
			On<Msg.LoadIndexRangeArgs>(Msg.LoadIndexRangeMethod, (me, args) =>
				new Msg.identifier295 { identifier296 = wire(range(args.Table, args.Index, args.StartIndexValue, args.StopIndexValue, args.Limit)) });
			On<Msg.DeleteIndexRangeArgs>(Msg.DeleteIndexRangeMethod, (me, args) =>
			{
				foreach (var stored in range(args.Table, args.Index, args.StartIndexValue, args.StopIndexValue, 0))
					table(args.Table).Remove(stored.Key);
				return new Msg.DeleteIndexRangeOutput();
			});
		}
	}
}
