#if SERVER_UNITY
using PlayerIO;
#else
using PlayerIOClient;
#endif

namespace SharedGameData
{
	public enum RoomType
	{
		SingleEliminationTournament = 0,
		MergingBracketsTournament = 1,
		Admin = 100,
		Initialization = 101,
		MatchMaking = 102,
		PrivateChat = 103,
		Scheduler = 104,
		Inventory = 105,
		Lobby = 200,
		Registration = 201,
	}
}
