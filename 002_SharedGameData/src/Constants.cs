using PlayerIOClient;

namespace SharedGameData
{
	public class Constants
	{
		/// <summary>
		/// The upper bound on objects returned by one PlayerIO query; larger reads must be paged.
		/// </summary>
		public const int PLAYERIO_MAX_OBJECT_QUERY_LIMIT = 1000;

		//Some name here might not have what you expect:
		// For example, the surfer data has been replaced with profile data, but we kept some names so that older installs can be updated.

		public const string ANONYMOUS_PLAYER_ID = "simpleanonymous"; //For anonymous logins from different installations.

		public const string TABLE_NAME_MATCHMAKING =		"MatchMaking";
		public const string TABLE_NAME_PAY_VAULT_ITEMS =	"PayVaultItems";
		public const string TABLE_NAME_PLAYER_OBJECTS = 	"PlayerObjects";
		public const string TABLE_NAME_PRIVATE_CHAT = 		"PrivateChat";
		public const string TABLE_NAME_REPORTED_CHAT_DATA = "ReportedChatData";
		public const string TABLE_NAME_SECURE_PROFILE_DATA = "SecureProfileData";
		public const string TABLE_NAME_SINGLE_ELIM_TOURNAMENTS = "SingleElimTournaments";
		public const string TABLE_NAME_SINGLE_ELIM_GAMES = "SingleElimGames";
		public const string TABLE_NAME_TUNING_DATA = 		"TuningData"; // Non-time filtered generic server data (public)
		public const string TABLE_NAME_TUNING_DATA_PRIVATE = "TuningDataPrivate"; // Non-time filtered generic server data (private)
		public const string TABLE_NAME_SCHEDULER_HISTORY = "SchedulerHistory"; // Scheduler history
		public const string TABLE_NAME_COMPETITOR_BRACKET = "CompetitorBracket"; // All bracket race results (all time)
		public const string TABLE_NAME_COMPETITOR_BEST_TIME = "CompetitorBestTime"; // Store the best time for every bracket race
		public const string TABLE_NAME_REPLAY = "Replay"; // Store replay data
		public const string TABLE_NAME_REWARD_HISTORY = "RewardHistory"; // Track reward history
		public const string TABLE_NAME_FACEBOOK_PROFILE = "FacebookProfile";
		public const string TABLE_NAME_PRIVATE_DATA = "PrivateData";
		public const string TABLE_NAME_SHARE_CODE = "ShareCode";
		
		public const string TABLE_KEY_LAST_MODIFIED_DATA	= "LastModifiedBy";
		public const string TABLE_KEY_GAMESETTINGS_DATA = "GameSettings";
		public const string TABLE_KEY_CHALLENGE_DATA = "Challenges";
		public const string TABLE_KEY_ACHIEVEMENT_DATA = "Achievements";
		public const string TABLE_KEY_GAMEMODE_DATA = "GameModes";
		public const string TABLE_KEY_REMOTEVERSION_DATA = "RemoteVersion";
		public const string TABLE_KEY_SCHEDULER_JOBS = "SchedulerJobs";
		public const string TABLE_KEY_SERVERSETTINGS_DATA = "ServerSettings";
		public const string TABLE_KEY_PROFILE_DATA = "profileData";

		/// <summary>
		/// Index names must match indexes defined on the database tables, and the field order in
		/// each name is the order queries must use.
		/// </summary>
		public const string INDEX_NAME_ITEMS =				"ByPriceCoins";
		public const string INDEX_NAME_MATCHMAKING =		"ByModeByDate";
		public const string INDEX_NAME_LAST_SCHEDULER_JOB = "ByJobBySuccessByDate";
		public const string INDEX_NAME_BEST_TIME = 			"ByDateDescByRaceTimeByPlayerId";
		public const string INDEX_NAME_LAST_BRACKET =		"ByDateDescByPlayerId";
		public const string INDEX_NAME_PERSONAL_BRACKET =	"ByPlayerIdByDateDesc";
		public const string INDEX_NAME_DATE_ELO =			"ByDateDescByEloByPlayerId";
		public const string INDEX_NAME_DATE_ELO_SORT =		"ByDateDescByEloSortByPlayerId";
		public const string INDEX_NAME_LAST_TIMESTAMP =		"ByTimestamp";
		public const string INDEX_NAME_FACEBOOK_ID =		"ByFacebookId";

		public const string INDEX_NAME_CLEAN_BRACKET =		"ByProcessedByPlayedByDateDesc";

		/// <summary>
		/// Prefixes put on message types to route tournament and game messages.
		/// </summary>
		public const string MESSAGE_PREFIX_TOURNEY =		"TOURNEY_MSG_";
		public const string MESSAGE_PREFIX_GAME =			"GAME_MSG_"; //Used for example to ask the player to load a custom level or character.

		//Debug actions
		//Create a new account.
		public const string DEBUG_ACTION_1 = "Action1"; //DebugAction.Action1
		//Profile data
		public const string DEBUG_ACTION_2 = "Action2"; //DebugAction.Action2
		//Share telegram followers
		public const string DEBUG_ACTION_3 = "Action3"; //DebugAction.Action3
		//Send a message to all
		public const string DEBUG_ACTION_4 = "Action4"; //DebugAction.Action4
		//Upgrade purchase
		public const string DEBUG_ACTION_5 = "Action5"; //DebugAction.Action5
		//Modify player rewards.
		public const string DEBUG_ACTION_6 = "Action6"; //DebugAction.Action6
		//Toggle isVIP
		public const string DEBUG_ACTION_7 = "Action7"; //DebugAction.Action7
		//Chat message
		public const string DEBUG_ACTION_8 = "Action8"; //DebugAction.Action8
		//Get coins
		public const string DEBUG_ACTION_9 = "Action9"; //DebugAction.Action9
		//Change levelProgress
		public const string DEBUG_ACTION_10 = "Action10"; //DebugAction.Action10
		//Set play ticket
		public const string DEBUG_ACTION_11 = "Action11"; //DebugAction.Action11
		//Refund all challenges.
		public const string DEBUG_ACTION_12 = "Action12"; //DebugAction.Action12
		//Reset all challenges.
		public const string DEBUG_ACTION_13 = "Action13"; //DebugAction.Action13
		//Renumber players
		public const string DEBUG_ACTION_14 = "Action14"; //DebugAction.Action14
		//Rebalance ELOs
		public const string DEBUG_ACTION_15 = "Action15"; //DebugAction.Action15
		//Share code bulk generation.
		public const string DEBUG_ACTION_16 = "Action16"; //DebugAction.Action16
		//Manually run a job
		public const string DEBUG_ACTION_17 = "Action17"; //DebugAction.Action17
		//Reset achievement.
		public const string DEBUG_ACTION_18 = "Action18"; //DebugAction.Action18
		//Set garage (old machine!)
		public const string DEBUG_ACTION_19 = "Action19"; //DebugAction.Action19
		//Give premium boards.
		public const string DEBUG_ACTION_20 = "Action20"; //DebugAction.Action20
	}
}
