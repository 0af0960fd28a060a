/*
 * Tests the PayVault against the shared backend. Each test first writes its own catalog items into
 * the PayVault items table through BigDB. Coins and items are credited, given, bought, consumed
 * and debited, and history is read in pages starting from the newest entry. Provider info yields a
 * purchase that only counts once the backend marks it paid. SecureProfileData derives stats and
 * default equipment from the vault's items.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using SharedGameData;
using Xunit;

public class PayVaultTests
{
	/// <summary>An item in the PayVaultItems table, as ItemServerData stores it; its key is new.</summary>
	static string CatalogItem(Client client, int priceCoins, SkinSlot slot = SkinSlot.None, params StatBoost[] stats)
	{
		// The key is an integer in text form with any minus sign trimmed off, because the stats
		// test converts item keys with int.Parse.
		string key = Guid.NewGuid().GetHashCode().ToString().TrimStart('-');
		// The item is saved in the layout the game reads, so vault items expose fields such as
		// PriceCoins and itemName.
		var item = new ItemServerData { PriceCoins = priceCoins, skinSlot = slot, stats = stats, itemName = "item " + key, modelType = BuildType.Either };
		var obj = new DatabaseObject();
		item.SaveToDatabaseObject(obj);
		// Creating the object needs a signed-in client; the table name comes from the shared
		// constants.
		Live.Wait<DatabaseObject>((ok, error) => client.BigDB.CreateObject(Constants.TABLE_NAME_PAY_VAULT_ITEMS, key, obj, ok, error));
		return key;
	}

	/// <summary>The same user's vault, in a new session, after a refresh.</summary>
	static PayVault FreshVault(string name)
	{
		// Signing in again with the same name and password opens a new session. The values checked
		// afterwards therefore come from the server, not from the earlier client's state.
		var client = Live.Wait<Client>((ok, error) => PlayerIO.SimpleConnect(Live.GameId, name, "secret", null, ok, error));
		Live.Wait((ok, error) => client.PayVault.Refresh(ok, error));
		return client.PayVault;
	}

	[Fact]
	public void RefreshReadsCoinsAndItems()
	{
		string name = Live.NewName();
		var client = Live.NewUser(name);
		string key = CatalogItem(client, 30);
		Live.Wait((ok, error) => client.PayVault.Credit(100, "start", ok, error));
		// Giving the same key twice yields two separate items with distinct ids.
		Live.Wait((ok, error) => client.PayVault.Give(new[] { new BuyItemInfo(key), new BuyItemInfo(key) }, ok, error));

		var vault = FreshVault(name);
		Assert.Equal(100, vault.Coins);
		Assert.True(vault.Has(key));
		Assert.False(vault.Has("nothing"));
		Assert.Equal(2, vault.Count(key));
		var item = vault.First(key);
		Assert.Equal(key, item.ItemKey);
		// Vault items expose the catalog object's fields through typed getters.
		Assert.Equal(30, item.GetInt("PriceCoins"));
		Assert.Equal("item " + key, item.GetString("itemName", "none"));
		// The purchase date is compared by day only, against the UTC date.
		Assert.Equal(DateTime.UtcNow.Date, item.PurchaseDate.Date);
		Assert.NotEqual(vault.Items[0].Id, vault.Items[1].Id);
	}

	[Fact]
	public void HistoryIsReadPageByPage()
	{
		var vault = Live.NewUser().PayVault;
		Live.Wait((ok, error) => vault.Credit(10, "first", ok, error));
		Live.Wait((ok, error) => vault.Debit(4, "second", ok, error));
		// Offset 0 with limit 1 returns the newest entry, which is the debit.
		var newest = Live.Wait<PayVaultHistoryEntry[]>((ok, error) => vault.ReadHistory(0, 1, ok, error));
		Assert.Equal("debit", newest[0].Type);
		Assert.Equal(4, newest[0].Amount);
		Assert.Equal("second", newest[0].Reason);
		Assert.Empty(newest[0].ItemKeys);
		var older = Live.Wait<PayVaultHistoryEntry[]>((ok, error) => vault.ReadHistory(1, 1, ok, error));
		Assert.Equal("first", older[0].Reason);
		// An offset past the two entries returns an empty page rather than an error.
		Assert.Empty(Live.Wait<PayVaultHistoryEntry[]>((ok, error) => vault.ReadHistory(2, 1, ok, error)));
	}

	[Fact]
	public void ADebitPastTheBalanceFails()
	{
		var vault = Live.NewUser().PayVault;
		Live.Wait((ok, error) => vault.Credit(5, null, ok, error));
		// Debit's success callback takes no value, so it is adapted to the bool callback that
		// Fails expects.
		Live.Fails<bool, PlayerIOError>((ok, failed) => vault.Debit(6, null, () => ok(true), failed));
		// The failed debit leaves the balance at 5.
		Assert.Equal(5, vault.Coins);
	}

	[Fact]
	public void ConsumeItems()
	{
		var client = Live.NewUser();
		string key = CatalogItem(client, 1);
		var vault = client.PayVault;
		Live.Wait((ok, error) => vault.Give(new[] { new BuyItemInfo(key) }, ok, error));
		var item = vault.First(key);
		// Consume takes item instances, so the item fetched with First is passed back in.
		Live.Wait((ok, error) => vault.Consume(new[] { item }, ok, error));
		Assert.False(vault.Has(key));
		// Consuming the same item a second time fails.
		Live.Fails<bool, PlayerIOError>((ok, failed) => vault.Consume(new[] { item }, () => ok(true), failed));
	}

	[Fact]
	public void BuyWithCoins()
	{
		var client = Live.NewUser();
		string key = CatalogItem(client, 30);
		var vault = client.PayVault;
		Live.Wait((ok, error) => vault.Credit(50, null, ok, error));
		Live.Wait((ok, error) => vault.Buy(true, new[] { new BuyItemInfo(key) }, ok, error));
		// 50 credited minus the price of 30 leaves 20.
		Assert.Equal(20, vault.Coins);
		Assert.True(vault.Has(key));
		// The second buy costs 30 with only 20 left, so it fails and the count stays at 1.
		Live.Fails<bool, PlayerIOError>((ok, failed) => vault.Buy(true, new[] { new BuyItemInfo(key) }, () => ok(true), failed));
		Assert.Equal(1, vault.Count(key));
	}

	[Fact]
	public void PaymentProviderInfoAndAnUnpaidPurchase()
	{
		var client = Live.NewUser();
		string key = CatalogItem(client, 3);
		var vault = client.PayVault;
		var coinsInfo = Live.Wait<Dictionary<string, string>>((ok, error) => vault.GetBuyCoinsInfo("paypal", new Dictionary<string, string> { { "coinamount", "25" } }, ok, error));
		Assert.Equal("paypal", coinsInfo["provider"]);
		var directInfo = Live.Wait<Dictionary<string, string>>((ok, error) => vault.GetBuyDirectInfo("paypal", null, new[] { new BuyItemInfo(key) }, ok, error));
		Assert.Equal(key, directInfo["items"]);

		var use = new Dictionary<string, string> { { "purchaseId", coinsInfo["purchaseId"] } };
		// Using the info fails while the purchase is still unpaid.
		Live.Fails<Dictionary<string, string>, PlayerIOError>((ok, failed) => vault.UseBuyInfo("paypal", use, ok, failed));
		Live.Server.MarkPaid(coinsInfo["purchaseId"]);
		var result = Live.Wait<Dictionary<string, string>>((ok, error) => vault.UseBuyInfo("paypal", use, ok, error));
		Assert.Equal("paid", result["status"]);
		// The paid purchase credits the 25 coins requested as coinamount.
		Assert.Equal(25, vault.Coins);
	}

	[Fact]
	public void StatsAndDefaultEquipmentFromTheVault()
	{
		var client = Live.NewUser();
		string face = CatalogItem(client, 0, SkinSlot.Face, new StatBoost(Stat.Speed, 12));
		string board = CatalogItem(client, 0, SkinSlot.TricksBoards);
		Live.Wait((ok, error) => client.PayVault.Give(new[] { new BuyItemInfo(face), new BuyItemInfo(board) }, ok, error));

		var profile = new SecureProfileData();
		// The speed sum of 12 is checked only after default equipment is loaded, when the face
		// item is worn.
		profile.stats.RefreshPayVault(client.PayVault);
		// Default items are listed as int ids, which is why the catalog keys are numeric.
		var settings = new GameSettingsServerData { defaultItems = new[] { int.Parse(face), int.Parse(board) } };
		profile.LoadDefaultEquipment(settings, client.PayVault);
		Assert.Equal(int.Parse(face), profile.GetEquipment(SkinSlot.Face));
		// The tricks board goes into the first trick slot.
		Assert.Equal(int.Parse(board), profile.GetEquippedTricks()[0]);
		Assert.Equal(12, profile.stats.GetSum(Stat.Speed));
	}
}
