#if SERVER_UNITY
using PlayerIO;
#else
using PlayerIOClient;
#endif

namespace SharedGameData
{
	public enum Stat
	{
		Acceleration,
		Edging,
		Speed,
		Spin,
		Reflexes,
		Tricks,
		ExperienceGainRate,
		MoneyGainRate,
	}
}
