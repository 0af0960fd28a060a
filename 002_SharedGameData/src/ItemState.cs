#if SERVER_UNITY
using PlayerIO;
#else
using PlayerIOClient;
#endif

namespace SharedGameData
{
	public enum ItemState
	{
		BoughtNotEquipped,
		Equipped,
		Locked,
		Unbought,

		NumStates,
	}
}
