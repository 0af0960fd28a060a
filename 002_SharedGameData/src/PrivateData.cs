/*
 * Holds a player's username and password under a key equal to the player id, and maps the three
 * fields to same-named database keys.
 */
using System;
using PlayerIOClient;

namespace SharedGameData
{
    public class PrivateData : BaseData
    {
        public string playerId = "";
        public string username = "";
        public string password = "";

        // unique key
        public string Key { get { return GetKey(playerId); } }
        public static string GetKey(string playerId) { return playerId; }

        /// <summary>
        /// Only keys present in the record overwrite fields, so missing ones keep their
        /// empty-string defaults.
        /// </summary>
        public override void Load(DatabaseObject dbObj)
        {
            if (dbObj.Contains("playerId")) playerId = dbObj.GetString("playerId");
            if (dbObj.Contains("username")) username = dbObj.GetString("username");
            if (dbObj.Contains("password")) password = dbObj.GetString("password");
        }

        public override void Save(DatabaseObject dbObj)
        {
            dbObj.Set("playerId", playerId);
            dbObj.Set("username", username);
            dbObj.Set("password", password);
        }
    }
}
