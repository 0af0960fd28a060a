using System;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// An item that is stored in the PayVault.
	/// </summary>
	class VaultItemImpl : VaultItem
	{
		/// <summary>
		/// Adds nothing; it lets the abstract VaultItem be built through its protected constructor.
		/// </summary>
		public VaultItemImpl(string id, string itemKey, DateTime purchaseDate, Internal.DbBaseDictionary<string> core) : base(id, itemKey, purchaseDate, core)
		{}
	}
}
