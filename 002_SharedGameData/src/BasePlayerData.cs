/*
 * Holds the identity and turn state shared by player records, and maps it to a database object and
 * to a binary stream. The database methods store id, name and state, then call the subclass hook
 * Load or Save for any extra fields. isLive travels only in the byte form and is never written to
 * the database.
 */
using System;
using System.IO;
using PlayerIOClient;

namespace SharedGameData
{
	[Serializable]
	public abstract class BasePlayerData : BaseData
	{
        public string id = string.Empty;
        public string name = "";
        public bool isLive = false;
        public PlayerState playerState = PlayerState.Spectating;

        public virtual bool IsMyTurn()
        {
            return playerState == PlayerState.Thinking;
        }

		public override void LoadFromDatabaseObject(DatabaseObject dbObj)
		{
			id = dbObj.GetString("id");
			name = dbObj.GetString("name");
			playerState = (PlayerState)dbObj.GetInt("playerState");

            Load(dbObj);
		}

		public override void SaveToDatabaseObject(DatabaseObject dbObj)
		{
			dbObj.Set("id", id);
			dbObj.Set("name", name);
			dbObj.Set("playerState", (int)playerState);

            Save(dbObj);
		}

		/// <summary>
		/// The write order here must match the read order in ReadFromBytes field for field.
		/// </summary>
		protected override void WriteToBytes (BinaryWriter bw)
		{
			bw.Write(id);
			bw.Write(name);
			bw.Write((int)playerState);
            bw.Write(isLive);
		}

		protected override void ReadFromBytes (BinaryReader br)
		{
			id = br.ReadString();
			name = br.ReadString();
			playerState = (PlayerState) br.ReadInt32();
            isLive = br.ReadBoolean();
		}
	}
}
