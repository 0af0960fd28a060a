/*
 * Stores a player's bracket for one date: the ids of the competitors placed with them, whether the
 * bracket has been processed and played, and the resulting rankings, race time, rewards and rating
 * change. Load and Save map each field to a same-named database key, and Load overwrites only the
 * fields whose keys are present. Key uses the same date-plus-id format as CompetitorBestTime, so
 * one player and date give the same key in both.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;

namespace SharedGameData
{
    public class CompetitorBracketStorage : BaseData
    {
        /// <summary>
        /// Has no initializer, so a new instance holds a null playerId; GetKey turns that into an
        /// empty id part.
        /// </summary>
        public string playerId;
        public string facebookId = "";
        public DateTime date;
        public double eloSort;
        public List<string> competitors = new List<string>();
        public bool processed = false;
        public bool played = false;
        /// <summary>
        /// Both rankings stay -1 until assigned, and a stored record without these keys also keeps
        /// -1.
        /// </summary>
        public int bracketRanking = -1;
        public int overallRanking = -1;
        public TimeSpan raceTime = TimeSpan.Zero;
        public int rewardedCash = 0;
        public int rewardedDiamonds = 0;
        public double eloChange = 0;

        // unique key
        public string Key { get { return GetKey(playerId, date); } }
        public static string GetKey(string playerId, DateTime date) { return CompetitorBestTime.GetKey(playerId, date); }

        public sealed override void Load(DatabaseObject dbObj)
        {
            if (dbObj.Contains("playerId")) playerId = dbObj.GetString("playerId");
            if (dbObj.Contains("facebookId")) facebookId = dbObj.GetString("facebookId");
            if (dbObj.Contains("date")) date = dbObj.GetDateTime("date");
            if (dbObj.Contains("eloSort")) eloSort = dbObj.GetDouble("eloSort");
            if (dbObj.Contains("competitors"))
            {
                DatabaseArray array = dbObj.GetArray("competitors");
                // Clearing first keeps the loaded ids from being appended to competitors already
                // held; array indexes that are not present are skipped.
                competitors.Clear();
                for (int i = 0; i < array.Count; ++i)
                {
                    if (array.Contains(i))
                    {
                        competitors.Add(array.GetString(i));
                    }
                }
            }

            if (dbObj.Contains("processed")) processed = dbObj.GetBool("processed");
            if (dbObj.Contains("played")) played = dbObj.GetBool("played");
            if (dbObj.Contains("bracketRanking")) bracketRanking = dbObj.GetInt("bracketRanking");
            if (dbObj.Contains("overallRanking")) overallRanking = dbObj.GetInt("overallRanking");
            if (dbObj.Contains("raceTime")) raceTime = TimeSpan.FromTicks(dbObj.GetLong("raceTime"));
            if (dbObj.Contains("rewardedCash")) rewardedCash = dbObj.GetInt("rewardedCash");
            if (dbObj.Contains("rewardedDiamonds")) rewardedDiamonds = dbObj.GetInt("rewardedDiamonds");
            if (dbObj.Contains("eloChange")) eloChange = dbObj.GetDouble("eloChange");
        }

        public sealed override void Save(DatabaseObject dbObj)
        {
            dbObj.Set("playerId", playerId);
            dbObj.Set("facebookId", facebookId);
            dbObj.Set("date", date);
            dbObj.Set("eloSort", eloSort);
            DatabaseArray array = new DatabaseArray();
            for (int i = 0; i < competitors.Count; ++i)
            {
                array.Add(competitors[i]);
            }
            dbObj.Set("competitors", array);
            dbObj.Set("processed", processed);
            dbObj.Set("played", played);
            dbObj.Set("bracketRanking", bracketRanking);
            dbObj.Set("overallRanking", overallRanking);
            // The race time is stored as its tick count (100-nanosecond units) and rebuilt with
            // TimeSpan.FromTicks in Load.
            dbObj.Set("raceTime", raceTime.Ticks);
            dbObj.Set("rewardedCash", rewardedCash);
            dbObj.Set("rewardedDiamonds", rewardedDiamonds);
            dbObj.Set("eloChange", eloChange);
        }
    }
}
