using System;
using System.Collections.Generic;

namespace PlayerIOClient
{
	/// <summary>
	/// PayVault allows a player to purchase and store items in PlayerIO and
	/// use them in the game or buy items without leaving the game.
	/// </summary>
	public abstract class PayVault
	{
		/// <summary>
		/// The number of coins the player has.
		/// </summary>
		public abstract int Coins { get; }

		/// <summary>
		/// Gets the items in the vault.
		/// </summary>
		public abstract VaultItem[] Items { get; }



		/// <summary>
		/// Refresh the vault to get the latest information from PlayerIO.
		/// You should use this before you access the other methods on the
		/// PayVault object since all information gathered is static and
		/// not automatically updated.
		/// </summary>
		/// <param name="successCallback">Called when the vault has been refreshed.</param>
		/// <param name="errorCallback">Called if there was an error.</param>
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>
		/// Leaves the error callback null, so how a failure is reported is up to the
		/// implementation.
		/// </summary>
		public void Refresh(Callback successCallback) { Refresh(successCallback, null); }


		/// <summary>
		/// Gets the transaction history of the player.
		/// </summary>
		/// <param name="page">The page to read from. Page zero is the first page.</param>
		/// <param name="pageSize">The amount of entries to read at a time</param>
		/// <param name="successCallback">Called when the history has been retrieved.</param>
		/// <param name="errorCallback">Called if there was an error.</param>
		public abstract void ReadHistory(uint page, uint pageSize, Callback<PayVaultHistoryEntry[]> successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>
		/// Page is zero-based and counts in pageSize steps, so page 2 with pageSize 10 asks for
		/// entries 20 to 29. The error callback is left null.
		/// </summary>
		public void ReadHistory(uint page, uint pageSize, Callback<PayVaultHistoryEntry[]> successCallback) { ReadHistory(page, pageSize, successCallback, null); }


		/// <summary>
		/// Credit the player with some coins.
		/// </summary>
		/// <param name="coinAmount">The amount of coins to give to the player.</param>
		/// <param name="reason">The reason that should appear in the vault history.</param>
		/// <param name="successCallback">Called when the coins have been given.</param>
		/// <param name="errorCallback">Called if there was an error.</param>
		public abstract void Credit(uint coinAmount, string reason, Callback successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>
		/// coinAmount is unsigned, so a negative credit cannot be expressed; Debit is the way to
		/// take coins. The error callback is left null.
		/// </summary>
		public void Credit(uint coinAmount, string reason, Callback successCallback) { Credit(coinAmount, reason, successCallback, null); }


		/// <summary>
		/// Debit the player of some coins.
		/// </summary>
		/// <param name="coinAmount">The amount of coins to take from the player.</param>
		/// <param name="reason">The reason that should appear in the vault history.</param>
		/// <param name="successCallback">Called when the coins have been taken.</param>
		/// <param name="errorCallback">Called if there was an error.</param>
		public abstract void Debit(uint coinAmount, string reason, Callback successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>
		/// The error callback is left null.
		/// </summary>
		public void Debit(uint coinAmount, string reason, Callback successCallback) { Debit(coinAmount, reason, successCallback, null); }


		/// <summary>
		/// Consume the given items in the vault.
		/// See also: <see cref="VaultItem" />
		/// </summary>
		/// <param name="items"></param>
		/// <param name="successCallback">Called when the items have been consumed.</param>
		/// <param name="errorCallback">Called if there was an error.</param>
		public abstract void Consume(VaultItem[] items, Callback successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>
		/// The error callback is left null.
		/// </summary>
		public void Consume(VaultItem[] items, Callback successCallback) { Consume(items, successCallback, null); }


		/// <summary>
		/// Buy the given items when a player has enough coins.
		/// See also: <see cref="VaultItem"/>
		/// </summary>
		/// <param name="storeItems">Whether the bought items are stored in the vault.</param>
		/// <param name="items">The items to buy.</param>
		/// <param name="successCallback">Called when the items have been bought.</param>
		/// <param name="errorCallback">Called if there was an error.</param>
		public abstract void Buy(bool storeItems, BuyItemInfo[] items, Callback successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>
		/// The error callback is left null.
		/// </summary>
		public void Buy(bool storeItems, BuyItemInfo[] items, Callback successCallback) { Buy(storeItems, items, successCallback, null); }


		/// <summary>
		/// Give the player the given items.
		/// See also: <see cref="VaultItem"/>
		/// </summary>
		/// <param name="items">The items to give.</param>
		/// <param name="successCallback">Called when the items have been given.</param>
		/// <param name="errorCallback">Called if there was an error.</param>
		public abstract void Give(BuyItemInfo[] items, Callback successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>
		/// The error callback is left null.
		/// </summary>
		public void Give(BuyItemInfo[] items, Callback successCallback) { Give(items, successCallback, null); }


		/// <summary>
		/// Gets the information needed to buy coins through the given provider.
		/// </summary>
		/// <param name="provider"></param>
		/// <param name="purchaseArguments"></param>
		/// <param name="successCallback"></param>
		/// <param name="errorCallback"></param>
		public abstract void GetBuyCoinsInfo(string provider, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>
		/// The error callback is left null.
		/// </summary>
		public void GetBuyCoinsInfo(string provider, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback) { GetBuyCoinsInfo(provider, purchaseArguments, successCallback, null); }


		/// <summary>
		/// Gets the information needed to buy items directly through the given provider.
		/// </summary>
		/// <param name="provider"></param>
		/// <param name="purchaseArguments"></param>
		/// <param name="items"></param>
		/// <param name="successCallback"></param>
		/// <param name="errorCallback"></param>
		public abstract void GetBuyDirectInfo(string provider, Dictionary<string, string> purchaseArguments, BuyItemInfo[] items, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>
		/// The error callback is left null.
		/// </summary>
		public void GetBuyDirectInfo(string provider, Dictionary<string, string> purchaseArguments, BuyItemInfo[] items, Callback<Dictionary<string, string>> successCallback) { GetBuyDirectInfo(provider, purchaseArguments, items, successCallback, null); }


		/// <summary>
		/// Uses the buy information returned by the given provider.
		/// </summary>
		/// <param name="provider"></param>
		/// <param name="providerArguments"></param>
		/// <param name="successCallback"></param>
		/// <param name="errorCallback"></param>
		public abstract void UseBuyInfo(string provider, Dictionary<string, string> providerArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback);
		/// <summary>
		/// The error callback is left null.
		/// </summary>
		public void UseBuyInfo(string provider, Dictionary<string, string> providerArguments, Callback<Dictionary<string, string>> successCallback) { UseBuyInfo(provider, providerArguments, successCallback, null); }



		/// <summary>
		/// Check if item with given key exists in the vault.
		/// </summary>
		/// <param name="itemKey">VaultItem key.</param>
		/// <returns>True if item exists in the vault.</returns>
		public bool Has(string itemKey)
		{
			// Items is read through the abstract getter on every pass and reflects the last
			// Refresh. Keys compare with ordinal, case-sensitive string equality, so "Sword" does
			// not match "sword".
			for (int a = 0; a != Items.Length; a++)
				if (Items[a].ItemKey == itemKey)
					return true;
			// Also reached when the vault holds no items.
			return false;
		}


		/// <summary>
		/// Get the first item with the given key.
		/// </summary>
		/// <param name="itemKey">VaultItem key.</param>
		/// <returns>VaultItem object or null.</returns>
		public VaultItem First(string itemKey)
		{
			// Returns the earliest match in Items order; later items with the same key are never
			// returned.
			for (int a = 0; a != Items.Length; a++)
				if (Items[a].ItemKey == itemKey)
					return Items[a];
			// Also reached when the vault holds no items.
			return null;
		}


		/// <summary>
		/// Get the number of items with a given key.
		/// </summary>
		/// <param name="itemKey">VaultItem key.</param>
		/// <returns>VaultItem count.</returns>
		public int Count(string itemKey)
		{
			// Every duplicate is counted; 0 means no item has the key.
			int count = 0;
			for (int a = 0; a != Items.Length; a++)
				if (Items[a].ItemKey == itemKey)
					count++;
			return count;
		}
	}



	/// <summary>
	/// An item that is stored in the PayVault.
	/// </summary>
	public abstract class VaultItem : System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, Object>>
	{

		/// <summary>
		/// Holds the item's extra properties. Id, ItemKey and PurchaseDate are passed in separately
		/// and are not read from here.
		/// </summary>
		internal Internal.DbBaseDictionary<string> Core;



		/// <summary>
		/// JSON representation of the object.
		/// </summary>
		public override string ToString()
		{
			// Id and key come first, then Core's own text.
			return "Id:" + Id + ", Key:" + ItemKey + " " + Core.ToString();
		}



		/// <summary>
		/// Id for an item in PayVault.
		/// </summary>
		public string Id {
			get;
			// Set only by the constructor, so the value is fixed once the item is built.
			private set;
		}


		/// <summary>
		/// Key of the item.
		/// </summary>
		public string ItemKey {
			get;
			// Set only by the constructor.
			private set;
		}


		/// <summary>
		/// timestamp for when item was bought.
		/// </summary>
		public DateTime PurchaseDate {
			get;
			// Set only by the constructor.
			private set;
		}



		/// <summary>
		/// Protected, so only subclasses build items. core must not be null, since every property
		/// member below dereferences it.
		/// </summary>
		protected VaultItem(string id, string itemKey, DateTime purchaseDate, Internal.DbBaseDictionary<string> core)
		{
			Id = id;
			ItemKey = itemKey;
			PurchaseDate = purchaseDate;
			Core = core;
		}



		/// <summary>
		/// Number of properties.
		/// </summary>
		public int Count {
			get {
				return this.Core.Properties.Count;
			}
		}


		/// <summary>
		/// Get a property.
		/// </summary>
		public object this[string propertyExpression] {
			get {
				// Goes through GetValue, so a missing property gives null rather than an error.
				return this.GetValue(propertyExpression);
			}
		}


		/// <summary>
		/// All properties in collection.
		/// </summary>
		public ICollection<string> Properties {
			get {
				return this.Core.Properties.Keys;
			}
		}


		/// <summary>
		/// Iterate over the object.
		/// </summary>
		public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
		{
			// Each value is converted with GetAsObject as it is yielded.
			foreach (KeyValuePair<string, Internal.DatabaseProperty> kv in this.Core.Properties)
				yield return new KeyValuePair<string, object>(kv.Key, kv.Value.GetAsObject());
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			// Yields Core's raw entries, not the converted pairs the generic enumerator gives, so
			// a non-generic foreach sees DatabaseProperty values.
			return Core.Properties.GetEnumerator();
		}


		/// <summary>
		/// Has a property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		public bool Contains(string propertyExpression)
		{
			// True when the expression resolves to an existing property.
			return Core.PerformDeepAction(propertyExpression, Internal.Action.Get, null) != null;
		}


		/// <summary>
		/// Try to get the value of a property without throwing an error if the property does not exist or is of a different type.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <param name="value">The resulting value if operation was successfull, otherwise is the value <c>null</c></param>
		/// <returns>True if the property exists.</returns>
		public bool TryGetValue(string propertyExpression, out object value)
		{
			// Resolves through PerformDeepAction, the same lookup Contains uses, so the two agree
			// on whether a property exists.
			Internal.DatabaseProperty p = this.Core.PerformDeepAction(propertyExpression, Internal.Action.Get, null);
			if (p != null)
			{
				value = p.GetAsObject();
				return true;
			}
			// An out parameter must be assigned on every path.
			value = null;
			return false;
		}


		/// <summary>
		/// Get an object property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <returns>.NET object</returns>
		public object GetValue(string propertyExpression)
		{
			// The null test treats a missing property as null instead of failing.
			Internal.DatabaseProperty d = this.Core.DeepGet(propertyExpression, false);
			if (d != null)
				return d.GetAsObject();
			return null;
		}


		/// <summary>
		/// Get a string property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <returns>String of property.</returns>
		public string GetString(string propertyExpression)
		{
			// Strict form: DeepGet is called with true and its result is used without a null
			// check. The overload with a default is the one that tolerates a missing property.
			return Core.DeepGet(propertyExpression, true).GetString();
		}


		/// <summary>
		/// Try to get a string property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <param name="defaultValue">Value to return if property is not found.</param>
		/// <returns>The properies value or the default value.</returns>
		public string GetString(string propertyExpression, string defaultValue)
		{
			// The default is used only when the property is missing; a present property is always
			// converted by GetString.
			Internal.DatabaseProperty d = this.Core.DeepGet(propertyExpression, false);
			if (d == null)
				return defaultValue;
			return d.GetString();
		}


		/// <summary>
		/// Get a integer property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <returns>Int of property.</returns>
		public int GetInt(string propertyExpression)
		{
			// Strict form, like GetString(propertyExpression).
			return this.Core.DeepGet(propertyExpression, true).GetInt();
		}


		/// <summary>
		/// Try to get a integer property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <param name="defaultValue">Value to return if property is not found.</param>
		/// <returns>The properies value or the default value.</returns>
		public int GetInt(string propertyExpression, int defaultValue)
		{
			// The default is used only when the property is missing.
			Internal.DatabaseProperty d = this.Core.DeepGet(propertyExpression, false);
			if (d == null)
				return defaultValue;
			return d.GetInt();
		}


		/// <summary>
		/// Get a unsigned integer property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <returns>UInt of the property.</returns>
		public uint GetUInt(string propertyExpression)
		{
			// Strict form, like GetString(propertyExpression).
			return this.Core.DeepGet(propertyExpression, true).GetUInt();
		}


		/// <summary>
		/// Try to get a unsigned integer property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <param name="defaultValue">Value to return if property is not found.</param>
		/// <returns>The properies value or the default value.</returns>
		public uint GetUInt(string propertyExpression, uint defaultValue)
		{
			// The default is used only when the property is missing.
			Internal.DatabaseProperty d = this.Core.DeepGet(propertyExpression, false);
			if (d == null)
				return defaultValue;
			return d.GetUInt();
		}


		/// <summary>
		/// Get a long property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <returns>Long of the property.</returns>
		public long GetLong(string propertyExpression)
		{
			// Strict form, like GetString(propertyExpression).
			return this.Core.DeepGet(propertyExpression, true).GetLong();
		}


		/// <summary>
		/// Try to get a long property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <param name="defaultValue">Value to return if property is not found.</param>
		/// <returns>The properies value or the default value.</returns>
		public long GetLong(string propertyExpression, long defaultValue)
		{
			// The default is used only when the property is missing.
			Internal.DatabaseProperty d = this.Core.DeepGet(propertyExpression, false);
			if (d == null)
				return defaultValue;
			return d.GetLong();
		}


		/// <summary>
		/// Get a boolean expression.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <returns>Bool of the property.</returns>
		public bool GetBool(string propertyExpression)
		{
			// Strict form, like GetString(propertyExpression).
			return this.Core.DeepGet(propertyExpression, true).GetBool();
		}


		/// <summary>
		/// Try to get a boolean property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <param name="defaultValue">Value to return if property is not found.</param>
		/// <returns>The properies value or the default value.</returns>
		public bool GetBool(string propertyExpression, bool defaultValue)
		{
			// The default is used only when the property is missing.
			Internal.DatabaseProperty d = this.Core.DeepGet(propertyExpression, false);
			if (d == null)
				return defaultValue;
			return d.GetBool();
		}


		/// <summary>
		/// Get a float property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <returns>Float of the property.</returns>
		public float GetFloat(string propertyExpression)
		{
			// Strict form, like GetString(propertyExpression).
			return this.Core.DeepGet(propertyExpression, true).GetFloat();
		}


		/// <summary>
		/// Try to get a float property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <param name="defaultValue">Value to return if property is not found.</param>
		/// <returns>The properies value or the default value.</returns>
		public float GetFloat(string propertyExpression, float defaultValue)
		{
			// The default is used only when the property is missing.
			Internal.DatabaseProperty d = this.Core.DeepGet(propertyExpression, false);
			if (d == null)
				return defaultValue;
			return d.GetFloat();
		}


		/// <summary>
		/// Get a double property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <returns>Double of the property.</returns>
		public double GetDouble(string propertyExpression)
		{
			// Strict form, like GetString(propertyExpression).
			return this.Core.DeepGet(propertyExpression, true).GetDouble();
		}


		/// <summary>
		/// Try to get a double property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <param name="defaultValue">Value to return if property is not found.</param>
		/// <returns>The properies value or the default value.</returns>
		public double GetDouble(string propertyExpression, double defaultValue)
		{
			// The default is used only when the property is missing.
			Internal.DatabaseProperty d = this.Core.DeepGet(propertyExpression, false);
			if (d == null)
				return defaultValue;
			return d.GetDouble();
		}


		/// <summary>
		/// Get a bytes array property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <returns>Bytes of the property.</returns>
		public byte[] GetBytes(string propertyExpression)
		{
			// Unlike the strict scalar getters, this returns null when the property is missing.
			Internal.DatabaseProperty d = this.Core.DeepGet(propertyExpression, false);
			if (d != null)
				return d.GetBytes();
			return null;
		}


		/// <summary>
		/// Try to get a bytes array property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <param name="defaultValue">Value to return if property is not found.</param>
		/// <returns>The properies value or the default value.</returns>
		public byte[] GetBytes(string propertyExpression, byte[] defaultValue)
		{
			// Gives the same result as the one-argument overload when defaultValue is null.
			Internal.DatabaseProperty d = this.Core.DeepGet(propertyExpression, false);
			if (d == null)
				return defaultValue;
			return d.GetBytes();
		}


		/// <summary>
		/// Get a DateTime property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <returns>DateTime of the property.</returns>
		public DateTime GetDateTime(string propertyExpression)
		{
			// Strict form, like GetString(propertyExpression).
			return this.Core.DeepGet(propertyExpression, true).GetDateTime();
		}


		/// <summary>
		/// Get a DateTime property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <param name="defaultValue">Value to return if property is not found.</param>
		/// <returns>The properies value or the default value.</returns>
		public DateTime GetDateTime(string propertyExpression, DateTime defaultValue)
		{
			// The default is used only when the property is missing.
			Internal.DatabaseProperty d = this.Core.DeepGet(propertyExpression, false);
			if (d == null)
				return defaultValue;
			return d.GetDateTime();
		}


		/// <summary>
		/// Get a DatabaseObject property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <returns>DatabaseObject of the property.</returns>
		public DatabaseObject GetObject(string propertyExpression)
		{
			// Returns null when the property is missing, like GetBytes.
			Internal.DatabaseProperty d = this.Core.DeepGet(propertyExpression, false);
			if (d != null)
				return d.GetObject();
			return null;
		}


		/// <summary>
		/// Get a DatabaseArray property.
		/// </summary>
		/// <param name="propertyExpression">Name of property.</param>
		/// <returns>DatabaseArray of the property.</returns>
		public DatabaseArray GetArray(string propertyExpression)
		{
			// Returns null when the property is missing, like GetBytes.
			Internal.DatabaseProperty d = this.Core.DeepGet(propertyExpression, false);
			if (d != null)
				return d.GetArray();
			return null;
		}
	}
}
