/*
 * Checks the level, league and race-reward arithmetic of SharedGameData against small fixed
 * tables. In the asserts, XpTable holds the experience at which levels 1 to 3 start, and Leagues
 * the Elo at which leagues 1 and 2 start. Each RaceCalculator is built from race data, a profile
 * and the Settings rewards, and the asserts read its computed properties.
 */
using System;
using System.Collections.Generic;
using SharedGameData;
using Xunit;

public class CalculatorTests
{
	static readonly int[] XpTable = { 0, 100, 250 };
	static readonly float[] Leagues = { 1000, 1500 };

	[Fact]
	public void LevelsLeaguesAndExperience()
	{
		// 150 is past 100 but short of 250, so the level is 2 with experience bounds 100 and 250;
		// 1200 Elo passes only 1000, so the league is 1.
		Assert.Equal(2, BaseCalculator.GetLevel(150, XpTable));
		Assert.Equal(100, BaseCalculator.GetExperienceForPreviousLevel(150, XpTable));
		Assert.Equal(250, BaseCalculator.GetExperienceForNextLevel(150, XpTable));
		Assert.Equal(1, BaseCalculator.GetLeague(1200, Leagues));

		var profile = new SecureProfileData { xp = 150, elo = 1200 };
		Assert.Equal(2, profile.GetLevel(XpTable));
		Assert.Equal(1, profile.GetLeague(Leagues));
		// The bounds around 1200 Elo are 1500 and 1000; the first argument is what comes back when
		// there is no such threshold.
		Assert.Equal(1500, profile.GetEloForNextLeague(0, Leagues));
		Assert.Equal(1000, profile.GetEloForPreviousLeague(0, Leagues));
		Assert.Equal(2, profile.level);
		Assert.Equal(0.375f, profile.xpPercent);
		Assert.Equal(400, BaseSecureProfileData.ConvertLevelToXP(3));
	}

	[Fact]
	public void LevelAndLeagueEdges()
	{
		// With no table everyone is level 1. At 300, past the last entry, the level is 3 and both
		// bounds stay at that last entry, 250.
		Assert.Equal(1, BaseCalculator.GetLevel(0, (int[])null));
		Assert.Equal(3, BaseCalculator.GetLevel(300, XpTable));
		Assert.Equal(250, BaseCalculator.GetExperienceForPreviousLevel(300, XpTable));
		Assert.Equal(250, BaseCalculator.GetExperienceForNextLevel(300, XpTable));
		Assert.Equal(2, BaseCalculator.GetLeague(2000, Leagues));
		// Past every league threshold gives league 2; no league table gives league 0.
		Assert.Equal(0, BaseCalculator.GetLeague(2000, (float[])null));

		var top = new SecureProfileData { elo = 2000 };
		// At the top league the next threshold is the last one, 1500. Below every threshold, or
		// with an empty table, the first argument comes back.
		Assert.Equal(1500, top.GetEloForNextLeague(0, Leagues));
		var bottom = new SecureProfileData { elo = 500 };
		Assert.Equal(-1, bottom.GetEloForPreviousLeague(-1, Leagues));
		Assert.Equal(-1, bottom.GetEloForNextLeague(-1, new float[0]));
	}

	static GameSettingsServerData Settings()
	{
		return new GameSettingsServerData
		{
			experienceToLevel = XpTable,
			baseExperience = new[] { 20, 40, 60 },
			baseCash = new[] { 100, 200, 300 },
			proDiamonds = new[] { 5, 3, 1 },
			trickMultiplier = 2f,
			collectibleMultiplier = 0.002f,
			statPointsPerLevel = 3,
		};
	}

	static RaceData Race(int seconds, params int[] jumps)
	{
		return new RaceData { raceTime = TimeSpan.FromSeconds(seconds), jumpPoints = new List<int>(jumps) };
	}

	[Fact]
	public void RaceRewards()
	{
		// The player starts at 90 xp, and the 20 earned takes them to 110, past 100. That means
		// level 2, and the one level gained gives statPointsPerLevel, 3.
		var calc = new RaceCalculator(Race(90, 49), new SecureProfileData { xp = 90 }, null, Settings());
		Assert.Equal(10, calc.BaseExperience);
		Assert.Equal(20, calc.TotalExperience); // a 90 s race doubles the base
		Assert.Equal(2, calc.NewLevel);
		Assert.Equal(3, calc.TotalStatPoints);
		Assert.Equal(350, calc.TrickCash); // (10 + 7 * 25 / 7) * 0.05 * 2 * 100
		// With no collectibles, total cash is the trick cash alone.
		Assert.Equal(350, calc.TotalCash);
	}

	[Fact]
	public void FreeRacesEquipmentAndTheTrickLimit()
	{
		var settings = Settings();
		var free = new RaceCalculator(Race(30, 49), new SecureProfileData { xp = 90 }, null, settings, false, true);
		Assert.Equal(2, free.TotalExperience); // a tenth of 10, raised to the floor of 2
		Assert.Equal(35, free.TrickCash);

		var profile = new SecureProfileData { xp = 90 };
		profile.stats.LoadItem(5, new[] { new StatBoost(Stat.ExperienceGainRate, 50) });
		profile.stats.RefreshBoosts(new[] { 5 });
		var boosted = new RaceCalculator(Race(30, 49), profile, null, settings);
		// The 50 ExperienceGainRate boost adds 50% of the base 10, which is 5, for a total of 15
		// on a 30 s race.
		Assert.Equal(5, boosted.EquipmentBonusExperience);
		Assert.Equal(15, boosted.TotalExperience);

		settings.maxTricksPerRun = 2;
		var limited = new RaceCalculator(Race(30, 50, 48, 0, 0), new SecureProfileData(), null, settings);
		Assert.Equal(350, limited.TrickCash); // 98 * 2 / 4 = 49
	}

	[Fact]
	public void ProDiamondsCountOnlyProsNewToday()
	{
		var day = new DateTime(2026, 5, 6, 10, 0, 0);
		var pros = new ProsData { prosBeaten = 3, startTime = day, raceTime = TimeSpan.FromSeconds(30) };
		// Same day with 1 pro already beaten today: pros 2 and 3 pay proDiamonds[1] +
		// proDiamonds[2] = 3 + 1 = 4.
		var sameDay = new RaceCalculator(pros, new SecureProfileData { prosBeatenDate = day.Date, prosBeatenToday = 1 }, null, Settings());
		Assert.True(sameDay.IsProRace);
		Assert.Equal(3, sameDay.NewProsBeaten);
		Assert.Equal(4, sameDay.ProDiamonds);
		// On another day the earlier count no longer holds, so all three pay 5 + 3 + 1 = 9.
		var otherDay = new RaceCalculator(pros, new SecureProfileData { prosBeatenDate = day.Date.AddDays(-1), prosBeatenToday = 1 }, null, Settings());
		Assert.Equal(9, otherDay.ProDiamonds);
	}

	[Fact]
	public void CollectibleCashIsSharedOutByType()
	{
		var profile = new SecureProfileData();
		profile.collectibles.newPoints = 100;
		profile.collectibles.newTypedPoints = new List<int> { 50, 50, 0 };
		var calc = new RaceCalculator(new CollectibleRaceData(), profile, null, Settings());
		Assert.True(calc.IsCollectible);
		// The 20 is split by each type's share of newPoints. Green and blue hold 50 of 100 each,
		// so 10 each, and black with 0 gets none.
		Assert.Equal(20, calc.CollectibleCash);
		Assert.Equal(20, calc.TotalCash);
		Assert.Equal(10, calc.GetCollectibleTypeCash(CollectibleType.Green));
		Assert.Equal(10, calc.GetCollectibleTypeCash(CollectibleType.Blue));
		Assert.Equal(0, calc.GetCollectibleTypeCash(CollectibleType.Black));
	}
}
