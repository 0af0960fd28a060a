/*
 * Configures one game mode: its name, rounds, players per game and room type, how games are saved
 * and started, reconnect rules, chat and notification switches, and experience rewards. Load and
 * Save map each field to a same-named database key. WriteToBytes and ReadFromBytes send the same
 * fields in one fixed order that both must keep. For absent keys Load supplies 0, false or an
 * empty name rather than the field initializers below, so a partial record does not fall back to
 * those defaults.
 */
using System;
using System.IO;
using PlayerIOClient;

namespace SharedGameData
{
    [Serializable]
    public class GameModeServerData : BaseData
    {
        //GENERATEDHASHCODE
        public const int GeneratedHashCode = -1266062532;
        //ENDGENERATEDHASHCODE

        public string modeName = "";
        /// <summary>
        /// Initializers apply only to objects built in code; after Load, a missing numberOfRounds
        /// or playersPerGame becomes 0, not 1 or 2.
        /// </summary>
        public int numberOfRounds = 1;
        public int playersPerGame = 2;
        /// <summary>
        /// Has no initializer, so a new object holds the enum's zero value; it is stored as an int.
        /// </summary>
        public RoomType roomType;

        /// <summary>
        /// These flags default to true here but load as false when their keys are absent.
        /// </summary>
        public bool saveGamesToDatabase = true;
        public bool deleteGamesUponCompletion = true;
        public bool startGamesIndependently = true;
        public bool allowDisconnectedUsersToReconnect = false;
        /// <summary>
        /// 60000 milliseconds is 60 seconds; a record without this key loads a timeout of 0.
        /// </summary>
        public int disconnectedUserTimeoutTimeInMS = 60000; // 1 Minutes

        /// <summary>
        /// Defaults to 3 here but loads as 0 when the key is absent.
        /// </summary>
        public int mergingBrackets_numberOfBrackets = 3;

        /// <summary>
        /// isAsyncGame and allowGameChat default to true and the other four switches default to
        /// false; all six load as false when their keys are absent.
        /// </summary>
        public bool isAsyncGame = true;
        public bool allowGameChat = true;
        public bool allowRematches = false;
        public bool allowTournamentChat = false;
        public bool isPickupGame = false;
        public bool usesGameRequests = false;

        public bool sendTourneyCompleteNotification = false;
        public bool sendTourneyYourTurnNotification = false;
        public bool sendYourTurnNotification = false;

        /// <summary>
        /// Defaults give 35 experience for a won game, 15 for a lost one and none for a tournament
        /// win; each loads as 0 when its key is absent.
        /// </summary>
        public int xpReward_wonGame = 35;
        public int xpReward_lostGame = 15;
        public int xpReward_wonTournament = 0;

        public override void Load(DatabaseObject dbObj)
        {
            // An absent modeName loads as an empty string, never as null.
            modeName = dbObj.GetString("modeName", "");
            numberOfRounds = dbObj.GetInt("numberOfRounds", 0);
            playersPerGame = dbObj.GetInt("playersPerGame", 0);
            roomType = (RoomType)dbObj.GetInt("roomType", 0);

            saveGamesToDatabase = dbObj.GetBool("saveGamesToDatabase", false);
            deleteGamesUponCompletion = dbObj.GetBool("deleteGamesUponCompletion", false);
            startGamesIndependently = dbObj.GetBool("startGamesIndependently", false);
            allowDisconnectedUsersToReconnect = dbObj.GetBool("allowDisconnectedUsersToReconnect", false);
            disconnectedUserTimeoutTimeInMS = dbObj.GetInt("disconnectedUserTimeoutTimeInMS", 0);

            mergingBrackets_numberOfBrackets = dbObj.GetInt("mergingBrackets_numberOfBrackets", 0);

            isAsyncGame = dbObj.GetBool("isAsyncGame", false);
            allowGameChat = dbObj.GetBool("allowGameChat", false);
            allowRematches = dbObj.GetBool("allowRematches", false);
            allowTournamentChat = dbObj.GetBool("allowTournamentChat", false);
            isPickupGame = dbObj.GetBool("isPickupGame", false);
            usesGameRequests = dbObj.GetBool("usesGameRequests", false);
            
            sendTourneyCompleteNotification = dbObj.GetBool("sendTourneyCompleteNotification", false);
            sendTourneyYourTurnNotification = dbObj.GetBool("sendTourneyYourTurnNotification", false);
            sendYourTurnNotification = dbObj.GetBool("sendYourTurnNotification", false);

            xpReward_wonGame = dbObj.GetInt("xpReward_wonGame", 0);
            xpReward_lostGame = dbObj.GetInt("xpReward_lostGame", 0);
            xpReward_wonTournament = dbObj.GetInt("xpReward_wonTournament", 0);
        }

        public override void Save(DatabaseObject dbObj)
        {
            // A null name is left out instead of stored, so the next Load returns an empty string
            // for it.
            if (modeName != null) dbObj.Set("modeName", modeName);
            dbObj.Set("numberOfRounds", numberOfRounds);
            dbObj.Set("playersPerGame", playersPerGame);
            dbObj.Set("roomType", (int)roomType);

            dbObj.Set("saveGamesToDatabase", saveGamesToDatabase);
            dbObj.Set("deleteGamesUponCompletion", deleteGamesUponCompletion);
            dbObj.Set("startGamesIndependently", startGamesIndependently);
            dbObj.Set("allowDisconnectedUsersToReconnect", allowDisconnectedUsersToReconnect);
            dbObj.Set("disconnectedUserTimeoutTimeInMS", disconnectedUserTimeoutTimeInMS);

            dbObj.Set("mergingBrackets_numberOfBrackets", mergingBrackets_numberOfBrackets);

            dbObj.Set("isAsyncGame", isAsyncGame);
            dbObj.Set("allowGameChat", allowGameChat);
            dbObj.Set("allowRematches", allowRematches);
            dbObj.Set("allowTournamentChat", allowTournamentChat);
            dbObj.Set("isPickupGame", isPickupGame);
            dbObj.Set("usesGameRequests", usesGameRequests);

            dbObj.Set("sendTourneyCompleteNotification", sendTourneyCompleteNotification);
            dbObj.Set("sendTourneyYourTurnNotification", sendTourneyYourTurnNotification);
            dbObj.Set("sendYourTurnNotification", sendYourTurnNotification);

            dbObj.Set("xpReward_wonGame", xpReward_wonGame);
            dbObj.Set("xpReward_lostGame", xpReward_lostGame);
            dbObj.Set("xpReward_wonTournament", xpReward_wonTournament);
        }

        protected override void WriteToBytes(BinaryWriter bw)
        {
            // A presence flag comes before the name so that null survives the byte round trip,
            // because BinaryWriter cannot write a null string.
            bw.Write(modeName != null);
            if (modeName != null) bw.Write(modeName);
            bw.Write(numberOfRounds);
            bw.Write(playersPerGame);
            bw.Write((int)roomType);

            bw.Write(saveGamesToDatabase);
            bw.Write(deleteGamesUponCompletion);
            bw.Write(startGamesIndependently);
            bw.Write(allowDisconnectedUsersToReconnect);
            // The timeout sits between the four save and start booleans and the bracket count;
            // moving any write here shifts every later read in ReadFromBytes.
            bw.Write(disconnectedUserTimeoutTimeInMS);

            bw.Write(mergingBrackets_numberOfBrackets);

            bw.Write(isAsyncGame);
            bw.Write(allowGameChat);
            bw.Write(allowRematches);
            bw.Write(allowTournamentChat);
            bw.Write(isPickupGame);
            bw.Write(usesGameRequests);

            bw.Write(sendTourneyCompleteNotification);
            bw.Write(sendTourneyYourTurnNotification);
            bw.Write(sendYourTurnNotification);

            // The three rewards end the stream; a new field must be added at the same position in
            // both byte methods.
            bw.Write(xpReward_wonGame);
            bw.Write(xpReward_lostGame);
            bw.Write(xpReward_wonTournament);
        }

        protected override void ReadFromBytes(BinaryReader br)
        {
            // Mirrors the flag written first: false restores modeName as null, unlike Load, which
            // gives an empty string.
            if (br.ReadBoolean()) modeName = br.ReadString(); else modeName = null;
            numberOfRounds = br.ReadInt32();
            playersPerGame = br.ReadInt32();
            roomType = (RoomType)br.ReadInt32();

            saveGamesToDatabase = br.ReadBoolean();
            deleteGamesUponCompletion = br.ReadBoolean();
            startGamesIndependently = br.ReadBoolean();
            allowDisconnectedUsersToReconnect = br.ReadBoolean();
            disconnectedUserTimeoutTimeInMS = br.ReadInt32();

            mergingBrackets_numberOfBrackets = br.ReadInt32();

            isAsyncGame = br.ReadBoolean();
            allowGameChat = br.ReadBoolean();
            allowRematches = br.ReadBoolean();
            allowTournamentChat = br.ReadBoolean();
            isPickupGame = br.ReadBoolean();
            usesGameRequests = br.ReadBoolean();

            sendTourneyCompleteNotification = br.ReadBoolean();
            sendTourneyYourTurnNotification = br.ReadBoolean();
            sendYourTurnNotification = br.ReadBoolean();

            xpReward_wonGame = br.ReadInt32();
            xpReward_lostGame = br.ReadInt32();
            xpReward_wonTournament = br.ReadInt32();
        }
    }
}
