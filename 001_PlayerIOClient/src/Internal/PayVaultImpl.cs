/*
 * Keeps a local copy of the vault (version, coins and items) that read() replaces as a whole
 * whenever a call returns vault contents. Refresh, Credit, Debit, Consume, Buy and Give each send
 * a caller whose Convert picks the vault contents out of its output. refreshed() wraps the user's
 * success callback so the copy is updated before that callback runs. ReadHistory, GetBuyCoinsInfo
 * and GetBuyDirectInfo call the channel without touching the copy. UseBuyInfo updates the copy
 * from its output, then hands the provider results to the caller.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The vault of the signed-in user, over the PayVault calls of the channel. Every call that
	/// changes the vault answers with its new contents, which replace the ones read before.
	/// </summary>
	class PayVaultImpl : PayVault
	{
		private readonly PlayerIOChannel channel;
		/// <summary>
		/// Null until the first vault contents arrive. Refresh sends it as the last known version.
		/// </summary>
		private string version;
		private int coins;
		/// <summary>
		/// Starts as an empty array, so Items is not null before the first refresh.
		/// </summary>
		private VaultItem[] items = new VaultItem[0];

		public PayVaultImpl(PlayerIOChannel channel)
		{
			this.channel = channel;
		}

		public override int Coins { get { return coins; } }
		public override VaultItem[] Items { get { return items; } }

		/// <summary>
		/// Null contents leave version, coins and items as they were. Otherwise all three are
		/// replaced, and each item's purchase date is converted from milliseconds since 1970 to
		/// UTC.
		/// </summary>
		private void read(PlayerIOChannel.CatalogVaultContents contents)
		{
			if (contents == null)
				return;
			version = contents.Version;
			coins = contents.Coins;
			items = Conversions.ConvertToArray(contents.Items, r =>
				(VaultItem)new VaultItemImpl(r.Id, r.ItemKey, DateTimeUtilExtensions.FromMilliUnixTime(r.PurchaseDate), new DbValueDictionary(r.Properties)));
		}

		/// <summary>
		/// The cache is updated before the caller's callback runs, so Coins and Items already hold
		/// the new values inside it. A null successCallback still updates the cache.
		/// </summary>
		private Callback<PlayerIOChannel.CatalogVaultContents> refreshed(Callback successCallback)
		{
			return contents => { read(contents); if (successCallback != null) successCallback(); };
		}

		/// <summary>
		/// Each BuyItemInfo becomes a channel item made of its key and its properties, which
		/// BigDBImpl.GetProperties produces as the payload.
		/// </summary>
		private static List<PlayerIOChannel.Item> convert(BuyItemInfo[] items)
		{
			return Conversions.ConvertAll(items, i => new PlayerIOChannel.Item { ItemKey = i.ItemKey, Payload = BigDBImpl.GetProperties(i) });
		}

		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Passes the version from the last read. Before any read, that version is null.
			new RefreshCaller { Channel = channel, LastVersion = version }.CallAsync(refreshed(successCallback), errorCallback);
		}

		public override void ReadHistory(uint page, uint pageSize, Callback<PayVaultHistoryEntry[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// History is fetched straight from the channel and does not change the cached coins or
			// items.
			channel.Call<PlayerIOChannel.PayVaultReadHistoryArgs, PlayerIOChannel.PayVaultReadHistoryOutput, PlayerIOError>(PlayerIOChannel.PayVaultReadHistoryMethod,
				new PlayerIOChannel.PayVaultReadHistoryArgs { Page = page, PageSize = pageSize },
				output =>
				{
					var entries = Conversions.ConvertToArray(output.Entries, e =>
					{
						// A missing key list is replaced with an empty one before wrapping, so
						// every entry built here has a non-null ItemKeys.
						if (e.ItemKeys == null)
							e.ItemKeys = new List<string>();
						return (PayVaultHistoryEntry)new PayVaultHistoryEntryImpl(e);
					});
					if (successCallback != null)
						successCallback(entries);
				}, errorCallback);
		}

		public override void Credit(uint coinAmount, string reason, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new CreditCaller { Channel = channel, Amount = coinAmount, Reason = reason }.CallAsync(refreshed(successCallback), errorCallback);
		}

		public override void Debit(uint coinAmount, string reason, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new DebitCaller { Channel = channel, Amount = coinAmount, Reason = reason }.CallAsync(refreshed(successCallback), errorCallback);
		}

		public override void Consume(VaultItem[] items, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Only the ids of the given items are sent to the server.
			new ConsumeCaller { Channel = channel, Ids = Conversions.ConvertAll(items, i => i.Id) }.CallAsync(refreshed(successCallback), errorCallback);
		}

		public override void Buy(bool storeItems, BuyItemInfo[] items, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new BuyCaller { Channel = channel, Items = convert(items), StoreItems = storeItems }.CallAsync(refreshed(successCallback), errorCallback);
		}

		public override void Give(BuyItemInfo[] items, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new GiveCaller { Channel = channel, Items = convert(items) }.CallAsync(refreshed(successCallback), errorCallback);
		}

		public override void GetBuyCoinsInfo(string provider, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Coin purchases send null items. GetBuyDirectInfo uses the same channel call with the
			// converted items instead.
			channel.PayVaultPaymentInfo(provider, purchaseArguments, null, successCallback, errorCallback);
		}

		public override void GetBuyDirectInfo(string provider, Dictionary<string, string> purchaseArguments, BuyItemInfo[] items, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.PayVaultPaymentInfo(provider, purchaseArguments, convert(items), successCallback, errorCallback);
		}

		public override void UseBuyInfo(string provider, Dictionary<string, string> providerArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new UseBuyInfoCaller { Channel = channel, Provider = provider, ProviderArguments = providerArguments }.CallAsync(output =>
			{
				// The vault copy is updated before the provider results reach the caller. Null
				// contents leave the copy unchanged.
				read(output.VaultContents);
				if (successCallback != null)
					successCallback(Converter.Convert(output.ProviderResults));
			}, errorCallback);
		}

		#region Callers
		/// <summary>
		/// Each caller below keeps only the vault contents of its output, which refreshed() then
		/// reads.
		/// </summary>
		private class RefreshCaller : PlayerIOChannel.GetPurchaseReceiptsCaller<PlayerIOChannel.CatalogVaultContents>
		{
			public override PlayerIOChannel.CatalogVaultContents Convert(PlayerIOChannel.GetPurchaseReceiptsOutput output) { return output.VaultContents; }
		}
		private class CreditCaller : PlayerIOChannel.GainCoinsCaller<PlayerIOChannel.CatalogVaultContents>
		{
			public override PlayerIOChannel.CatalogVaultContents Convert(PlayerIOChannel.GainCoinsOutput output) { return output.VaultContents; }
		}
		private class DebitCaller : PlayerIOChannel.SpendCoinsCaller<PlayerIOChannel.CatalogVaultContents>
		{
			public override PlayerIOChannel.CatalogVaultContents Convert(PlayerIOChannel.SpendCoinsOutput output) { return output.VaultContents; }
		}
		private class ConsumeCaller : PlayerIOChannel.GetPurchasedItemsCaller<PlayerIOChannel.CatalogVaultContents>
		{
			public override PlayerIOChannel.CatalogVaultContents Convert(PlayerIOChannel.GetPurchasedItemsOutput output) { return output.VaultContents; }
		}
		private class BuyCaller : PlayerIOChannel.GainItemsCaller<PlayerIOChannel.CatalogVaultContents>
		{
			public override PlayerIOChannel.CatalogVaultContents Convert(PlayerIOChannel.GainItemsOutput output) { return output.VaultContents; }
		}
		private class GiveCaller : PlayerIOChannel.SpendItemsCaller<PlayerIOChannel.CatalogVaultContents>
		{
			public override PlayerIOChannel.CatalogVaultContents Convert(PlayerIOChannel.SpendItemsOutput output) { return output.VaultContents; }
		}
		private class UseBuyInfoCaller : PlayerIOChannel.PayVaultUsePaymentInfoCall<PlayerIOChannel.PayVaultUsePaymentInfoOutput>
		{
			public override PlayerIOChannel.PayVaultUsePaymentInfoOutput Convert(PlayerIOChannel.PayVaultUsePaymentInfoOutput output) { return output; }
		}
		#endregion
	}

	static class DateTimeUtilExtensions
	{
		/// <summary>The UTC time that lies the given milliseconds after 1970.</summary>
		public static DateTime FromMilliUnixTime(long milliseconds)
		{
			// The argument is added to midnight on 1 January 1970 UTC. For example, 1500 gives
			// 00:00:01.500 on that day, and a negative value gives a time before it.
			return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(milliseconds);
		}
	}
}
