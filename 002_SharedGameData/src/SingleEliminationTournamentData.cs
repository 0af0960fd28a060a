/*
 * Holds serializable game data: a single-elimination tournament tree, a base for matchmaking
 * records, and a mountain rotation record. SingleEliminationTournamentData creates one
 * TournamentRound per round, each of which creates its brackets, and then points every bracket at
 * the next-round bracket that receives its winner. BaseMatchMakingData and
 * MountainRotationServerData map their fields to PlayerIO DatabaseObject keys, and the matchmaking
 * base passes control to the subclass's Save and Load once it has handled the shared fields. Each
 * binary read must follow the same field order as the matching write.
 */
namespace SharedGameData
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  
  using PlayerIOClient;
  
  [Serializable]
  public class SingleEliminationTournamentData : BaseTournamentData
  {
    
    /// <summary>
    /// Builds rounds from first to last. With numberOfRounds = 3, iteratingRounds runs 2, 1, 0,
    /// giving 2^3/2 = 4, then 2, then 1 brackets, with ids "1", "2" and "3". The final round
    /// therefore sits last in rounds and holds a single bracket. The halved value is what the
    /// constructor receives as its bracket count.
    /// </summary>
    public override void Initialize()
    {
      for (int i = numberOfRounds - 1, iteratingRounds = numberOfRounds - 1; iteratingRounds >= 0; i--, iteratingRounds--) 
      {
        int numberOfBracketsInRound = (int)Math.Pow(2.0, iteratingRounds + 1);
        int numberOfPlayersInRound = numberOfBracketsInRound / 2;
               
        TournamentRound round = new TournamentRound((numberOfRounds - iteratingRounds).ToString(),
                                                     numberOfPlayersInRound,
                                                     playersPerBracket);
                                                     
        rounds.Add(round);
      }
      
      // Start linking winner brackets for rounds now
      for (int i = 0; i < numberOfRounds; i++)
      {
        // Each pair of brackets shares one target. Bracket j feeds next-round bracket j/2, in slot
        // 0 when j is even and slot 1 when it is odd: j = 0, 1, 2, 3 map to bracket 0 slot 0,
        // bracket 0 slot 1, bracket 1 slot 0, bracket 1 slot 1.
        int winnerBracketIndex = 0;
        bool alternateSlot = true;
        
        for (int j = 0; j < rounds[i].brackets.Count; j++)
        {
          // Dont try to set bracket for final singular bracket
          if (i + 1 >= numberOfRounds)
            break;
            
          rounds[i].brackets[j].winnerBracket = rounds[i + 1].brackets[winnerBracketIndex];
          rounds[i].brackets[j].winnerBracketSlot = alternateSlot ? 0 : 1;
          
          // The index advances only after slot 1 is filled, so each next-round bracket gets
          // exactly two feeders.
          if (!alternateSlot)
            winnerBracketIndex++;
            
          alternateSlot = !alternateSlot;
        }
      }
    }
    
    /// <summary>
    /// Adds no database fields of its own, and the byte overrides below only defer to the base, so
    /// this type stores no extra state.
    /// </summary>
    public override void Save(DatabaseObject dbObj) {}
    public override void Load(DatabaseObject dbObj) {}
    
    protected override void WriteToBytes(BinaryWriter bw)
    {
      base.WriteToBytes(bw);
    }
    protected override void ReadFromBytes(BinaryReader br)
    {
      base.ReadFromBytes(br);
    }
    
    /// <summary>
    /// Lists every player slot, printing "null" for empty ones, then each round's brackets. It ends
    /// with the winner id from the final round's first bracket, so it needs at least one round in
    /// rounds.
    /// </summary>
    public override string ToString()
    {
      string result = "Tournament Details:\n";
      result += "Total Players: " + playerIds.Length;
      
      for (int i = 0; i < playerIds.Length; i++) 
      {
        result += "\nPlayer " + (i + 1) + ": " + (playerIds[i] == null ? "null" : playerIds[i]);
      }
      
      result += "\n\nTotal Rounds: " + rounds.Count;
      
      for (int i = 0; i < rounds.Count; i++) 
      {
        result += "\nRound " + (i + 1) + ": ";
        for(int j = 0; j < rounds[i].brackets.Count; j++)
        {
          var b = rounds[i].brackets[j];
          result += b.ToString() + "  ";
        }
      }
      
      result += "\nWinner: " + rounds[rounds.Count - 1].brackets[0].winnerId;
      
      return result;
    }
  }
  
  [Serializable]
  public class TournamentRound
  {
    public string roundId;
    
    public List<TournamentBracket> brackets = null;
    
    /// <summary>
    /// Creates numberOfBrackets brackets with ids made from the round id, an underscore and a
    /// 1-based position; for example, round "2" with two brackets gets "2_1" and "2_2".
    /// </summary>
    public TournamentRound(string roundId, int numberOfBrackets, int playersPerBracket)
    {
      this.roundId = roundId;

      brackets = new List<TournamentBracket>(numberOfBrackets);
      
      for (int i = 0; i < numberOfBrackets; i++)
        brackets.Add(new TournamentBracket(roundId + "_" + (i + 1), playersPerBracket));
    }
    
    public override string ToString()
    {
      string result = "    ";
      
      for (int i = 0; i < brackets.Count; i++) 
      {
        result += "[" + brackets[i].ToString() + "] ";
      }
      
      return result;
    }
  }
  
  [Serializable]
  public abstract class BaseMatchMakingData : BaseData
  {
    public int gameMode = 0;
    public DateTime time = DateTime.UtcNow;
    public DateTime lastUpdateTime = DateTime.UtcNow;
    public List<string> playerIds = new List<string>();
    public float averageRankValue = 0f;
    public string id = "";
    public Dictionary<string, string> roomData = null;
    
    public abstract void LoadFromRoomData();

    /// <summary>
    /// The dictionary is stored before LoadFromRoomData runs, so the subclass can read it from the
    /// roomData field.
    /// </summary>
    public void SetRoomData(Dictionary<string, string> roomData)
    {
      this.roomData = roomData;
      LoadFromRoomData();
    }

    /// <summary>
    /// Writes the shared fields first, then calls Save so the subclass adds its own keys to the
    /// same object.
    /// </summary>
    public override void SaveToDatabaseObject(DatabaseObject dbObj)
    {
      dbObj.Set("gameMode", gameMode);
      dbObj.Set("time", time);
      dbObj.Set("lastUpdateTime", lastUpdateTime);
      dbObj.Set("averageRankValue", averageRankValue);
      
      DatabaseArray playerIdsArray = new DatabaseArray();
      
      for (int i = 0; i < playerIds.Count; i++)
      {
        // Null or empty ids are stored as "" so slot positions are kept in the array. Loading
        // turns "" back into null.
        string name = string.IsNullOrEmpty(playerIds[i]) ? "" : playerIds[i];
        playerIdsArray.Add(name);
      }
      
      dbObj.Set("playerIds", playerIdsArray);
      
      Save(dbObj);
    }
    
    /// <summary>
    /// Keys that are missing leave the current field values as they were, except playerIds, which
    /// is always cleared first.
    /// </summary>
    public override void LoadFromDatabaseObject(DatabaseObject dbObj)
    {
      if (dbObj.Contains("gameMode"))
        gameMode = dbObj.GetInt("gameMode");
      if (dbObj.Contains("time"))
        time = dbObj.GetDateTime("time");
      if (dbObj.Contains("lastUpdateTime"))
        lastUpdateTime = dbObj.GetDateTime("lastUpdateTime");
      if (dbObj.Contains("averageRankValue"))
        averageRankValue = dbObj.GetFloat("averageRankValue");
      
      playerIds.Clear();
      if (dbObj.Contains("playerIds"))
      {
        DatabaseArray playerIdsArray = dbObj.GetArray("playerIds");
        for (int i = 0; i < playerIdsArray.Count; i++)
        {
          string id = playerIdsArray.GetString(i);
          playerIds.Add((id == "" ? null : id));
        }
      }
      
      Load(dbObj);
    }
  }
  
  [Serializable]
  public class MountainRotationServerData : BaseData
  {
    public const int GeneratedHashCode = 740627406;
    
    public string startDate;
    public int[] mountains;
    public bool live;
    
    public override void Load(DatabaseObject dbObj)
    {
      // Missing keys fall back to "", null and false. A null startDate, which Save omits,
      // therefore reloads as "".
      startDate = dbObj.GetString("startDate", "");
      
      if (dbObj.Contains("mountains"))
      {
        DatabaseArray mountainsArray = dbObj.GetArray("mountains");
        mountains = new int[mountainsArray.Count];
        for (int i = 0; i < mountainsArray.Count; i++)
        {
          mountains[i] = mountainsArray.GetInt(i, 0);
        }
      }
      else
      {
        mountains = null;
      }
      
      live = dbObj.GetBool("live", false);
    }
    
    public override void Save(DatabaseObject dbObj)
    {
      if (startDate != null)
        dbObj.Set("startDate", startDate);
      
      if (mountains != null)
      {
        DatabaseArray mountainsArray = new DatabaseArray();
        for (int i = 0; i < mountains.Length; i++)
        {
          mountainsArray.Set(i, mountains[i]);
        }
        dbObj.Set("mountains", mountainsArray);
      }
      
      dbObj.Set("live", live);
    }
    
    protected override void WriteToBytes(BinaryWriter bw)
    {
      // A presence flag goes before the string so that ReadFromBytes can restore null.
      bw.Write(startDate != null);
      if (startDate != null) bw.Write(startDate);
      
      // The count is written as a short. A value of -1 marks a null array, and also any array
      // longer than short.MaxValue, which therefore reads back as null.
      if (mountains != null && mountains.Length <= short.MaxValue)
      {
        bw.Write((short)mountains.Length);
        for (int i = 0; i < mountains.Length; i++) bw.Write(mountains[i]);
      }
      else
      {
        bw.Write((short)-1);
      }
      
      bw.Write(live);
    }
    
    /// <summary>
    /// Reads in the same order WriteToBytes writes: flag and optional string, then an Int16 count
    /// and that many Int32 values, then the live flag.
    /// </summary>
    protected override void ReadFromBytes(BinaryReader br)
    {
      if (br.ReadBoolean()) startDate = br.ReadString();
      else startDate = null;
      
      short mountainCount = br.ReadInt16();
      if (mountainCount >= 0)
      {
        mountains = new int[mountainCount];
        for (int i = 0; i < mountainCount; i++) mountains[i] = br.ReadInt32();
      }
      else
      {
        mountains = null;
      }
      
      live = br.ReadBoolean();
    }
  }
}
