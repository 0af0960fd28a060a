/*
 * Holds an integer id list named professionals and persists it both as a PlayerIO database array
 * and as a binary stream. Both forms keep null apart from empty: a null list leaves the key out of
 * the database and writes -1 as the count. An empty list saves as an empty array or a count of 0.
 */
using System;
using System.IO;
using PlayerIOClient;

namespace SharedGameData
{
[System.Serializable]
public class MountainServerData : BaseData
{
	public const Int32 GeneratedHashCode = -179589074;
	public int[] professionals;
    public override void Load(PlayerIOClient.DatabaseObject dbObj)
    {
         // An absent key means the list was null at Save time, so the list loads as null; entries
         // that cannot be read as ints become 0.
         if (dbObj.Contains("professionals"))
         {
             DatabaseArray proarray = dbObj.GetArray("professionals");
             professionals = new int[proarray.Count];
             for( int i=0;i<proarray.Count;i++)
             {
                 professionals[i] =proarray.GetInt(i,0);
             }
         }
         else
         {
             professionals = null;
         }
    }

    public override void Save(PlayerIOClient.DatabaseObject dbObj)
    {
         if (professionals != null)
         {
             DatabaseArray proarray = new DatabaseArray();
             for( int i=0;i<professionals.Length;i++)
             {
                 proarray.Set(i, professionals[i]);
             }
             dbObj.Set("professionals", proarray);
         }  
    }
    protected override void WriteToBytes(System.IO.BinaryWriter bw)
	{
		// Convert our structure to a Byte Array.

		if (professionals != null && professionals.Length <= Int16.MaxValue)
		{
			bw.Write((Int16)professionals.Length);
			for (int i = 0; i < professionals.Length; i++)
				bw.Write(professionals[i]);
		}
		else
			bw.Write((Int16)(-1));
	}
	protected override void ReadFromBytes(System.IO.BinaryReader br)
	{

		// Must read the Int16 count written first by WriteToBytes; a negative count restores null.
		short numMountainServerData = br.ReadInt16();
		if (numMountainServerData >= 0)
		{
			this.professionals = new int[numMountainServerData];
			for (int i = 0; i < numMountainServerData; i++)
				this.professionals[i] = br.ReadInt32();
		}
		else
			this.professionals = null;
	}
}
}
