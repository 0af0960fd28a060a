#if SERVER_UNITY
using PlayerIO;
#else
using PlayerIOClient;
#endif

namespace SharedGameData
{
	public enum SkinSlot
	{
		None = 0,

		Face,
		HatHair,
		Goggles,

		Torso,
		Legs,
		BoardBoots,
		SkiBoots,
		Hands,

		Poles,
		Bindings,
		Board,
		Skis,

		TricksBoards,
		TricksSkis,
		Coins,
		Buffs,
		Tickets,

		TrickSlot,
		BuffSlot,

		NumSlots
	}
}
