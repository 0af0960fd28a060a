/*
 * Stores a recorded replay as raw bytes, together with the player, date and race time it belongs
 * to. The key depends only on the player id, so each player id gives one key whatever the date.
 */
using System;
using PlayerIOClient;

namespace SharedGameData
{
    public class ReplayStorage : BaseData
    {
        public string playerId = "";
        public string facebookId = "";
        public DateTime date;
        public TimeSpan raceTime;
        public byte[] replay;

        public string Key { get { return GetKey(playerId); } }
        public static string GetKey(string playerId)
        {
            string key = playerId ?? "";
            // Ids longer than 48 characters are cut to their first 48, and a null id becomes an
            // empty key.
            if (key.Length > 48) key = key.Substring(0, 48);
            return key;
        }

        public sealed override void Load(DatabaseObject dbObj)
        {
            if (dbObj.Contains("playerId")) playerId = dbObj.GetString("playerId");
            if (dbObj.Contains("facebookId")) facebookId = dbObj.GetString("facebookId");
            if (dbObj.Contains("date")) date = dbObj.GetDateTime("date");
            if (dbObj.Contains("raceTime")) raceTime = TimeSpan.FromTicks(dbObj.GetLong("raceTime"));
            // replay stays null when the record has no replay key.
            if (dbObj.Contains("replay")) replay = dbObj.GetBytes("replay");
        }

        public sealed override void Save(DatabaseObject dbObj)
        {
            dbObj.Set("playerId", playerId);
            dbObj.Set("facebookId", facebookId);
            dbObj.Set("date", date);
            dbObj.Set("raceTime", raceTime.Ticks);
            dbObj.Set("replay", replay);
        }
    }
}
