using System;
using System.IO;
#if SERVER_UNITY
using PlayerIO;
#else
using PlayerIOClient;
#endif

namespace SharedGameData
{
	[Serializable]
	public class CompetitionData : RaceData
	{
		protected override void ReadFromBytes (BinaryReader br)
		{
			base.ReadFromBytes(br);
		}
		protected override void WriteToBytes(BinaryWriter bw)
		{
			base.WriteToBytes(bw);
		}
	}
}
