/*
 * Adds a board slot to the base player record. The database Save and Load here handle only
 * boardSlot, because the base class writes id, name and state before calling them. The byte
 * methods run the base fields first and then append the slot.
 */
using System;
using System.IO;
using PlayerIOClient;

namespace SharedGameData
{
	[Serializable]
	public class PlayerData : BasePlayerData
	{
        public BoardSlot boardSlot = BoardSlot.Blank;

		public override void Save(DatabaseObject dbObj)
		{
            dbObj.Set("boardSlot", (int)boardSlot);
		}

		public override void Load(DatabaseObject dbObj)
		{
            if (dbObj.Contains("boardSlot")) boardSlot = (BoardSlot)dbObj.GetInt("boardSlot");
		}

		protected override void WriteToBytes (BinaryWriter bw)
		{
            base.WriteToBytes(bw);
            bw.Write((int)boardSlot);
		}

		protected override void ReadFromBytes (BinaryReader br)
		{
            base.ReadFromBytes(br);
            boardSlot = (BoardSlot)br.ReadInt32();
		}

		public override string ToString()
		{
            return name + " (id: " + id + ", name: " + name + ", state: " + playerState + ", slot: " + boardSlot + ")";
        }
	}
}
