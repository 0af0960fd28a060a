#if SERVER_UNITY
using PlayerIO;
#else
using PlayerIOClient;
#endif

namespace SharedGameData
{
	public enum DefaultItemType
	{
		VariantAll,
		Variant1,
		Variant2,
		Variant3,
		Variant4,
		NumVariants,
	}
}
