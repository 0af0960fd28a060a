// Stand-in for the game's backend server, PayVault part: per user coins, items and history in
// memory. Payment providers are billing services and are not rebuilt: the payment info replies
// are made from their arguments, and a purchase stays unpaid unless MarkPaid is called for it.
using System;
using System.Collections.Generic;
using System.Globalization;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Msg = PlayerIOClient.Internal.PlayerIOChannel;

namespace Backend
{
	public partial class BackendServer
	{
		private class Vault
		{
			public int Version;
			public int Coins;
			public List<Msg.PurchaseReceipt> Items = new List<Msg.PurchaseReceipt>();
			public List<Msg.TransactionEntry> History = new List<Msg.TransactionEntry>();
		}

		private class Purchase
		{
			public string UserId;
			public int Coins;
			public List<Msg.Item> Items;
			public bool Paid;
		}

		private readonly Dictionary<string, Vault> vaults = new Dictionary<string, Vault>();
		private readonly Dictionary<string, Purchase> purchases = new Dictionary<string, Purchase>();
		private int nextItemId;
		private int nextPurchase;

		/// <summary>What a test's own call does when the provider has taken the money for a purchase.</summary>
		public void MarkPaid(string purchaseId)
		{
			lock (sync)
				purchases[purchaseId].Paid = true;
		}

		private Vault vault(string userId)
		{
			Vault found;
			if (!vaults.TryGetValue(Require(userId), out found))
				vaults[userId] = found = new Vault();
			return found;
		}

		private static long now()
		{
			return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
		}

		private static Msg.CatalogVaultContents contents(Vault vault)
		{
			return new Msg.CatalogVaultContents { Version = vault.Version.ToString(CultureInfo.InvariantCulture), Coins = vault.Coins, Items = new List<Msg.PurchaseReceipt>(vault.Items) };
		}

		private static Msg.CatalogVaultContents changed(Vault vault, string type, int amount, string reason, List<Msg.Item> items)
		{
			vault.Version++;
			var keys = items == null ? null : items.ConvertAll(i => i.ItemKey);
			vault.History.Insert(0, new Msg.TransactionEntry { TransactionType = type, Amount = amount, TimeStamp = now(), Reason = reason, ItemKeys = keys });
			return contents(vault);
		}

		/// <summary>The price of an item is its PriceCoins in the PayVaultItems table.</summary>
		private int price(string itemKey)
		{
			Stored item;
			if (!table("PayVaultItems").TryGetValue(itemKey ?? "", out item))
				throw new BackendError(ErrorCode.GeneralError, "Unknown item " + itemKey);
			var price = find(item.Properties, "PriceCoins");
			return price == null ? 0 : price.IntValue;
		}

		/// <summary>An item goes into the vault with the properties of its PayVaultItems object and its own payload.</summary>
		private void store(Vault vault, List<Msg.Item> items)
		{
			foreach (var item in items ?? new List<Msg.Item>())
			{
				Stored catalog;
				var properties = table("PayVaultItems").TryGetValue(item.ItemKey ?? "", out catalog) ? apply(catalog.Properties, item.Payload) : apply(null, item.Payload);
				vault.Items.Add(new Msg.PurchaseReceipt { Id = "item" + (++nextItemId), ItemKey = item.ItemKey, PurchaseDate = now(), Properties = properties });
			}
		}

		private void AddPayVault()
		{
			On<Msg.GetPurchaseReceiptsInput>(163, (me, args) => new Msg.GetPurchaseReceiptsOutput { VaultContents = contents(vault(me)) });
			On<Msg.GetPurchasedItemsInput>(166, (me, args) =>
			{
				var mine = vault(me);
				var ids = args.Ids ?? new List<string>();
				foreach (var id in ids)
					if (mine.Items.FindIndex(i => i.Id == id) < 0)
						throw new BackendError(ErrorCode.GeneralError, "The vault has no item " + id);
				var consumed = mine.Items.FindAll(i => ids.Contains(i.Id));
				mine.Items.RemoveAll(i => ids.Contains(i.Id));
				return new Msg.GetPurchasedItemsOutput { VaultContents = changed(mine, "consume", 0, null, consumed.ConvertAll(i => new Msg.Item { ItemKey = i.ItemKey })) };
			});
			On<Msg.GainCoinsInput>(169, (me, args) =>
			{
				var mine = vault(me);
				mine.Coins += (int)args.Amount;
				return new Msg.GainCoinsOutput { VaultContents = changed(mine, "credit", (int)args.Amount, args.Reason, null) };
			});
			On<Msg.SpendCoinsInput>(172, (me, args) =>
			{
				var mine = vault(me);
				if (args.Amount > mine.Coins)
					throw new BackendError(ErrorCode.GeneralError, "Not enough coins");
				mine.Coins -= (int)args.Amount;
				return new Msg.SpendCoinsOutput { VaultContents = changed(mine, "debit", (int)args.Amount, args.Reason, null) };
			});
			On<Msg.GainItemsInput>(175, (me, args) =>
			{
				var mine = vault(me);
				int total = 0;
				foreach (var item in args.Items ?? new List<Msg.Item>())
					total += price(item.ItemKey);
				if (total > mine.Coins)
					throw new BackendError(ErrorCode.GeneralError, "Not enough coins to buy the items");
				mine.Coins -= total;
				if (args.StoreItems)
					store(mine, args.Items);
				return new Msg.GainItemsOutput { VaultContents = changed(mine, "buy", total, null, args.Items) };
			});
			On<Msg.SpendItemsInput>(178, (me, args) =>
			{
				var mine = vault(me);
				store(mine, args.Items);
				return new Msg.SpendItemsOutput { VaultContents = changed(mine, "give", 0, null, args.Items) };
			});
			On<Msg.PayVaultReadHistoryArgs>(Msg.PayVaultReadHistoryMethod, (me, args) =>
			{
				var history = vault(me).History;
				int from = (int)(args.Page * args.PageSize);
				int count = Math.Max(0, Math.Min((int)args.PageSize, history.Count - from));
				return new Msg.PayVaultReadHistoryOutput { Entries = count == 0 ? new List<Msg.TransactionEntry>() : history.GetRange(from, count) };
			});
			On<Msg.PayVaultPaymentInfoArgs>(181, (me, args) =>
			{
				var info = Converter.Convert(args.PurchaseArguments);
				string purchaseId = "purchase" + (++nextPurchase);
				string coinAmount;
				info.TryGetValue("coinamount", out coinAmount);
				purchases[purchaseId] = new Purchase { UserId = Require(me), Coins = coinAmount == null ? 0 : int.Parse(coinAmount, CultureInfo.InvariantCulture), Items = args.Items };
				info["provider"] = args.Provider;
				info["purchaseId"] = purchaseId;
				if (args.Items != null)
					info["items"] = string.Join(",", args.Items.ConvertAll(i => i.ItemKey));
				return new Msg.PayVaultPaymentInfoOutput { ProviderArguments = Converter.Convert(info) };
			});
			On<Msg.PayVaultUsePaymentInfoArgs>(184, (me, args) =>
			{
				string purchaseId;
				Purchase purchase;
				if (!Converter.Convert(args.ProviderArguments).TryGetValue("purchaseId", out purchaseId) || !purchases.TryGetValue(purchaseId, out purchase) || purchase.UserId != me)
					throw new BackendError(ErrorCode.GeneralError, "Unknown purchase");
				if (!purchase.Paid)
					throw new BackendError(ErrorCode.GeneralError, "The purchase has not been paid");
				purchases.Remove(purchaseId);
				var mine = vault(me);
				mine.Coins += purchase.Coins;
				store(mine, purchase.Items);
				var results = new Dictionary<string, string> { { "purchaseId", purchaseId }, { "status", "paid" } };
				return new Msg.PayVaultUsePaymentInfoOutput { ProviderResults = Converter.Convert(results), VaultContents = changed(mine, args.Provider, purchase.Coins, null, purchase.Items) };
			});
		}
	}
}
