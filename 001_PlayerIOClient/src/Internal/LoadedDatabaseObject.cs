using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// A database object as loaded from or created in BigDB; its server state is the properties
	/// it came with, which later saves diff against.
	/// </summary>
	class LoadedDatabaseObject : DatabaseObject
	{
		public LoadedDatabaseObject(BigDB owner, string table, string key, string version, List<PlayerIOChannel.ObjectProperty> properties, bool createIfMissing)
			: base(new DbValueDictionary(properties))
		{
			core.InObjectGraph = false;
			core.ServerState = properties;
			this.owner = owner;
			this.createIfMissing = createIfMissing;
			this.version = version;
			Table = table;
			Key = key;
			ExistsInDatabase = true;
		}
	}
}
