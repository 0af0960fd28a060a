/*
 * Stores the opponent's name for a game status entry and saves and loads it under the key
 * "opponentName".
 */
using UnityEngine;
using System;
using PlayerIOClient;

namespace SharedGameData
{
	[Serializable]
	public class GameStatusData : BaseGameStatusData
	{
		public string opponentName = "";	// your opponent
		
		protected override void GenerateGameDisplayData(BaseTournamentData tournamentData, GameData gameData, PlayerData playerData){	// '====> FIELDUPDATE 
			// Takes the first player entry that is not equal to playerData. If every entry equals
			// it, opponentName keeps its previous value.
			for ( int i = 0; i < gameData.playerData.Count; i++ ){
				if( gameData.playerData[i]!=playerData ){
					opponentName = gameData.playerData[i].name;
					return;
				}
			}
		}

		public override void Save( DatabaseObject dbObj ){		// '====> FIELDUPDATE 
			
			dbObj.Set("opponentName",opponentName);
		}

		public override void Load( DatabaseObject dbObj ){		// '====> FIELDUPDATE 
			
			opponentName =			dbObj.GetString("opponentName");
		}
	}
}
