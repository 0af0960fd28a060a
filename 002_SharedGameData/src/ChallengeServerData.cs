/*
 * Adds no fields; each override only calls the base, so its database keys and binary layout are
 * exactly those of BaseChallengeServerData.
 */
using System;
using PlayerIOClient;

namespace SharedGameData 
{
	[Serializable()]
	public class ChallengeServerData : BaseChallengeServerData {
		public const int GeneratedHashCode = 1261864761;

		public override void Load(DatabaseObject dbObj)
		{
			base.Load(dbObj);

		}
		
		public override void Save(DatabaseObject dbObj)
		{
			base.Save(dbObj);
		}

		protected override void WriteToBytes(System.IO.BinaryWriter bw)
		{
			base.WriteToBytes(bw);

		}		
		/// <summary>
		/// ICustomSerializeable implementation
		/// </summary>
		/// <param name="br">Binary Reader to deserialize from</param>
		protected override void ReadFromBytes(System.IO.BinaryReader br) 
		{		
			base.ReadFromBytes(br);

		}

	}
}
