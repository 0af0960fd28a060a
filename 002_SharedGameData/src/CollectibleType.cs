#if SERVER_UNITY
using PlayerIO;
#else
using PlayerIOClient;
#endif

namespace SharedGameData
{
	public enum CollectibleType
	{
		Green,
		Blue,
		Black,
	}
}
