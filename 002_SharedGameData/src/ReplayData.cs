using System;
using System.IO;


namespace SharedGameData
{
	/// <summary>
	/// This class is used to record one player's turns in a game.
	/// </summary>
	[Serializable]
	public class ReplayData : BaseData
	{
		#region Init / Load

		/// <summary>
		/// Replay data has no stored fields yet, so save, load and both byte forms do nothing
		/// beyond the base.
		/// </summary>
		public override void Save(PlayerIOClient.DatabaseObject dbObj)
		{
		}

		public override void Load(PlayerIOClient.DatabaseObject dbObj)
		{
		}

		#endregion

		protected override void WriteToBytes(BinaryWriter bw)
		{
			base.WriteToBytes(bw);
		}

		protected override void ReadFromBytes(BinaryReader br)
		{
			base.ReadFromBytes(br);
		}

		public override string ToString()
		{
			return "";
		}
	}
}
