/*
 * Tests StatData and SecureProfileData without any backend. Stat sums, caps, maxima and products
 * are built from native values and item boosts, and native values apply only to native stats.
 * Items load from item data, and equipment covers slots and trick order. A new buff replaces one
 * on the same stat, and tickets depend on elapsed time and the daily allowance.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using SharedGameData;
using Xunit;

public class StatsAndEquipmentTests
{
	[Fact]
	public void StatsCombineNativeValuesAndItemBoosts()
	{
		var stats = new StatData();
		stats.SetNative(Stat.Speed, 80);
		stats.LoadItem(1, new[] { new StatBoost(Stat.Speed, 15), new StatBoost(Stat.Spin, 2) });
		stats.LoadItem(2, new[] { new StatBoost(Stat.Speed, 10) });
		// Only ids 1 and 2 have loaded items, so the 0 in the list adds nothing.
		stats.RefreshBoosts(new[] { 1, 2, 0 });
		// Native 80 plus boosts of 15 and 10 gives 105.
		Assert.Equal(105, stats.GetSum(Stat.Speed));
		// The capped sum stops at 100.
		Assert.Equal(100, stats.GetCappedSum(Stat.Speed));
		// The maximum is the native 80, which is larger than either boost.
		Assert.Equal(80, stats.GetMaximum(Stat.Speed));
		// The product multiplies the native value and both boosts: 80 × 15 × 10 = 12000.
		Assert.Equal(80 * 15 * 10, stats.GetProduct(Stat.Speed));
		Assert.Equal(2, stats.GetSum(Stat.Spin));
		// A stat with no values has a product of 1, the empty product.
		Assert.Equal(1, stats.GetProduct(Stat.MoneyGainRate));
	}

	[Fact]
	public void NativeValuesOnlyForNativeStats()
	{
		var stats = new StatData();
		// Experience gain is not a native stat, so setting it has no effect and it reads 0.
		stats.SetNative(Stat.ExperienceGainRate, 50);
		Assert.False(stats.IsNativeStat(Stat.ExperienceGainRate));
		Assert.Equal(0, stats.GetNative(Stat.ExperienceGainRate));
		stats.SetNative(Stat.Edging, 130);
		// Capped native values are clamped to 0..100: 130 gives 100 and -5 gives 0.
		Assert.Equal(100, stats.GetCappedNative(Stat.Edging));
		stats.SetNative(Stat.Edging, -5);
		Assert.Equal(0, stats.GetCappedNative(Stat.Edging));
	}

	[Fact]
	public void ItemsFromItemServerData()
	{
		var item = new ItemServerData { stats = new[] { new StatBoost(Stat.Tricks, 7) } };
		var stats = new StatData();
		stats.LoadDBItems(new Dictionary<int, ItemServerData> { { 3, item } });
		stats.RefreshBoosts(new[] { 3 });
		Assert.Equal(7, stats.GetSum(Stat.Tricks));

		var saved = new DatabaseObject();
		item.SaveToDatabaseObject(saved);
		var fromDb = new StatData();
		fromDb.LoadDBItems(new List<int> { 4 }, new List<DatabaseObject>());
		fromDb.RefreshBoosts(new[] { 4 });
		Assert.Equal(0, fromDb.GetSum(Stat.Tricks)); // the lists differ in length: nothing is loaded
		// With lists of equal length, each id pairs with the object at the same position. The sum
		// shows the item at once because id 4 is still selected by the earlier RefreshBoosts.
		fromDb.LoadDBItems(new List<int> { 4 }, new List<DatabaseObject> { saved });
		Assert.Equal(7, fromDb.GetSum(Stat.Tricks));
	}

	[Fact]
	public void EquipmentSlotsAndTrickOrder()
	{
		var profile = new SecureProfileData();
		profile.stats.LoadItem(7, new[] { new StatBoost(Stat.Speed, 10) });
		// Equipping an item applies its boost, so speed rises to 10 without a separate refresh.
		profile.SetEquipment(SkinSlot.Face, 7);
		Assert.Equal(7, profile.GetEquipment(SkinSlot.Face));
		Assert.Equal(10, profile.stats.GetSum(Stat.Speed));

		// The third argument is the trick slot index.
		profile.SetEquipment(SkinSlot.TricksBoards, 9, 1);
		profile.SetEquipment(SkinSlot.TricksBoards, 8, 2); // past numTrickSlots: ignored
		Assert.Equal(new List<int> { 0, 9, 0, 0, 0, 0, 0, 0 }, profile.GetEquippedTricks());
		// Moving up from slot 1 puts the item in slot 0.
		Assert.True(profile.MoveTrickItem(9, true));
		Assert.Equal(9, profile.GetEquippedTricks()[0]);
		// Moving up again from slot 0 wraps around to the last slot, 7.
		Assert.True(profile.MoveTrickItem(9, true));
		Assert.Equal(9, profile.GetEquippedTricks()[7]);
		// Item 5 is not equipped, so nothing moves.
		Assert.False(profile.MoveTrickItem(5, true));
		profile.isSkier = true;
		// As a skier the profile reports all eight trick slots as 0.
		Assert.Equal(new List<int>(new int[8]), profile.GetEquippedTricks());
	}

	[Fact]
	public void BoardGearCountsOnlyForBoarders()
	{
		var profile = new SecureProfileData();
		profile.stats.LoadItem(8, new[] { new StatBoost(Stat.Edging, 4) });
		profile.SetEquipment(SkinSlot.Board, 8);
		Assert.Equal(4, profile.stats.GetSum(Stat.Edging));
		profile.isSkier = true;
		// The skier flag reaches the stats only after RefreshEquipment.
		profile.RefreshEquipment();
		Assert.Equal(0, profile.stats.GetSum(Stat.Edging));
	}

	[Fact]
	public void ABuffReplacesOneBoostingTheSameStat()
	{
		var items = new Dictionary<string, ItemServerData>
		{
			{ "11", new ItemServerData { stats = new[] { new StatBoost(Stat.Speed, 5) } } },
			{ "12", new ItemServerData { stats = new[] { new StatBoost(Stat.Speed, 7) } } },
			{ "13", new ItemServerData { stats = new[] { new StatBoost(Stat.Spin, 1) } } },
		};
		var profile = new SecureProfileData { numBuffSlots = 2 };
		profile.SetBuffSlot(11, items);
		// Gives 11 a timestamp so the test can check that the stamp is removed when 11 is
		// replaced.
		profile.buffTimeStamps[11] = DateTime.UtcNow;
		// 12 boosts the same stat as 11, so it takes 11's place instead of filling the second
		// slot.
		profile.SetBuffSlot(12, items);
		Assert.Equal(new List<int> { 12 }, profile.buffSlot);
		Assert.False(profile.buffTimeStamps.ContainsKey(11));
		profile.SetBuffSlot(13, items);
		// A buff on a different stat goes in front of the existing one.
		Assert.Equal(new List<int> { 13, 12 }, profile.buffSlot);
		profile.SetBuffSlot(14, items); // unknown item
		// An id missing from the items dictionary is ignored.
		Assert.Equal(2, profile.buffSlot.Count);
		// The smaller slot count takes effect on the next SetBuffSlot.
		profile.numBuffSlots = 1;
		profile.SetBuffSlot(11, items);
		Assert.Equal(new List<int> { 11 }, profile.buffSlot); // replaces 12, then drops the oldest
	}

	[Fact]
	public void TicketsRegenerateUpToTheDailyAllowance()
	{
		// The ticket date lies 10.5 hours in the past, and one ticket has been bought.
		var profile = new SecureProfileData { purchasedTickets = 1, ticketDate = DateTime.UtcNow.AddHours(-8 - 2.5) };
		Assert.Equal(3, profile.GetTickets(5, 3600));
		Assert.Equal(2, profile.GetTickets(1, 3600));
		profile.dailyTickets = 4;
		// Raising dailyTickets to 4 raises the result for the same arguments from 3 to 6.
		Assert.Equal(6, profile.GetTickets(5, 3600));
	}
}
