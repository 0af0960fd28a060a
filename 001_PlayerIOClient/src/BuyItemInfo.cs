namespace PlayerIOClient
{
	/// <summary>
	/// An item to buy or give through PayVault: its key, and the payload stored with it.
	/// </summary>
	public class BuyItemInfo
	{
		internal Internal.DbBaseDictionary<string> core = new Internal.DbValueDictionary(null);

		/// <summary>The key of the item in the PayVaultItems table.</summary>
		public string ItemKey { get; private set; }

		public BuyItemInfo(string itemKey)
		{
			ItemKey = itemKey;
		}
	}
}
