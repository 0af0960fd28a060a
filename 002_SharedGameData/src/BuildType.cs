#if SERVER_UNITY
using PlayerIO;
#else
using PlayerIOClient;
#endif

namespace SharedGameData
{
	public enum BuildType
	{
		Male,
		Female,
		Either,
	}
}
