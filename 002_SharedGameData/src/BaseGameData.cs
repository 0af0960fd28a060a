/*
 * Holds the state shared by every game (replays, players, game state, creation time and chat) and
 * converts it to and from PlayerIO DatabaseObjects and a length-prefixed binary stream. On both
 * save paths the base fields go first and the subclass's data follows, through the Save/Load hooks
 * or through overrides that call the base WriteToBytes/ReadFromBytes first. Restart puts every
 * player into spectating and then calls the subclass's Reset. The constructor runs the subclass's
 * Initialize before any subclass constructor body.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using PlayerIOClient;

namespace SharedGameData
{
    [Serializable]
    public abstract class BaseGameData : BaseData
    {
        #region Data Members
        public List<ReplayData> replayData = new List<ReplayData>();

        public List<PlayerData> playerData = new List<PlayerData>();

        public GameState gameState = GameState.WaitingForPlayers;

        public DateTime creationTime = DateTime.UtcNow;

        public ChatData chatData = new ChatData();

        /// <summary>
        /// Seeded from the millisecond part of the local clock, so the seed is one of 0 to 999.
        /// </summary>
        System.Random random = new System.Random(System.DateTime.Now.Millisecond);
        #endregion


        /// <summary>
        /// C# runs subclass field initializers before this constructor, so Initialize can already
        /// use them (GameData's board is allocated by then), but a subclass constructor body has
        /// not run yet.
        /// </summary>
        public BaseGameData() { Initialize(); }

        protected abstract void Initialize();
        protected abstract void Reset();
        public abstract override string ToString();

        /// <summary>
        /// Restarts the game.
        /// </summary>
        public void Restart()
        {
            // Players stay in the list and only their state changes; the subclass then clears its
            // own game data.
            for (int i = 0; i < playerData.Count; i++)
                playerData[i].playerState = PlayerState.Spectating;
            Reset();
        }

        public PlayerData GetPlayerDataFromIndex(int index)
        {
            // Out-of-range indexes, including -1 from GetPlayerIndex for an unknown player, return
            // null rather than throwing.
            if (index < 0 || index >= playerData.Count)
                return null;
            return playerData[index];
        }

        public int GetPlayerIndex(PlayerData pd)
        { 
            // Returns -1 when the player is not in the list.
            return playerData.IndexOf(pd);
        }

        #region Serialization and Deserialization
        /// <summary>
        /// Save this instance using PlayerIO's DatabaseObject as the data format of the saved file.
        /// </summary>
        public override void SaveToDatabaseObject(DatabaseObject dbObj)
        {
            dbObj.Set("creationTime", creationTime);
            dbObj.Set("gameState", (int)gameState);
            // The counts tell LoadFromDatabaseObject how many numbered entries to read back.
            dbObj.Set("numberOfPlayers", playerData.Count);
            dbObj.Set("numberOfReplays", replayData.Count);
            for (int i = 0; i < replayData.Count; i++)
            {
                DatabaseObject rd = new DatabaseObject();
                replayData[i].SaveToDatabaseObject(rd);
                // Each entry goes under an indexed key, so three replays become "replayData.0" to
                // "replayData.2".
                dbObj.Set("replayData." + i, rd);
            }
            for (int i = 0; i < playerData.Count; i++)
            {
                DatabaseObject pd = new DatabaseObject();
                playerData[i].SaveToDatabaseObject(pd);
                dbObj.Set("playerData." + i, pd);
            }
            DatabaseObject chatDataDbO = new DatabaseObject();
            chatData.SaveToDatabaseObject(chatDataDbO);
            dbObj.Set("chatData", chatDataDbO);
            // The subclass hook runs last and writes into the same object, so its keys must not
            // clash with the ones above.
            Save(dbObj);
        }

        /// <summary>
        /// Loads the data from DatabaseObject - contains the saved data for a game
        /// </summary>
        /// <param name="dbObj">Db object.</param>
        public override void LoadFromDatabaseObject(DatabaseObject dbObj)
        {
            // Unlike the optional chat entry, these keys and the counts are read without a
            // Contains check.
            creationTime = dbObj.GetDateTime("creationTime");
            gameState = (GameState)dbObj.GetInt("gameState");
            int numberOfReplays = dbObj.GetInt("numberOfReplays");
            // Clearing first makes a reload replace the lists instead of appending to them.
            replayData.Clear();
            for (int i = 0; i < numberOfReplays; i++)
            {
                DatabaseObject rd = dbObj.GetObject("replayData." + i);
                ReplayData rData = new ReplayData();
                rData.LoadFromDatabaseObject(rd);
                replayData.Add(rData);
            }
            int numberOfPlayers = dbObj.GetInt("numberOfPlayers");
            playerData.Clear();
            for (int i = 0; i < numberOfPlayers; i++)
            {
                DatabaseObject pd = dbObj.GetObject("playerData." + i);
                PlayerData pData = new PlayerData();
                pData.LoadFromDatabaseObject(pd);
                playerData.Add(pData);
            }
            // When no chat entry exists, the current chat data is kept unchanged.
            if (dbObj.Contains("chatData"))
                chatData.LoadFromDatabaseObject(dbObj.GetObject("chatData"));
            Load(dbObj);
        }

        protected override void WriteToBytes(BinaryWriter bw)
        {
            // ToBinary packs the DateTime kind together with the ticks into one long, so
            // FromBinary restores a UTC time as UTC.
            bw.Write(creationTime.ToBinary());
            // Layout: creation time, state, replay count with each replay as a length-prefixed
            // block, players the same way, then chat as one length-prefixed block; ReadFromBytes
            // must read in exactly this order.
            bw.Write((int)gameState);
            bw.Write(replayData.Count);
            for (int i = 0; i < replayData.Count; i++)
            {
                byte[] replayDataArray = replayData[i].WriteToBytes();
                // The length prefix lets the reader take each replay's bytes as a single slice
                // with ReadBytes.
                bw.Write(replayDataArray.Length);
                bw.Write(replayDataArray);
            }
            bw.Write(playerData.Count);
            for (int i = 0; i < playerData.Count; i++)
            {
                byte[] playerDataArray = playerData[i].WriteToBytes();
                bw.Write(playerDataArray.Length);
                bw.Write(playerDataArray);
            }
            byte[] chatDataArray = chatData.WriteToBytes();
            bw.Write(chatDataArray.Length);
            bw.Write(chatDataArray);
        }

        protected override void ReadFromBytes(BinaryReader br)
        {
            // Mirrors WriteToBytes field for field; changing either side alone misaligns every
            // later read, including the subclass data that follows.
            creationTime = DateTime.FromBinary(br.ReadInt64());
            gameState = (GameState)br.ReadInt32();
            int numberOfReplays = br.ReadInt32();
            replayData.Clear();
            for (int i = 0; i < numberOfReplays; i++)
            {
                int replayDataLength = br.ReadInt32();
                ReplayData rData = new ReplayData();
                rData.ReadFromBytes(br.ReadBytes(replayDataLength));
                replayData.Add(rData);
            }
            int numberOfPlayers = br.ReadInt32();
            playerData.Clear();
            for (int i = 0; i < numberOfPlayers; i++)
            {
                int playerDataLength = br.ReadInt32();
                PlayerData pData = new PlayerData();
                pData.ReadFromBytes(br.ReadBytes(playerDataLength));
                playerData.Add(pData);
            }
            int chatDataLength = br.ReadInt32();
            chatData.ReadFromBytes(br.ReadBytes(chatDataLength));
        }
        #endregion
    }
}
