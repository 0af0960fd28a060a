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
		private readonly identifier105 channel;
		private string version;
		private int coins;
		private VaultItem[] items = new VaultItem[0];

		public PayVaultImpl(identifier105 channel)
		{
			this.channel = channel;
		}

		public override int Coins { get { return coins; } }
		public override VaultItem[] Items { get { return items; } }

		private void read(identifier105.CatalogVaultContents contents)
		{
			if (contents == null)
				return;
			version = contents.Version;
			coins = contents.Coins;
			items = Conversions.ConvertToArray(contents.Items, r =>
				(VaultItem)new VaultItemImpl(r.Id, r.ItemKey, DateTimeUtilExtensions.FromMilliUnixTime(r.PurchaseDate), new DbValueDictionary(r.Properties)));
		}

		private Callback<identifier105.CatalogVaultContents> refreshed(Callback successCallback)
		{
			return contents => { read(contents); if (successCallback != null) successCallback(); };
		}

		private static List<identifier105.Item> convert(BuyItemInfo[] items)
		{
			return Conversions.ConvertAll(items, i => new identifier105.Item { ItemKey = i.ItemKey, Payload = identifier843.GetProperties(i) });
		}

		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new RefreshCaller { Channel = channel, LastVersion = version }.CallAsync(refreshed(successCallback), errorCallback);
		}

		public override void ReadHistory(uint page, uint pageSize, Callback<PayVaultHistoryEntry[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.Call<identifier105.PayVaultReadHistoryArgs, identifier105.PayVaultReadHistoryOutput, PlayerIOError>(identifier105.PayVaultReadHistoryMethod,
				new identifier105.PayVaultReadHistoryArgs { Page = page, PageSize = pageSize },
				output =>
				{
					var entries = Conversions.ConvertToArray(output.Entries, e =>
					{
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
				read(output.VaultContents);
				if (successCallback != null)
					successCallback(Converter.Convert(output.ProviderResults));
			}, errorCallback);
		}

		#region Callers
		private class RefreshCaller : identifier105.GetPurchaseReceiptsCaller<identifier105.CatalogVaultContents>
		{
			public override identifier105.CatalogVaultContents Convert(identifier105.GetPurchaseReceiptsOutput output) { return output.VaultContents; }
		}
		private class CreditCaller : identifier105.GainCoinsCaller<identifier105.CatalogVaultContents>
		{
			public override identifier105.CatalogVaultContents Convert(identifier105.GainCoinsOutput output) { return output.VaultContents; }
		}
		private class DebitCaller : identifier105.SpendCoinsCaller<identifier105.CatalogVaultContents>
		{
			public override identifier105.CatalogVaultContents Convert(identifier105.SpendCoinsOutput output) { return output.VaultContents; }
		}
		private class ConsumeCaller : identifier105.GetPurchasedItemsCaller<identifier105.CatalogVaultContents>
		{
			public override identifier105.CatalogVaultContents Convert(identifier105.GetPurchasedItemsOutput output) { return output.VaultContents; }
		}
		private class BuyCaller : identifier105.GainItemsCaller<identifier105.CatalogVaultContents>
		{
			public override identifier105.CatalogVaultContents Convert(identifier105.GainItemsOutput output) { return output.VaultContents; }
		}
		private class GiveCaller : identifier105.SpendItemsCaller<identifier105.CatalogVaultContents>
		{
			public override identifier105.CatalogVaultContents Convert(identifier105.SpendItemsOutput output) { return output.VaultContents; }
		}
		private class UseBuyInfoCaller : identifier105.PayVaultUsePaymentInfoCall<identifier105.PayVaultUsePaymentInfoOutput>
		{
			public override identifier105.PayVaultUsePaymentInfoOutput Convert(identifier105.PayVaultUsePaymentInfoOutput output) { return output; }
		}
		#endregion
	}

	static class DateTimeUtilExtensions
	{
		/// <summary>The UTC time that lies the given milliseconds after 1970.</summary>
		public static DateTime FromMilliUnixTime(long milliseconds)
		{
			return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(milliseconds);
		}
	}
}
