#if SERVER_UNITY
using PlayerIO;
#else
using PlayerIOClient;
#endif

namespace SharedGameData
{
	public enum EquipType
	{
		None,
		Skin,
		Powerup,
	}
}
