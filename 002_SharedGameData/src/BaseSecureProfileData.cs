/*
 * Keeps a player's profile record: admin flags, achievement and challenge progress keyed by id
 * string, XP with its derived level, game and tournament tallies, join date and daily-reward
 * tracking. XP maps to levels on a square-root curve, so each level needs more XP than the one
 * before. SaveToDatabaseObject writes every field, with progress as nested objects, and then calls
 * the subclass's Save hook. LoadFromDatabaseObject reads each key only when present, so a record
 * missing a key leaves that field at its current value, and then calls Load.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using PlayerIOClient;

namespace SharedGameData
{
    [Serializable]
    public abstract class BaseSecureProfileData : BaseData
    {
        #region Data Members
        public DatabaseObject dbObj = null;
        public bool isFullAdmin = false;
        public bool isModAdmin = false;
        public bool isSchedulerAdmin = false;
        public bool isRewardsAdmin = false;

        public Dictionary<string, int> achievementProgress = new Dictionary<string, int>();

        public Dictionary<string, int> challengeProgress = new Dictionary<string, int>();

        public int xp = 0;
        /// <summary>
        /// Computed from xp on every read and never stored; for example, xp 250 gives level 2.
        /// </summary>
        public int level { get { return ConvertXPToLevel(xp); } }
        /// <summary>
        /// Divides total xp by the xp at which the next level starts, not by the span of the
        /// current level. At xp 250 (level 2) that is 250 / 400 = 0.625, and at xp 100, just
        /// reaching level 2, it is 100 / 400 = 0.25. For xp of 0 or more the divisor is at least
        /// 100.
        /// </summary>
        public float xpPercent { get { return xp / (float)ConvertLevelToXP(level + 1); } }

        public int gamesWon = 0;
        public int gamesLost = 0;
        public int gamesForfeited = 0;
        public int gamesBestWinStreak = 0;

        public int tournamentsWon = 0;
        public int tournamentsLost = 0;
        public int tournamentsBestWinStreak = 0;

        public DateTime dateJoined = DateTime.UtcNow;

        /// <summary>
        /// Defaults to the first of the current month one year back in UTC, so a new profile's
        /// timestamp lies well in the past; day 1 keeps the date valid for every month.
        /// </summary>
        public DateTime dailyRewardsTimestamp = new DateTime(System.DateTime.UtcNow.Year - 1, System.DateTime.UtcNow.Month, 1);
        public int dailyRewardsConsecutiveDays = 0;
        #endregion

        /// <summary>
        /// The integer overload looks up its decimal string, so id 7 reads key "7".
        /// </summary>
        public int GetAchievementProgress(int achievementId) { return GetAchievementProgress(achievementId.ToString()); }
        public int GetAchievementProgress(string achievementId)
        {
            // An id with no entry counts as 0 progress.
            if (achievementProgress.ContainsKey(achievementId))
                return achievementProgress[achievementId];
            else
                return 0;
        }

        public int GetChallengeProgress(int challengeId) { return GetChallengeProgress(challengeId.ToString()); }
        public int GetChallengeProgress(string challengeId)
        {
            if (challengeProgress.ContainsKey(challengeId))
                return challengeProgress[challengeId];
            else
                return 0;
        }

        public static int ConvertXPToLevel(int xpValue)
        {
            // level = floor(0.1 * sqrt(xp)) + 1, so xp 0 to 99 is level 1, 100 to 399 is level 2,
            // and 400 gives level 3.
            return (int)(Math.Floor(.1f * Math.Sqrt(xpValue))) + 1;
        }
        public static int ConvertLevelToXP(int level)
        {
            // Inverse of ConvertXPToLevel, giving the smallest xp for a level: level 1 needs 0,
            // level 2 needs (1 / 0.1)^2 = 100, and level 3 needs 400.
            float f = (level - 1) / .1f;
            return (int)Math.Floor(f * f);
        }

        protected BaseSecureProfileData() { }

        #region Serialization and Deserialization
        /// <summary>
        /// Save this instance using PlayerIO's DatabaseObject as the data format of the saved file.
        /// </summary>
        public override void SaveToDatabaseObject(DatabaseObject dbObj)
        {
            dbObj.Set("isFullAdmin", isFullAdmin);
            dbObj.Set("isModAdmin", isModAdmin);
            dbObj.Set("isSchedulerAdmin", isSchedulerAdmin);
            dbObj.Set("isRewardsAdmin", isRewardsAdmin);
            dbObj.Set("xp", xp);
            dbObj.Set("gamesWon", gamesWon);
            dbObj.Set("gamesLost", gamesLost);
            dbObj.Set("gamesForfeited", gamesForfeited);
            dbObj.Set("gamesBestWinStreak", gamesBestWinStreak);
            dbObj.Set("tournamentsWon", tournamentsWon);
            dbObj.Set("tournamentsLost", tournamentsLost);
            dbObj.Set("tournamentsBestWinStreak", tournamentsBestWinStreak);
            dbObj.Set("dateJoined", dateJoined);
            dbObj.Set("dailyRewardsTimestamp", dailyRewardsTimestamp);
            dbObj.Set("dailyRewardsConsecutiveDays", dailyRewardsConsecutiveDays);
            // Progress goes into a nested object with one integer property per id, and zero values
            // are written too.
            DatabaseObject achievementsDbObj = new DatabaseObject();
            foreach (KeyValuePair<string, int> pair in achievementProgress)
                achievementsDbObj.Set(pair.Key, pair.Value);
            dbObj.Set("achievements", achievementsDbObj);
            DatabaseObject challengesDbObj = new DatabaseObject();
            foreach (KeyValuePair<string, int> pair in challengeProgress)
                challengesDbObj.Set(pair.Key, pair.Value);
            dbObj.Set("challenges", challengesDbObj);
            // The subclass hook runs after all base keys are set, in the same object.
            Save(dbObj);
        }

        /// <summary>
        /// Loads the data from DatabaseObject - contains the saved data for a game
        /// </summary>
        /// <param name="dbObj">Db object.</param>
        public override void LoadFromDatabaseObject(DatabaseObject dbObj)
        {
            // Every key below is optional; a missing one keeps whatever value the field already
            // holds.
            if (dbObj.Contains("isFullAdmin"))
                isFullAdmin = dbObj.GetBool("isFullAdmin");
            if (dbObj.Contains("isModAdmin"))
                isModAdmin = dbObj.GetBool("isModAdmin");
            if (dbObj.Contains("isSchedulerAdmin"))
                isSchedulerAdmin = dbObj.GetBool("isSchedulerAdmin");
            if (dbObj.Contains("isRewardsAdmin"))
                isRewardsAdmin = dbObj.GetBool("isRewardsAdmin");

            if (dbObj.Contains("achievements"))
            {
                DatabaseObject achievementsDbObj = dbObj.GetObject("achievements");
                // Cleared only when the key exists, so a record with no achievements entry keeps
                // the entries already in memory.
                achievementProgress.Clear();
                // Each property name of the nested object is an id, and its integer value is the
                // progress.
                foreach (String achievementId in achievementsDbObj.Properties)
                    achievementProgress[achievementId] = achievementsDbObj.GetInt(achievementId);
            }
            if (dbObj.Contains("challenges"))
            {
                DatabaseObject challengesDbObj = dbObj.GetObject("challenges");
                challengeProgress.Clear();
                foreach (String challengeId in challengesDbObj.Properties)
                    challengeProgress[challengeId] = challengesDbObj.GetInt(challengeId);
            }

            if (dbObj.Contains("xp"))
                xp = dbObj.GetInt("xp");
            if (dbObj.Contains("gamesWon"))
                gamesWon = dbObj.GetInt("gamesWon");
            if (dbObj.Contains("gamesLost"))
                gamesLost = dbObj.GetInt("gamesLost");
            if (dbObj.Contains("gamesForfeited"))
                gamesForfeited = dbObj.GetInt("gamesForfeited");
            if (dbObj.Contains("gamesBestWinStreak"))
                gamesBestWinStreak = dbObj.GetInt("gamesBestWinStreak");
            if (dbObj.Contains("tournamentsWon"))
                tournamentsWon = dbObj.GetInt("tournamentsWon");
            if (dbObj.Contains("tournamentsLost"))
                tournamentsLost = dbObj.GetInt("tournamentsLost");
            if (dbObj.Contains("tournamentsBestWinStreak"))
                tournamentsBestWinStreak = dbObj.GetInt("tournamentsBestWinStreak");
            if (dbObj.Contains("dateJoined"))
                dateJoined = dbObj.GetDateTime("dateJoined");
            if (dbObj.Contains("dailyRewardsTimestamp"))
                dailyRewardsTimestamp = dbObj.GetDateTime("dailyRewardsTimestamp");
            if (dbObj.Contains("dailyRewardsConsecutiveDays"))
                dailyRewardsConsecutiveDays = dbObj.GetInt("dailyRewardsConsecutiveDays");

            // The subclass hook runs after all base fields are loaded.
            Load(dbObj);
        }
        #endregion
    }
}
