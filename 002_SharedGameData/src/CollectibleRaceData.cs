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
	public class CollectibleRaceData : RaceData
	{
		public SingleRunCollectibleData collectibles;

		protected override void ReadFromBytes (BinaryReader br)
		{
			base.ReadFromBytes(br);

			collectibles = new SingleRunCollectibleData();
			int numBytesCollectibleData = br.ReadInt32();
			if(numBytesCollectibleData>=0)
			{
				byte[] collectibleData = br.ReadBytes(numBytesCollectibleData);
				collectibles.ReadFromBytes(collectibleData);
			}
		}
		protected override void WriteToBytes(BinaryWriter bw)
		{
			base.WriteToBytes(bw);

			byte[] collectibleData = null;
			if(collectibles!=null)
			{
				collectibleData = collectibles.WriteToBytes();
			}

			if(collectibleData!=null)
			{
				bw.Write(collectibleData.Length);
				bw.Write(collectibleData);
			}
			else
			{
				bw.Write(-1);
			}
		}
	}
}
