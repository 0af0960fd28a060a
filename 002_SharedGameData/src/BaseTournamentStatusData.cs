/*
 * Stores a tournament's status record (ids, winner, creator, state, mode, timestamps and a nested
 * game status object) and moves it to and from a PlayerIO DatabaseObject. Saving writes each field
 * and the nested object, then calls the subclass's Save hook; loading reads each key only if
 * present and then calls Load.
 */
using System;
using System.Linq;
using UnityEngine;
using PlayerIOClient;

namespace SharedGameData
{
    [Serializable]
    public abstract class BaseTournamentStatusData : BaseData
    {
        #region Data Members
        /// <summary>
        /// It has no initializer, so it starts at the enum value 0 until loaded or set.
        /// </summary>
        public TournamentState tournamentState;
        /// <summary>
        /// Starts null, unlike the string fields below that start empty.
        /// </summary>
        public string gameId;
        public string tournamentId = "";
        public string winnerId = "";
        public string winnerName = "";
        public string creatorId = "";
        /// <summary>
        /// The time defaults are the first of the current month ten years back, in local time
        /// rather than UTC, so an unset time lies well in the past.
        /// </summary>
        public DateTime creationTime = new DateTime(System.DateTime.Now.Year - 10, System.DateTime.Now.Month, 1);
        public DateTime completionTime = new DateTime(System.DateTime.Now.Year - 10, System.DateTime.Now.Month, 1);
        public int gameMode = 0;
        public DateTime lastUpdateTime = new DateTime(System.DateTime.Now.Year - 10, System.DateTime.Now.Month, 1);
        public GameStatusData gameStatusData = new GameStatusData();

        #endregion


        protected BaseTournamentStatusData() {}


        #region Serialization and Deserialization
        public override void SaveToDatabaseObject(DatabaseObject dbObj)
        {
            dbObj.Set("tournamentId", tournamentId);
            dbObj.Set("winnerId", winnerId);
            dbObj.Set("winnerName", winnerName);
            dbObj.Set("tournamentState", (int)tournamentState);
            dbObj.Set("creatorId", creatorId);
            dbObj.Set("creationTime", creationTime);
            dbObj.Set("completionTime", completionTime);
            dbObj.Set("gameMode", gameMode);
            dbObj.Set("lastUpdateTime", lastUpdateTime);
            dbObj.Set("gameId", gameId);

            DatabaseObject gameDisplayDataDbO = new DatabaseObject();
            gameStatusData.SaveToDatabaseObject(gameDisplayDataDbO);
            // The nested status object is stored under "gameDisplayData" rather than the field's
            // name, and the loader reads the same key.
            dbObj.Set("gameDisplayData", gameDisplayDataDbO);
            Save(dbObj);
        }

        /// <summary>
        /// Loads the data from DatabaseObject - contains the saved data for a game
        /// </summary>
        /// <param name="dbObj">Db object.</param>
        public override void LoadFromDatabaseObject(DatabaseObject dbObj)
        {
            // Each key is optional; a missing one keeps the field's current value, so a default
            // from the field initializers survives.
            if (dbObj.Contains("tournamentId"))
                tournamentId = dbObj.GetString("tournamentId");
            if (dbObj.Contains("winnerId"))
                winnerId = dbObj.GetString("winnerId");
            if (dbObj.Contains("winnerName"))
                winnerName = dbObj.GetString("winnerName");
            if (dbObj.Contains("creatorId"))
                creatorId = dbObj.GetString("creatorId");
            if (dbObj.Contains("creationTime"))
                creationTime = dbObj.GetDateTime("creationTime");
            if (dbObj.Contains("completionTime"))
                completionTime = dbObj.GetDateTime("completionTime");
            if (dbObj.Contains("gameMode"))
                gameMode = dbObj.GetInt("gameMode");
            if (dbObj.Contains("lastUpdateTime"))
                lastUpdateTime = dbObj.GetDateTime("lastUpdateTime");
            if (dbObj.Contains("tournamentState"))
                tournamentState = (TournamentState)dbObj.GetInt("tournamentState");
            if (dbObj.Contains("gameId"))
                gameId = dbObj.GetString("gameId");

            // The nested object loads into the existing gameStatusData instance rather than a new
            // one.
            if (dbObj.Contains("gameDisplayData"))
            {
                DatabaseObject gameDisplayDataDbO = dbObj.GetObject("gameDisplayData");
                gameStatusData.LoadFromDatabaseObject(gameDisplayDataDbO);
            }
            Load(dbObj);
        }
        #endregion
    }
}
