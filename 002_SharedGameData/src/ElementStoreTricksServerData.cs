/*
 * An item server-data type with no fields of its own: database load/save and byte serialization
 * all pass straight through to ItemServerData.
 */
namespace SharedGameData
{
	using System.IO;
	using System;

	[Serializable]
	public class ElementStoreTricksServerData : ItemServerData
	{
		#region Derived Private Variables

		/// <summary>
		/// The new keyword hides the inherited constant of the same name, so code reading it
		/// through this type gets this value rather than the base one.
		/// </summary>
		public new const int GeneratedHashCode = 1261864761;

		#endregion

		#region Init / Load

		public override void Load(PlayerIOClient.DatabaseObject dbObj)
		{
 			base.Load(dbObj);
		}
		
		public override void Save(PlayerIOClient.DatabaseObject dbObj)
		{
 			base.Save(dbObj);
		}

		#endregion

		#region Serialization to Bytes (For faster serialization and deserialization for when playing online)

		protected override void WriteToBytes(System.IO.BinaryWriter bw)
		{
			base.WriteToBytes(bw);
		}

		protected override void ReadFromBytes(System.IO.BinaryReader br)
		{
			base.ReadFromBytes (br);
		}

		#endregion
	}
}
