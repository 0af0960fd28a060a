#if SERVER_UNITY
using PlayerIO;
#else
using PlayerIOClient;
#endif

namespace SharedGameData
{
	public enum GameState
	{
		Invalid = -1,
		WaitingForPlayers = 0,
		InProgress,
		Draw,
		Complete,
		NUM_GAMESTATES
	};
}
