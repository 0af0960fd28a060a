/*
 * Adds a turn flag and a start time to game status records. Generate fills them from the player
 * and game, then lets the subclass build its display fields. The overridden database conversions
 * handle these two keys before delegating to the subclass's Load and Save.
 */
using UnityEngine;
using System;
using PlayerIOClient;

namespace SharedGameData
{
	[Serializable]
	public abstract class BaseGameStatusData : BaseData
	{
		public bool isMyTurn = false;
		public DateTime startTime = DateTime.UtcNow;
		protected BaseGameStatusData(){}
		
		protected abstract void GenerateGameDisplayData(BaseTournamentData tournamentData, GameData gameData, PlayerData playerData);
		
		public void Generate(BaseTournamentData tournamentData, GameData gameData, PlayerData playerData){	// '====> FIELDUPDATE 
			isMyTurn = playerData.IsMyTurn();
			startTime = gameData.creationTime;
			
			// The subclass hook runs after the shared fields are set.
			GenerateGameDisplayData(tournamentData,gameData,playerData);
		}

		public override void LoadFromDatabaseObject(DatabaseObject dbObj){
			
			isMyTurn =			dbObj.GetBool("isMyTurn");
			startTime =			dbObj.GetDateTime("startTime");
			
			Load(dbObj);
		}
		public override void SaveToDatabaseObject(DatabaseObject dbObj){
			
			dbObj.Set("isMyTurn",			isMyTurn);
			dbObj.Set("startTime",			startTime);
			
			Save(dbObj);
		}
	}
}
