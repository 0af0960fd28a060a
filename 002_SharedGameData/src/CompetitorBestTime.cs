/*
 * Records one player's best race time for a date, together with the profile details shown beside
 * it, and converts it to and from a database object and a binary stream. Key combines the date and
 * the player id, and CompetitorBracketStorage reuses the same key format. Database loading
 * overwrites only the fields that are present, so absent keys keep the defaults set below. The
 * byte form carries every field in a fixed order that WriteToBytes and ReadFromBytes must share.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using PlayerIOClient;

namespace SharedGameData
{
    public class CompetitorBestTime : BaseData
    {
        public string playerId = "";   
        /// <summary>
        /// Defaults to the first day of the current UTC month, one year earlier; day 1 exists in
        /// every month, so this constructor always gets a valid date.
        /// </summary>
        public DateTime date = new DateTime(DateTime.UtcNow.Year - 1, DateTime.UtcNow.Month, 1);   
        public TimeSpan raceTime = TimeSpan.Zero;
        public double elo = 0;
        public string displayName = "";
        public string facebookId = "";
        public Country countryId = Country.UnitedStates;
        public int level = 0;
        public int board = 0;
        public int faceItem = 0;
        public List<int> activeBuffs = new List<int>();

        public int GetLeague(float[] leagueBoundaries) { return BaseCalculator.GetLeague(elo, leagueBoundaries); }
        public int GetLeague(GameSettingsServerData gameSettings) { return BaseCalculator.GetLeague(elo, gameSettings); }

        // unique key
        public string Key { get { return GetKey(playerId, date); } }
        public static string GetKey(string playerId, DateTime date)
        {
            // Invariant culture keeps the ten-character date prefix in the same form whatever the
            // current culture is.
            string key = date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); // 10 chars, date (yyyy-mm-dd)
            string plid = playerId ?? "";
            // Ids are cut to 38 characters so the key stays at most 49 long: ten date characters,
            // one hyphen and 38 id characters. A null id gives the date followed by a trailing
            // hyphen.
            if (plid.Length > 38) plid = plid.Substring(0, 38);
            key += "-" + plid; // 38 chars max, 49 total
            return key;
        }

        public sealed override void Load(DatabaseObject dbObj)
        {
            if (dbObj.Contains("playerId")) playerId = dbObj.GetString("playerId");
            if (dbObj.Contains("date")) date = dbObj.GetDateTime("date");
            if (dbObj.Contains("raceTime")) raceTime = TimeSpan.FromTicks(dbObj.GetLong("raceTime"));
            if (dbObj.Contains("elo")) elo = dbObj.GetDouble("elo");
            if (dbObj.Contains("displayName")) displayName = dbObj.GetString("displayName");
            if (dbObj.Contains("facebookId")) facebookId = dbObj.GetString("facebookId");
            if (dbObj.Contains("countryId")) countryId = (Country)dbObj.GetInt("countryId");

            if (dbObj.Contains("level")) level = dbObj.GetInt("level");
            if (dbObj.Contains("board")) board = dbObj.GetInt("board");
            if (dbObj.Contains("faceItem")) faceItem = dbObj.GetInt("faceItem");
            if (dbObj.Contains("activeBuffs"))
            {
                // A fresh list replaces the old one so loaded buffs are not appended to earlier
                // ones; indexes the array does not contain are skipped.
                activeBuffs = new List<int>();
                DatabaseArray array = dbObj.GetArray("activeBuffs");
                for (int i = 0; i < array.Count; ++i)
                {
                    if (array.Contains(i))
                    {
                        activeBuffs.Add(array.GetInt(i));
                    }
                }
            }
        }

        public sealed override void Save(DatabaseObject dbObj)
        {
            dbObj.Set("playerId", playerId);
            dbObj.Set("date", date);
            dbObj.Set("raceTime", raceTime.Ticks);
            dbObj.Set("elo", elo);
            dbObj.Set("displayName", displayName);
            dbObj.Set("facebookId", facebookId);
            dbObj.Set("countryId", (int)countryId);

            dbObj.Set("level", level);
            dbObj.Set("board", board);
            dbObj.Set("faceItem", faceItem);
            // A null buff list is saved as an empty array, so a later Load yields an empty list
            // rather than null.
            DatabaseArray array = new DatabaseArray();
            if (activeBuffs != null)
            {
                for (int i = 0; i < activeBuffs.Count; ++i)
                {
                    array.Add(activeBuffs[i]);
                }
            }
            dbObj.Set("activeBuffs", array);
        }

        protected override void ReadFromBytes(BinaryReader br)
        {
            playerId = br.ReadString();
            // ToBinary and FromBinary keep the DateTime Kind along with its ticks.
            date = DateTime.FromBinary(br.ReadInt64());
            raceTime = TimeSpan.FromTicks(br.ReadInt64());
            elo = br.ReadDouble();
            displayName = br.ReadString();
            facebookId = br.ReadString();
            countryId = (Country)br.ReadInt32();

            level = br.ReadInt32();
            board = br.ReadInt32();
            faceItem = br.ReadInt32();
            activeBuffs = new List<int>();
            // The count is a 16-bit value; the writer's -1 for a null or oversized list makes this
            // loop run zero times, which leaves an empty list.
            short buffsCount = br.ReadInt16();
            for (int i = 0; i < buffsCount; ++i)
            {
                activeBuffs.Add(br.ReadInt32());
            }
        }

        protected override void WriteToBytes(BinaryWriter bw)
        {
            bw.Write(playerId);
            bw.Write(date.ToBinary());
            bw.Write(raceTime.Ticks);
            bw.Write(elo);
            bw.Write(displayName);
            bw.Write(facebookId);
            bw.Write((int)countryId);
            bw.Write(level);
            bw.Write(board);
            bw.Write(faceItem);
            // A list longer than short.MaxValue (32767) cannot fit in the 16-bit count, so it is
            // written as -1 with no entries, the same as a null list.
            if (activeBuffs != null && activeBuffs.Count <= short.MaxValue)
            {
                bw.Write((short)activeBuffs.Count);
                for (int i = 0; i < activeBuffs.Count; ++i)
                {
                    bw.Write(activeBuffs[i]);
                }
            }
            else
            {
                bw.Write((short)-1);
            }
        }
    }
}
