#if SERVER_UNITY
using PlayerIO;
#else
using PlayerIOClient;
#endif

namespace SharedGameData
{
	public enum PlayerState //DO NOT CHANGE THE ORDER OF THESE AS THIS EXTENDS SERVER SIDE, you can however add a new state to the end
	{
		Spectating,
		WaitingToJoin,
		WaitingForTurn,
		Thinking,
		Won,
		Lost,
	};
}
