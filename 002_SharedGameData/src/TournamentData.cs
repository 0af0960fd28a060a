/*
 * Tracks a bracketed tournament as player slots in three arrays that share an index, plus a list
 * of rounds whose brackets hold their own seats, winner, game id and transmit id. Construct builds
 * the structure from the game mode data and leaves the round layout to the subclass's Initialize.
 * It then sizes the slot arrays from the first round, so nearly every other method needs it to
 * have run. Both persisted forms, the PlayerIO DatabaseObject and the binary stream, rebuild the
 * structure through Construct before filling in saved values. Each reader therefore depends on its
 * writer's layout and order. MergingBracketsTournamentData lays out a single round.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using PlayerIOClient;

namespace SharedGameData
{
	[System.Serializable]
	public abstract class BaseTournamentData : BaseData
	{										 
		public TournamentState tournamentState = TournamentState.WaitingForMorePlayers;
		public ChatData chatData = new ChatData();
		public DateTime creationTime = DateTime.UtcNow;
		/// <summary>
		/// The first day of the current month ten years back, in local time, until a loaded or
		/// assigned value replaces it.
		/// </summary>
		public DateTime completionTime = new DateTime(DateTime.Now.Year-10, DateTime.Now.Month, 1);

		public GameModeServerData gameModeData = new GameModeServerData();
		public int gameMode = 0;

		public string creatorId = "";
		public string tournamentId = "";

		/// <summary>
		/// The slot arrays are null until Construct creates them together with one length. Index i
		/// in playerIds, playerNames and rematchRequests refers to the same player.
		/// </summary>
		public string[] playerIds = null;
		public string[] playerNames = null;
		public bool[] rematchRequests = null;
		public List<TournamentRound> rounds = null;
		public int activeRoundIndex = 0;
		public int playersPerBracket = 2;
		public int numberOfRounds = 1;											   

		/// <summary>
		/// Seeded from the millisecond part of the clock, so the seed is one of 1000 values. It
		/// decides which open slot a new player gets.
		/// </summary>
		protected System.Random random = new System.Random(DateTime.Now.Millisecond);

		public abstract void Initialize();
		/// <summary>
		/// Order matters here. playersPerBracket is set before Initialize so the subclass can size
		/// its brackets with it. Initialize must add at least one round, because the slot count is
		/// read from rounds[0]. With 4 first-round brackets and 2 players per bracket there are 8
		/// slots. Running it again replaces the rounds and empties every slot.
		/// </summary>
		public void Construct()
		{
			this.playersPerBracket = gameModeData.playersPerGame;
			this.numberOfRounds = gameModeData.numberOfRounds;

			// On an invalid count it logs and returns, leaving rounds and the slot arrays as they
			// were, which is null on a fresh object.
			if (numberOfRounds < 1)
			{
				Print.Log("Error, cannot create Tournament with less than 1 round");
				return;
			}			
			if (playersPerBracket < 1)
			{
				Print.Log("Error, cannot create Tournament with less than 1 players per bracket");
				return;
			}

			this.rounds = new List<TournamentRound>(numberOfRounds);
			this.Initialize();

			playerIds = new string[rounds[0].brackets.Count * playersPerBracket];
			playerNames = new string[playerIds.Length];
			rematchRequests = new bool[playerIds.Length];
		}

		/// <summary>
		/// Keeps first-round seating and transmit ids. Clears winners, game ids and turns in every
		/// bracket, and empties the seats of every later round while keeping their size. Rematch
		/// flags are cleared first.
		/// </summary>
		public void Restart()
		{
			this.ClearRematchRequests();

			// Clear all bracket info
			for (int i = 0; i < rounds.Count; ++i)
			{
				TournamentRound round = rounds[i];
				for (int j = 0; j < round.brackets.Count; ++j)
				{
					TournamentBracket bracket = round.brackets[j];
					bracket.winnerId = "";
					bracket.gameId = "";
					bracket.currentPlayersTurn = "";

					if (i != 0)
						bracket.playerIds = new string[bracket.playerIds.Length];
				}
			}

			this.activeRoundIndex = 0;
			this.tournamentState = TournamentState.WaitingForMorePlayers;
		}

		/// <summary>
		/// Acts only on the first slot holding the id. The player is unseated from every bracket
		/// that contains them, then the slot's id, name and rematch flag are cleared. An unknown id
		/// changes nothing.
		/// </summary>
		public void RemovePlayer(string playerId, bool removeFromBrackets = false)
		{
			for(int i = 0; i < playerIds.Length; ++i)
			{
				if(playerIds[i] == playerId)
				{
					List<TournamentBracket> arrayOfBrackets = GetBracketsForPlayer(playerId);
					for(int j = 0; j < arrayOfBrackets.Count; ++j)
					{
						for(int k = 0; k < arrayOfBrackets[j].playerIds.Length; ++k)
						{
							if(arrayOfBrackets[j].playerIds[k] == playerId)
							{
								arrayOfBrackets[j].playerIds[k] = null;
							}
						}
					}

					playerIds[i] = null;
					playerNames[i] = null;
					rematchRequests[i] = false;
					return;
				}
			}
		}

		/// <summary>
		/// True only when every slot, empty ones included, has its rematch flag set; an empty slot
		/// array gives true.
		/// </summary>
		public bool CanRematch()
		{
			for (int i = 0; i < rematchRequests.Length; ++i)
			{
				if(rematchRequests[i] == false)
					return false;
			}

			return true;
		}

		public void ClearRematchRequests()
		{
			for (int i = 0; i < rematchRequests.Length; ++i)
				rematchRequests[i] = false;
		}

		/// <summary>
		/// Only the first matching slot is flagged, and ids not in the tournament are ignored.
		/// </summary>
		public void GotRematchRequest(string playerId)
		{
			int playerIndex = -1;
			for (int i = 0; i < playerIds.Length; ++i)
			{
				if(playerIds[i] == playerId)
				{
					playerIndex = i;
					break;
				}
			}

			if (playerIndex > -1)
				rematchRequests[playerIndex] = true;
		}

		public bool HasRematchRequest(string playerId)
		{
			for (int i = 0; i < playerIds.Length; ++i)
			{
				if (playerIds[i] == playerId)
				{
					return rematchRequests[i];
				}
			}

			return false;
		}
				

		/// <summary>
		/// Picks at random among null or empty slots, and returns false without changing anything
		/// when none is free.
		/// </summary>
		public bool AddPlayerToTournament(string playerId, string playerName)
		{
			List<int> openSlots = new List<int>();
			for(int i = 0; i < playerIds.Length; ++i)
			{
				if (string.IsNullOrEmpty(playerIds[i]))
				{
					openSlots.Add(i);
				}
			}

			if (openSlots.Count == 0)
				return false;

			// Random.Next excludes its upper bound, so the chosen index is always inside
			// openSlots.
			int index = openSlots[random.Next(0, openSlots.Count)];

			playerIds[index] = playerId;
			playerNames[index] = playerName;
			return true;
		}

		public string GetPlayerName(string playerId)
		{
			for (int i = 0; i < playerIds.Length; ++i)
			{
				if (!string.IsNullOrEmpty(playerIds[i]) && playerIds[i].Equals(playerId))
				{
					return playerNames[i];
				}
			}

			return null;
		}

		public Int32 GetNumberOfPlayers()
		{
			int numPlayers = 0;

			for (int i = 0; i < playerIds.Length; ++i)
			{
				if (!string.IsNullOrEmpty(playerIds[i]))
					numPlayers++;
			}

			return numPlayers;
		}
		
		/// <summary>
		/// The first bracket of the last round, read without bounds checks, so rounds must not be
		/// empty.
		/// </summary>
		public TournamentBracket GetFinalBracket()
		{
			return this.rounds[rounds.Count - 1].brackets[0];
		}

		/// <summary>
		/// Returns null and logs when either index is out of range; the round check is done inside
		/// GetRound.
		/// </summary>
		public TournamentBracket GetBracket(int roundIndex, int bracketIndex)
		{
			TournamentRound round = GetRound(roundIndex);

			// Return null on error, bad query.
			if (round == null)
				return null;

			if (bracketIndex < 0 || bracketIndex >= round.brackets.Count)
			{
				Print.Log("Error getting round[" + roundIndex + "].bracket at idx: " + bracketIndex + ", idx is out of bounds");
				return null;
			}

			return round.brackets[bracketIndex];
		}

		/// <summary>
		/// Collects brackets in round order, then bracket order, using each bracket's Contains
		/// test.
		/// </summary>
		public List<TournamentBracket> GetBracketsForPlayer(string playerId)
		{
			List<TournamentBracket> arrayOfBrackets = new List<TournamentBracket>();
			for (int i = 0; i < rounds.Count; ++i)
			{
				TournamentRound round = rounds[i];
				for(int j = 0; j < round.brackets.Count; ++j)
				{
					if (round.brackets[j].Contains(playerId))
						arrayOfBrackets.Add(round.brackets[j]);
				}
			}
			return arrayOfBrackets;
		}

		/// <summary>
		/// Null unless the tournament is in progress. Otherwise it returns the first bracket, in
		/// round order, that contains the player and has no winner yet.
		/// </summary>
		public TournamentBracket GetActiveBracketForPlayer(string playerId)
		{						
			if(tournamentState != TournamentState.InProgress)
				return null;
			
			for (int i = 0; i < rounds.Count; ++i)
			{
				TournamentRound round = rounds[i];
				for(int j = 0; j < round.brackets.Count; ++j)
				{
					if (round.brackets[j].Contains(playerId) && String.IsNullOrEmpty(round.brackets[j].winnerId))
						return round.brackets[j];
				}
			}
			
			return null;
		}

		/// <summary>
		/// The break leaves only the inner loop, so later rounds still overwrite the result. The
		/// result is the player's bracket in the last round they appear in. Within that round it is
		/// the first undecided bracket, or the last bracket if all are decided.
		/// </summary>
		public TournamentBracket GetLatestBracketForPlayer(string playerId)
		{
			TournamentBracket latestBracket = null;
			for(int i = 0; i < rounds.Count; ++i)
			{
				TournamentRound round = rounds[i];
				for(int j = 0; j < round.brackets.Count; ++j)
				{
					if (round.brackets[j].Contains(playerId))
					{
						latestBracket = round.brackets[j];
						if (string.IsNullOrEmpty(round.brackets[j].winnerId))
						{
							break;
						}
					}
				}
			}

			return latestBracket;
		}
		
		public TournamentRound GetRound(int roundIndex)
		{			
			if (roundIndex < 0 || roundIndex >= rounds.Count)
			{				
				Print.Log("Error getting round at idx: " + roundIndex + ", idx is out of bounds");
				return null;
			}

			return rounds[roundIndex];
		}

		public TournamentRound GetActiveRound()
		{
			return GetRound(activeRoundIndex);
		}

		/// <summary>
		/// Brackets are matched with ==, and both outputs stay -1 for a null or unmatched bracket.
		/// </summary>
		public void GetBracketIndices(TournamentBracket bracket, out int roundIndex, out int bracketIndex)
		{
			roundIndex = -1;
			bracketIndex = -1;

			if (bracket == null)
				return;

			for(int i = 0; i < rounds.Count; ++i)
			{
				for (int j = 0; j < rounds[i].brackets.Count; ++j)
				{
					if (rounds[i].brackets[j] == bracket)
					{
						roundIndex = i;
						bracketIndex = j;
						return;
					}
				}				
			}
		}

		/// <summary>
		/// Computed from the first round; after Construct it equals playerIds.Length.
		/// </summary>
		public Int32 GetNumberOfPlayerSlots()
		{
			TournamentRound firstRound = GetRound(0);
			return (firstRound.brackets.Count * playersPerBracket);
		}

		public Int32 GetNumberOfRounds()
		{
			return rounds.Count;
		}

		/// <summary>
		/// Counts slots whose id is neither null nor empty.
		/// </summary>
		public Boolean IsFull()
		{			
			return GetNumberOfPlayers() >= GetNumberOfPlayerSlots();
		}

		public bool IsPlayerInTournament(string playerId)
		{
			for (int i = 0; i < playerIds.Length; ++i)
			{
				if (!string.IsNullOrEmpty(playerIds[i]) && playerIds[i].Equals(playerId))
				{
					return true;
				}
			}

			return false;
		}
		
		/// <summary>
		/// Uses the player's latest bracket and returns null instead of an empty id;
		/// GetGameIDForPlayer works the same way.
		/// </summary>
		public string GetTransmitIDForPlayer(string playerId)
		{
			TournamentBracket bracket = GetLatestBracketForPlayer(playerId);
			if (bracket != null)
			{
				if (!string.IsNullOrEmpty(bracket.transmitId))
					return bracket.transmitId;
			}

			return null;
		}

		public string GetGameIDForPlayer(string playerId)
		{
			TournamentBracket bracket = GetLatestBracketForPlayer(playerId);
			if (bracket != null)
			{
				if (!string.IsNullOrEmpty(bracket.gameId))
					return bracket.gameId;
			}

			return null;
		}

		/// <summary>
		/// Returns the first bracket, in round then bracket order, with an equal id. Null or empty
		/// input returns null before any search.
		/// </summary>
		public TournamentBracket GetBracketFromTransmitId(string transmitId)
		{
			if (string.IsNullOrEmpty(transmitId))
				return null;

			for (int i = 0; i < rounds.Count; ++i)
			{
				TournamentRound round = rounds[i];
				for (int j = 0; j < round.brackets.Count; ++j)
				{
					TournamentBracket bracket = round.brackets[j];
					if (transmitId.Equals(bracket.transmitId))
						return bracket;
				}
			}
			
			return null;
		}
		
		public TournamentBracket GetBracketFromGameId(string gameId)
		{
			if (string.IsNullOrEmpty(gameId))
				return null;

			for (int i = 0; i < rounds.Count; ++i)
			{
				TournamentRound round = rounds[i];
				for (int j = 0; j < round.brackets.Count; ++j)
				{
					TournamentBracket bracket = round.brackets[j];
					if (gameId.Equals(bracket.gameId))
						return bracket;					
				}
			}

			return null;
		}

		public bool IsGameComplete(string gameId)
		{
			if (string.IsNullOrEmpty(gameId))
				return false;

			var bracket = GetBracketFromGameId(gameId);
			// A game is complete once its bracket has a winner.
			return bracket != null && !string.IsNullOrEmpty(bracket.winnerId);
		}

		/// <summary>
		/// Seats the player only in first-round brackets. A seat counts as free only when it is
		/// null, so an empty-string seat is treated as taken. Returns the bracket used, or null
		/// when every seat is occupied.
		/// </summary>
		public TournamentBracket PutPlayerIntoBracket(string playerId)
		{
			TournamentRound firstRound = rounds[0];
                        
			// Seat player into first available seat
			for (int i = 0; i < firstRound.brackets.Count; ++i)
			{
				TournamentBracket bracket = firstRound.brackets[i];
				for (int j = 0; j < bracket.playerIds.Length; ++j)
				{
					if (bracket.playerIds[j] == null)
					{						
						Print.Log("seating player:  " + playerId);

						bracket.playerIds[j] = playerId;
						return bracket;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Copies slots into first-round seats in order: with two seats per bracket, slots 0 and 1
		/// fill bracket 0 and slots 2 and 3 fill bracket 1. Seats are overwritten even from empty
		/// slots. The total seat count must not exceed playerIds.Length.
		/// </summary>
		public void PutPlayersIntoBrackets()
		{
			int playerCount = 0;

			TournamentRound firstRound = rounds[0];
			// Seat players into first available seat
			for (int i = 0; i < firstRound.brackets.Count; ++i)
			{
				TournamentBracket bracket = firstRound.brackets[i];
				for (int j = 0; j < bracket.playerIds.Length; ++j)
				{
					bracket.playerIds[j] = playerIds[playerCount];
					playerCount++;
				}
			}
		}
		
		/// <summary>
		/// Returns before changing anything when any required key is missing. numberOfRounds and
		/// playersPerBracket must exist but are not read back; Construct recomputes them from the
		/// loaded game mode data.
		/// </summary>
		public override void LoadFromDatabaseObject(PlayerIOClient.DatabaseObject dbObj)
		{
			// We don't want to load new-changes to the Tournament
			if(!dbObj.Contains("gameModeData") || 
				!dbObj.Contains("gameMode") || 
				!dbObj.Contains("creatorId") || 
				!dbObj.Contains("numberOfRounds") || 
				!dbObj.Contains("playersPerBracket") || 
				!dbObj.Contains("state") ||
				!dbObj.Contains("activeRoundIndex"))
				return;

			tournamentId = dbObj.Key;
			this.gameModeData = new GameModeServerData();
			this.gameModeData.LoadFromDatabaseObject(dbObj.GetObject("gameModeData"));
			this.gameMode = dbObj.GetInt("gameMode");
			this.creatorId = dbObj.GetString("creatorId");
			// Must run after gameModeData is loaded and before players and brackets are read,
			// because it creates the rounds and slot arrays they are read into.
			this.Construct();

			if (dbObj.Contains("creationTime"))
				this.creationTime = dbObj.GetDateTime("creationTime");

			if (dbObj.Contains("completionTime"))
				this.completionTime = dbObj.GetDateTime("completionTime");
			
			tournamentState = (TournamentState)dbObj.GetInt("state");
			activeRoundIndex = dbObj.GetInt("activeRoundIndex");

			// Load player info
			for (int i = 0; i < playerIds.Length; ++i)
			{
				// Per-slot keys are optional, and a missing key leaves that slot as Construct set
				// it.
				if (dbObj.Contains("playerIds." + i))
					playerIds[i] = dbObj.GetString("playerIds." + i);

				if (dbObj.Contains("playerNames." + i))
					playerNames[i] = dbObj.GetString("playerNames." + i);

				if (dbObj.Contains("rematchRequests." + i))
					rematchRequests[i] = dbObj.GetBool("rematchRequests." + i);
			}

			// Load bracket info
			for (int i = 0; i < rounds.Count; ++i)
			{
				for (int j = 0; j < rounds[i].brackets.Count; ++j)
				{
					// Brackets with no saved object keep the values Construct gave them.
					if (!dbObj.Contains("round" + i + ".bracket" + j))
						continue;

					TournamentBracket bracket = rounds[i].brackets[j];
					DatabaseObject bracketDbObj = dbObj.GetObject("round" + i + ".bracket" + j);

					// Reads consecutive seat keys until one is missing. An empty string is the
					// saved form of an empty seat and becomes null again.
					for (int k = 0; bracketDbObj.Contains("playerId." + k); ++k)
					{
						string playerId = bracketDbObj.GetString("playerId." + k);

						if (playerId == "")
							playerId = null;

						bracket.playerIds[k] = playerId;
					}

					// These three are read without a Contains check, so each saved bracket object
					// is expected to hold them.
					bracket.winnerId = bracketDbObj.GetString("winnerId");
					bracket.transmitId = bracketDbObj.GetString("transmitId");
					bracket.gameId = bracketDbObj.GetString("gameId");
				}
			}

			if(dbObj.Contains("chatData"))
				chatData.LoadFromDatabaseObject(dbObj.GetObject("chatData"));									 

			// The subclass's Load runs last, after the base fields and chat are in place.
			Load(dbObj);
		}

		/// <summary>
		/// Null slot ids and names, and null or empty bracket seats, are written as empty strings.
		/// Brackets are stored as nested objects under keys of the form round{i}.bracket{j}, and
		/// the subclass's Save runs last.
		/// </summary>
		public override void SaveToDatabaseObject(PlayerIOClient.DatabaseObject dbObj)
		{			
			DatabaseObject gameModeDbObj = new DatabaseObject();
			gameModeData.SaveToDatabaseObject(gameModeDbObj);
			dbObj.Set("gameModeData", gameModeDbObj);
			dbObj.Set("gameMode", gameMode);
			dbObj.Set("creatorId", creatorId);
			dbObj.Set("creationTime", creationTime);
			dbObj.Set("completionTime", completionTime);
			// Stores the actual number of rounds rather than the numberOfRounds field.
			dbObj.Set("numberOfRounds", rounds.Count);
			dbObj.Set("playersPerBracket", playersPerBracket);			
			dbObj.Set("state", (int)tournamentState);
			dbObj.Set("activeRoundIndex", activeRoundIndex);

			for (int i = 0; i < playerIds.Length; ++i)
			{
				string playerId = playerIds[i];
				string playerName = playerNames[i];

				if (playerId == null)
					playerId = "";

				if (playerName == null)
					playerName = "";

				dbObj.Set("playerIds." + i, playerId);
				dbObj.Set("playerNames." + i, playerName);
				dbObj.Set("rematchRequests." + i, rematchRequests[i]);
			}

			for (int i = 0; i < rounds.Count; ++i)
			{				
				for (int j = 0; j < rounds[i].brackets.Count; ++j)
				{
					TournamentBracket bracket = rounds[i].brackets[j];
					DatabaseObject bracketDbObj = new DatabaseObject();

					for (int k = 0; k < bracket.playerIds.Length; ++k)
					{						
						string playerId = bracket.playerIds[k];

						if (string.IsNullOrEmpty(playerId))
							playerId = "";

						bracketDbObj.Set("playerId." + k, playerId);
					}

					// Save bracket info
					bracketDbObj.Set("winnerId", bracket.winnerId);
					bracketDbObj.Set("transmitId", bracket.transmitId);
					bracketDbObj.Set("gameId", bracket.gameId);

					dbObj.Set("round" + i + ".bracket" + j, bracketDbObj);
				}
			}

			DatabaseObject chatDbObj = new DatabaseObject();
			chatData.SaveToDatabaseObject(chatDbObj);
			dbObj.Set("chatData", chatDbObj);

			Save(dbObj);
		}

		/// <summary>
		/// Field order here must match ReadFromBytes exactly. Game mode data is written as a
		/// length-prefixed block and dates in their 64-bit ToBinary form. creatorId is not part of
		/// this form, and null ids and names are written as empty strings.
		/// </summary>
		override protected void WriteToBytes(BinaryWriter bw)
		{
			bw.Write(tournamentId);

			byte[] gameModeBytes = gameModeData.WriteToBytes();
			bw.Write(gameModeBytes.Length);
			bw.Write(gameModeBytes);

			bw.Write(gameMode);
			bw.Write(creationTime.ToBinary());
			bw.Write(completionTime.ToBinary());
			bw.Write((int)tournamentState);
			bw.Write(activeRoundIndex);
			for (int i = 0; i < playerIds.Length; ++i)
			{
				bw.Write(playerIds[i] == null ? "" : playerIds[i]);
				bw.Write(playerNames[i] == null ? "" : playerNames[i]);
				bw.Write(rematchRequests[i]);
			}

			// Each bracket writes its seats, transmit id and game id. Only final-round brackets
			// also write a winner, so winners of earlier rounds are not carried in this form.
			for (int i = 0; i < rounds.Count; ++i)
			{
				for (int j = 0; j < rounds[i].brackets.Count; ++j)
				{
					TournamentBracket bracket = rounds[i].brackets[j];
					for (int k = 0; k < bracket.playerIds.Length; ++k)
					{
						string playerId = bracket.playerIds[k] == null ? "" : bracket.playerIds[k];
						bw.Write(playerId);						
					}

					// Save bracket info					
					bw.Write(bracket.transmitId);
					bw.Write(bracket.gameId);

					// Only save the winner for the the final round bracket
					if (i == this.rounds.Count - 1)
						bw.Write(bracket.winnerId);
				}
			}

			byte[] chatDataBytes = chatData.WriteToBytes();
			bw.Write(chatDataBytes.Length);
			bw.Write(chatDataBytes);
		}
		/// <summary>
		/// Construct runs after the game mode and times are read and before the player and bracket
		/// data, because it rebuilds the arrays those are read into. Empty strings read back become
		/// null.
		/// </summary>
		override protected void ReadFromBytes(BinaryReader br)
		{
			tournamentId = br.ReadString();
			Int32 gameModeBytesLength = br.ReadInt32();
			byte[] gameModeBytes = br.ReadBytes(gameModeBytesLength);
			this.gameModeData = BaseData.CreateFromBytes<GameModeServerData>(gameModeBytes);


			this.gameMode = br.ReadInt32();
			this.creationTime = DateTime.FromBinary(br.ReadInt64());
			this.completionTime = DateTime.FromBinary(br.ReadInt64());
			this.Construct();
			tournamentState = (TournamentState)br.ReadInt32();
			this.activeRoundIndex = br.ReadInt32();
			for(int i = 0; i < playerIds.Length; ++i)
			{
				string playerId = br.ReadString();
				string playerName = br.ReadString();

				playerIds[i] = String.IsNullOrEmpty(playerId) ? null : playerId;
				playerNames[i] = String.IsNullOrEmpty(playerName) ? null : playerName;
				rematchRequests[i] = br.ReadBoolean();
			}

			// A winner is read only for final-round brackets, matching WriteToBytes; other
			// brackets keep the winner Construct gave them.
			for (int i = 0; i < rounds.Count; ++i)
			{
				for (int j = 0; j < rounds[i].brackets.Count; ++j)
				{
					TournamentBracket bracket = rounds[i].brackets[j];
					for (int k = 0; k < bracket.playerIds.Length; ++k)
					{
						string playerId = br.ReadString();
						bracket.playerIds[k] = String.IsNullOrEmpty(playerId) ? null : playerId;
					}


					// Load bracket info					
					bracket.transmitId = br.ReadString();
					bracket.gameId = br.ReadString();

					// Only load the winner for the the final round bracket
					if (i == this.rounds.Count - 1)
						bracket.winnerId = br.ReadString();
				}
			}

			// Chat data comes last, as a length-prefixed block.
			Int32 chatDataBytesLength = br.ReadInt32();
			this.chatData.ReadFromBytes(br.ReadBytes(chatDataBytesLength));
		}
	}

	
	/// <summary>
	/// A tournament laid out as one round whose bracket count comes from the game mode data; its
	/// empty Save and Load add no fields to the DatabaseObject form.
	/// </summary>
	[System.Serializable]
	public class MergingBracketsTournamentData : BaseTournamentData
	{
		public override void Initialize()
		{
			Print.Log("mergingBrackets_numberOfBrackets: " + gameModeData.mergingBrackets_numberOfBrackets);
			// Construct has already set playersPerBracket when this runs, so each bracket gets
			// that many seats.
			TournamentRound tournamentRound = new TournamentRound("X", gameModeData.mergingBrackets_numberOfBrackets, playersPerBracket);
			rounds.Add(tournamentRound);			
		}

		public override void Save(DatabaseObject dbObj)
		{

		}

		public override void Load(DatabaseObject dbObj)
		{

		}

		override protected void WriteToBytes(BinaryWriter bw)
		{
			base.WriteToBytes(bw);
		}
		override protected void ReadFromBytes(BinaryReader br)
		{
			base.ReadFromBytes(br);
		}

		/// <summary>
		/// Lists every slot, with "null" for empty ones, then appends each first-round bracket's
		/// own text.
		/// </summary>
		override public String ToString()
		{
			string toString = "Tournament Details:\n";
			toString += "Total Players: " + playerIds.Length;

			for(int i = 0; i < playerIds.Length; ++i)
			{
				toString += "\nPlayer " + (i+1) + ": " + (playerIds[i] == null ? "null" : playerIds[i]);
			}			

			TournamentRound firstRound = GetRound(0);
			if(firstRound != null)
			{
				for(int i = 0; i < firstRound.brackets.Count; ++i)
				{
					TournamentBracket bracket = firstRound.brackets[i];
					toString += bracket.ToString() + "  ";
				}
			}

			return toString;
		}
	}
}
