#if SERVER_UNITY
using PlayerIO;
#else
using PlayerIOClient;
#endif

namespace SharedGameData
{
	public enum TournamentState
	{
		WaitingForMorePlayers,
		InProgress,
		Complete,
	};
}
