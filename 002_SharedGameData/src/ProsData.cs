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
	public class ProsData : RaceData
	{
		public int prosBeaten = 0;

		protected override void ReadFromBytes (BinaryReader br)
		{
			base.ReadFromBytes(br);
			prosBeaten = br.ReadInt32();
		}
		protected override void WriteToBytes(BinaryWriter bw)
		{
			base.WriteToBytes(bw);
			bw.Write(prosBeaten);
		}
	}
}
