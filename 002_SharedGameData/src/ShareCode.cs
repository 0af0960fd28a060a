/*
 * Links a share code to a player id and a timestamp, with the code itself as the key. Load
 * overwrites only the fields whose keys are present.
 */
using System;
using PlayerIOClient;

namespace SharedGameData
{
    public class ShareCode : BaseData
    {
        /// <summary>
        /// Defaults to the first of the current UTC month one year back, the same default
        /// CompetitorBestTime uses for its date.
        /// </summary>
        public DateTime timestamp = new DateTime(DateTime.UtcNow.Year - 1, DateTime.UtcNow.Month, 1);
        public string shareCode = "";
        public string playerId = "";   

        // unique key
        public string Key { get { return GetKey(shareCode); } }
        public static string GetKey(string shareCode) { return shareCode; }

        public override void Load(DatabaseObject dbObj)
        {
            if (dbObj.Contains("timestamp")) timestamp = dbObj.GetDateTime("timestamp");
            if (dbObj.Contains("shareCode")) shareCode = dbObj.GetString("shareCode");
            if (dbObj.Contains("playerId")) playerId = dbObj.GetString("playerId");
        }

        public override void Save(DatabaseObject dbObj)
        {
            dbObj.Set("timestamp", timestamp);
            dbObj.Set("shareCode", shareCode);
            dbObj.Set("playerId", playerId);
        }
    }
}
