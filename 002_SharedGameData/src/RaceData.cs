using System;
using System.Collections.Generic;
using System.IO;
#if SERVER_UNITY
using PlayerIO;
#else
using PlayerIOClient;
#endif

namespace SharedGameData
{
	[Serializable]
	public class RaceData : BaseData
	{
		public DateTime startTime;
		public TimeSpan raceTime;

		/// <summary>
		/// Network-only payload; it has no database form, so Load and Save throw.
		/// </summary>
		public sealed override void Load(DatabaseObject dbObj)
		{
			throw new InvalidOperationException();
		}

		public sealed override void Save(DatabaseObject dbObj)
		{
			throw new InvalidOperationException();
		}

		protected override void ReadFromBytes (BinaryReader br)
		{
			startTime = DateTime.FromBinary(br.ReadInt64());
			raceTime = TimeSpan.FromTicks(br.ReadInt64());

			int length = br.ReadByte();
			jumpPoints.Clear();
			for(int i=0; i<length;i++)
			{
				jumpPoints.Add(br.ReadInt32());
			}
		}
		protected override void WriteToBytes(BinaryWriter bw)
		{
			bw.Write(startTime.ToBinary());
			bw.Write(raceTime.Ticks);
			int length = Math.Min(jumpPoints.Count,255);
			bw.Write((byte)length);
			for(int i=0; i<length; i++)
			{
				bw.Write(jumpPoints[i]);
			}
		}

		public List<int> jumpPoints = new List<int>();
	}
}
