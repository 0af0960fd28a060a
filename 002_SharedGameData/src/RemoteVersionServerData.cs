namespace SharedGameData
{
	using System.IO;
	using System;

	[Serializable]
	public class RemoteVersionServerData : BaseData
	{
		#region Unity Properties

		/// <summary>
		/// Clients sync only when this is on and jsonVersion differs from the one they hold.
		/// </summary>
		public bool enableSync = false;//This will signal the clients to sync said data only if they're made aware of a change to the JSON version
		public int jsonVersion = 0; //Uses this to know if the clients need a sync.
		#endregion

		#region Derived Private Variables

		public new const int GeneratedHashCode = 1438394796;

		#endregion

		#region Init / Load

		public override void Load(PlayerIOClient.DatabaseObject dbObj)
		{
			enableSync = dbObj.GetBool("enableSync", false);
			jsonVersion = dbObj.GetInt("jsonVersion", 0);
		}
		
		public override void Save(PlayerIOClient.DatabaseObject dbObj)
		{
			dbObj.Set("enableSync", enableSync);
			dbObj.Set("jsonVersion", jsonVersion);
		}

		#endregion

		#region Serialization to Bytes (For faster serialization and deserialization for when playing online)

		protected override void WriteToBytes(System.IO.BinaryWriter bw)
		{
			// The field order here must match ReadFromBytes exactly, since the byte form has no
			// field names.
			bw.Write(enableSync);
			bw.Write(jsonVersion);
		}

		protected override void ReadFromBytes(System.IO.BinaryReader br)
		{
			enableSync = br.ReadBoolean();
			jsonVersion = br.ReadInt32();
		}

		#endregion
	}
}
