/*
 * Derives levels and leagues from experience and Elo using threshold arrays in the game settings.
 * The constructor snapshots a profile's experience, cash and Elo, so the Old* properties keep
 * reporting the values from before any later change. The static lookups work on plain arrays, and
 * overloads unwrap the settings object; BaseExperience and BaseCash index per-level tables with
 * the level computed from the snapshot.
 */
using System;

namespace SharedGameData
{
	public class BaseCalculator
	{
		protected SecureProfileData secureProfileData;
		protected GameSettingsServerData gameSettings;

		/// <summary>
		/// Captured once in the constructor, so later changes to the profile do not show here.
		/// </summary>
		protected Int32 originalExperience;
		protected Int32 originalCash;
		protected Double originalElo;

		public BaseCalculator(SecureProfileData secureProfileData, GameSettingsServerData gameSettings)
		{
			this.secureProfileData = secureProfileData;
			this.gameSettings = gameSettings;

			originalExperience = 0;
			originalCash = 0;
			originalElo = 0;

			// Without a profile, experience and cash stay 0 and Elo takes the configured starting
			// value; with neither, all three are 0.
			if (secureProfileData != null)
			{
				originalExperience = secureProfileData.xp;
				originalCash = secureProfileData.cash;
				originalElo = secureProfileData.elo;
			}
			else if(gameSettings != null)
			{
				originalElo = gameSettings.startingElo;
			}
		}

		/// <summary>
		/// Entry i is the experience at which level i+1 begins, and entry 0 is never read. With [0,
		/// 100, 250], 50 XP gives 1 and 150 gives 2, while 300 passes every entry and gives 3, the
		/// table length.
		/// </summary>
		public static int GetLevel(int xp, Int32[] experienceToLevel)
		{
			if (experienceToLevel == null)
				return 1;

			int i = 1;
			for (; i < experienceToLevel.Length; ++i)
			{
				if (experienceToLevel[i] > xp)
					return i;
			}

			return i;
		}

		public static int GetLevel(int experience, GameSettingsServerData gameSettings)
		{
			if (gameSettings == null)
				return 1;

			return GetLevel(experience, gameSettings.experienceToLevel);
		}

		/// <summary>
		/// Returns the threshold where the current level began: 150 XP with [0, 100, 250] is level
		/// 2 and gives 100.
		/// </summary>
		public static int GetExperienceForPreviousLevel(int experience, Int32[] experienceToLevel)
		{
			if (experienceToLevel == null)
				return 1;

			int level = GetLevel(experience, experienceToLevel);

			// If we're highest, then return the experience required to get the max level.
			if (level >= experienceToLevel.Length)
				return experienceToLevel[experienceToLevel.Length - 1];

			return experienceToLevel[level - 1];
		}

		/// <summary>
		/// Returns the next level's threshold: 150 XP with [0, 100, 250] gives 250, and at the top
		/// level it gives the last entry.
		/// </summary>
		public static int GetExperienceForNextLevel(int experience, Int32[] experienceToLevel)
		{
			if (experienceToLevel == null || experienceToLevel.Length == 0)
				return 1;

			int level = GetLevel(experience, experienceToLevel);

			// Already maxed out
			if (level < 0)
				return 0;

			// If we're highest, then return the experience required to get the max level.
			if (level >= experienceToLevel.Length)
				return experienceToLevel[experienceToLevel.Length - 1]; 

			return experienceToLevel[level];
		}

		/// <summary>
		/// The league is the index of the first boundary above the Elo. With [1000, 1500], 900
		/// gives 0, 1200 gives 1 and 1600 gives 2.
		/// </summary>
		public static int GetLeague(double elo, float[] leagueBoundaries)
		{			
			if (leagueBoundaries == null)
				return 0;

			for (int i = 0; i < leagueBoundaries.Length; ++i)
			{
				if (elo < leagueBoundaries[i])
				{
					return i;
				}
			}

			return (leagueBoundaries.Length);
		}

		public static int GetLeague(double elo, GameSettingsServerData gameSettings)
		{
			if (gameSettings == null)
				return 0;
			
			return GetLeague(elo, gameSettings.defaultLeagueBoundaries);						
		}

		public Int32 OldExperience { get { return originalExperience; } }
		public Int32 OldLevel { get { return GetLevel(originalExperience, gameSettings); } }
		public Int32 OldCash { get { return originalCash; } }
		public Double OldElo { get { return originalElo; } }
		public Double OldLeague { get { return GetLeague(originalElo, gameSettings); } }

		/// <summary>
		/// Half the per-level value, truncated, so 25 gives 12. Falls back to 1 when settings or
		/// the table are missing or the level is past the table's end.
		/// </summary>
		public Int32 BaseExperience
		{
			get
			{
				if (gameSettings == null || gameSettings.baseExperience == null)
					return 1;

				Int32 oldLevel = OldLevel;
				if (oldLevel - 1 >= gameSettings.baseExperience.Length)
					return 1;

				return (int)(gameSettings.baseExperience[oldLevel - 1] * 0.5f);
			}
		}

		/// <summary>
		/// The per-level cash unscaled, or 0 when settings or the table are missing or the level is
		/// past the table's end.
		/// </summary>
		public Int32 BaseCash
		{
			get
			{
				if (gameSettings == null || gameSettings.baseCash == null)
					return 0;

				Int32 oldLevel = OldLevel;
				if (oldLevel - 1 >= gameSettings.baseCash.Length)
					return 0;

				return gameSettings.baseCash[oldLevel - 1];
			}
		}
	}
}
