/*
 * Tests the collectibles rules. Generate chooses which groups a day offers, ScoreGroup scores a
 * collected group, SingleRunCollectibleData.Collect records one run's pickups, and CollectibleData
 * adds runs up into a day and a total. Rules() allows 2 to 4 groups in all, within per-type limits
 * for green, blue and black. Only green has scores set: 2 per item, plus bonuses for a full group
 * of three.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedGameData;
using Xunit;

public class CollectibleTests
{
	static CollectibleScoringAndGenerationRules Rules()
	{
		return new CollectibleScoringAndGenerationRules
		{
			totalMinimumGroupCount = 2,
			totalMaximumGroupCount = 4,
			perTypeRules = new[]
			{
				new PerTypeCollectibleRules { type = CollectibleType.Green, minimumGroupCount = 1, maximumGroupCount = 2, singleCollectibleScore = 2,
					wholeSetScoreArray = new[] { 0, 0, 0, 10 }, allInOneBonusArray = new[] { 0, 0, 0, 5 } },
				new PerTypeCollectibleRules { type = CollectibleType.Blue, minimumGroupCount = 1, maximumGroupCount = 2 },
				new PerTypeCollectibleRules { type = CollectibleType.Black, minimumGroupCount = 0, maximumGroupCount = 1 },
			}
		};
	}

	/// <summary>
	/// Lists perType groups of each CollectibleType, with ids 0 to perType - 1, as the pool
	/// Generate picks from.
	/// </summary>
	static List<UniqueCollectibleGroupIdentifier> Available(int perType)
	{
		var list = new List<UniqueCollectibleGroupIdentifier>();
		foreach (CollectibleType type in Enum.GetValues(typeof(CollectibleType)))
			for (int id = 0; id < perType; id++)
				list.Add(new UniqueCollectibleGroupIdentifier(id, type));
		return list;
	}

	[Fact]
	public void GenerateGivesTheSamePicksForTheSameDay()
	{
		var rules = Rules();
		var morning = rules.Generate(Available(3), new DateTime(2026, 2, 3, 8, 0, 0));
		var evening = rules.Generate(Available(3), new DateTime(2026, 2, 3, 21, 0, 0));
		// Two hours of the same date give equal picks, so the time of day does not change the
		// choice.
		Assert.Equal(morning, evening);
		// The count stays within the total 2 to 4 and green within its own 1 to 2, with no group
		// picked twice.
		Assert.InRange(morning.Count, 2, 4);
		Assert.Equal(morning.Count, morning.Distinct().Count());
		Assert.InRange(morning.Count(g => g.groupType == CollectibleType.Green), 1, 2);
	}

	[Fact]
	public void GenerateAimsForNoMoreGroupsThanAreAvailable()
	{
		var rules = Rules();
		rules.perTypeRules[0].minimumGroupCount = 2;
		var available = new List<UniqueCollectibleGroupIdentifier> { new UniqueCollectibleGroupIdentifier(7, CollectibleType.Green) };
		// Green asks for at least 2 groups but only one exists, so Generate returns just that one.
		Assert.Equal(available, rules.Generate(available, new DateTime(2026, 2, 3)));
	}

	[Fact]
	public void ScoreGroupAddsWholeSetAndAllInOneBonuses()
	{
		var rules = Rules();
		var full = new CollectibleGroupState { groupType = CollectibleType.Green, groupCollectibleCount = 3, idsCollected = new List<int> { 0, 1, 2 }, allInOneBonus = true };
		// Three items at 2 each make 6. The set bonus wholeSetScoreArray[3] adds 10 and the
		// all-in-one bonus allInOneBonusArray[3] adds 5, for 21.
		Assert.Equal(21, rules.ScoreGroup(full));
		var partial = new CollectibleGroupState { groupType = CollectibleType.Green, groupCollectibleCount = 3, idsCollected = new List<int> { 0 } };
		// One item of three scores only its 2, with no bonus.
		Assert.Equal(2, rules.ScoreGroup(partial));
		rules.perTypeRules[0].wholeSetScoreArray = rules.perTypeRules[0].allInOneBonusArray = new int[0];
		Assert.Equal(6, rules.ScoreGroup(full)); // empty bonus arrays give no bonus
		rules.perTypeRules = new PerTypeCollectibleRules[0];
		// With no rule for the type, the group scores 0.
		Assert.Equal(0, rules.ScoreGroup(full));
	}

	[Fact]
	public void CollectCompletesSetsAndTypes()
	{
		var run = new SingleRunCollectibleData();
		bool set, type;
		// The arguments are group id, type, number of items in the group, item id and a flag. Here
		// one of group 1's two items is not yet a full set.
		run.Collect(1, CollectibleType.Green, 2, 0, true, out set, out type);
		Assert.False(set);
		run.Collect(2, CollectibleType.Green, 2, 0, true, out set, out type);
		run.Collect(1, CollectibleType.Green, 2, 1, true, out set, out type);
		// Group 1 now has both items, so set is true.
		Assert.True(set);
		Assert.False(type); // group 2 of the type is not full yet
		// The flag was true on both of group 1's pickups, and the group's state shows
		// allInOneBonus.
		Assert.True(run.GetGroupState(new UniqueCollectibleGroupIdentifier(1, CollectibleType.Green)).allInOneBonus);
		run.Collect(2, CollectibleType.Green, 2, 1, false, out set, out type);
		// Group 2 is now full too, so every green group of this run is complete and type is true.
		Assert.True(type);
	}

	[Fact]
	public void CollectIgnoresOutOfRangeAndRepeatedIds()
	{
		var run = new SingleRunCollectibleData();
		bool set, type;
		// Item id 2 is past the last id of a two-item group, which is 1, so nothing is recorded,
		// not even the group.
		run.Collect(1, CollectibleType.Blue, 2, 2, false, out set, out type);
		Assert.Empty(run.groups);
		run.Collect(1, CollectibleType.Blue, 2, 0, false, out set, out type);
		run.Collect(1, CollectibleType.Blue, 2, 0, false, out set, out type);
		// The repeated id 0 is stored once.
		Assert.Equal(new List<int> { 0 }, run.groups[0].idsCollected);
	}

	/// <summary>
	/// One green group of three, each item picked up with the flag true; under Rules() it scores
	/// 21.
	/// </summary>
	static SingleRunCollectibleData FullGreenRun()
	{
		var run = new SingleRunCollectibleData();
		bool set, type;
		for (int id = 0; id < 3; id++)
			run.Collect(1, CollectibleType.Green, 3, id, true, out set, out type);
		return run;
	}

	[Fact]
	public void AddRunScoresTheDayOnce()
	{
		var data = new CollectibleData();
		data.ClearToday(new DateTime(2026, 2, 3, 9, 0, 0));
		data.AddRun(Rules(), FullGreenRun());
		// The run's 21 goes to the day's points, the new points and green's slot of
		// newTypedPoints; 3 of 3 items makes 100%.
		Assert.Equal(21, data.dayPoints);
		Assert.Equal(21, data.newPoints);
		Assert.Equal(new List<int> { 21, 0, 0 }, data.newTypedPoints);
		Assert.Equal(3, data.GetNumCollected());
		Assert.Equal(1f, data.GetCollectedPercent());

		data.AddRun(Rules(), FullGreenRun()); // the same ids again: no new points, no all-in-one twice
		Assert.Equal(21, data.dayPoints);
		// newPoints holds only this run's gain, now 0, while the total stays 21.
		Assert.Equal(0, data.newPoints);
		Assert.Equal(21, data.totalPoints);
	}

	[Fact]
	public void AddRunRejectsGroupsPastTheTypeLimit()
	{
		var data = new CollectibleData();
		var run = new SingleRunCollectibleData();
		bool set, type;
		run.Collect(1, CollectibleType.Black, 2, 0, false, out set, out type);
		run.Collect(2, CollectibleType.Black, 2, 0, false, out set, out type);
		// Black allows one group, so the second is dropped; the kept group has 1 of 2 items,
		// giving 0.5.
		data.AddRun(Rules(), run);
		Assert.Single(data.groups);
		Assert.Equal(0.5f, data.GetCollectedPercent());
	}

	[Fact]
	public void ClearTodayResetsOnlyOnANewDay()
	{
		var data = new CollectibleData();
		data.ClearToday(new DateTime(2026, 2, 3, 9, 0, 0));
		data.AddRun(Rules(), FullGreenRun());
		// A later hour of the same date keeps the day. The next date clears day points and groups
		// but not totalPoints.
		data.ClearToday(new DateTime(2026, 2, 3, 15, 30, 0));
		Assert.Equal(21, data.dayPoints);
		Assert.Single(data.groups);
		data.ClearToday(new DateTime(2026, 2, 4, 0, 5, 0));
		Assert.Equal(0, data.dayPoints);
		Assert.Empty(data.groups);
		Assert.Equal(21, data.totalPoints);
	}
}
