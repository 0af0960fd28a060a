/*
 * Works out a finished race's rewards (experience, cash from tricks or collectibles, pro diamonds
 * and stat points) from the race data, the player's secure profile and the game settings. The
 * constructor takes a snapshot of the profile's collectible points and of the pros the player beat
 * earlier on the race's day. Each reward property then recomputes from that snapshot when it is
 * read. The kind of race is chosen by the runtime type of raceData.
 */
using System;

namespace SharedGameData {
	public class RaceCalculator : BaseCalculator {
		/// <summary>
		/// Cast with "as" by the properties below, so a race whose type is not a subclass simply
		/// reports false or null for that role.
		/// </summary>
		protected RaceData raceData;

		// Collectibles this race:
		protected System.Collections.Generic.List<int> typedCollectiblePoints;
		protected int collectiblePoints;
		
		protected int originalProCount;

        /// <summary>
        /// Set from the constructor's free argument; free races get a tenth of the experience and
        /// of the trick multiplier.
        /// </summary>
        public bool isFree = false;

		public bool IsProRace {
			get { return (ProsData != null); }
		}
		public bool IsCollectible {
			get { return (CollectibleRaceData != null); }
		}

		public ProsData ProsData {
			get { return raceData as ProsData; }
		}
		public CollectibleRaceData CollectibleRaceData {
			get { return raceData as CollectibleRaceData; }
		}
		public CompetitionData CompetitionData {
			get { return raceData as CompetitionData; }
		}

		public RaceCalculator(RaceData raceData, SecureProfileData secureProfileData, PlayerIOClient.PayVault payVault, GameSettingsServerData gameSettings,
		                      bool useUncounted=false, bool free = false) : base(secureProfileData, gameSettings) {
			this.raceData = raceData;

			// Refreshes the stat totals from PayVault before any equipment-bonus property reads
			// them.
			if(secureProfileData != null && payVault != null) {
				secureProfileData.stats.RefreshPayVault(payVault);
			}

			this.collectiblePoints = 0;
			this.typedCollectiblePoints = null;
			if(secureProfileData != null) {
				// Only the total points depend on useUncounted; the per-type list is
				// newTypedPoints in both cases.
				if(useUncounted) {
					this.collectiblePoints = secureProfileData.collectibles.uncountedPoints;
					this.typedCollectiblePoints = secureProfileData.collectibles.newTypedPoints;
				} else {
					this.collectiblePoints = secureProfileData.collectibles.newPoints;
					this.typedCollectiblePoints = secureProfileData.collectibles.newTypedPoints;
				}
			}

			this.originalProCount = 0;
			// Pros beaten earlier only count when the race falls on the same date as the stored
			// tally; on any other day the count starts at 0, so ProDiamonds can pay from the first
			// pro again.
			if (secureProfileData != null && raceData != null &&
			    raceData.startTime.Date == secureProfileData.prosBeatenDate) {
				this.originalProCount = secureProfileData.prosBeatenToday;
			}
            isFree = free;
		}

		public TimeSpan RaceTime {
			get {
				// With no race data the time is TimeSpan.MaxValue, which is longer than any real
				// race time.
				if(raceData == null) return TimeSpan.MaxValue;
				return raceData.raceTime;
			}
		}

		#region Experience Calculations

		public int NewLevel {
			get { return GetLevel(originalExperience + TotalExperience,gameSettings); }
		}

		public int OldProsBeaten {
			get { return originalProCount; }
		}

		public int NewProsBeaten {
			get { 
				if(ProsData == null) return 0;
				else return ProsData.prosBeaten; 
			}
		}
		
		public int EquipmentBonusExperience {
			get {
				if(raceData == null || gameSettings == null || secureProfileData == null) return 0;
				// The stat sum is a percentage: a sum of 25 gives 0.25 times BaseExperience,
				// rounded.
				float bonusPerc = secureProfileData.stats.GetSum(Stat.ExperienceGainRate)/100f;
				return (int)Math.Round(bonusPerc*BaseExperience);
			}
		}
		
		public int TotalExperience {
			get {
				if(raceData == null || gameSettings == null) return 1;
				else {
					// The multiplier depends on how far the race time is past 60 s: 60 s or less
					// gives 1; 90 s gives extra 30 s and 1 + 30/30 = 2; just over 60 s gives
					// nearly 3; 120 s or more gives 1.
					TimeSpan extra = (raceData.raceTime-TimeSpan.FromSeconds(60));
					float percFromLowTime = 1.0f;
					if(extra > TimeSpan.FromSeconds(0)) {
						if(extra >= TimeSpan.FromSeconds(60)) {
							percFromLowTime = 1f;
						} else {
							percFromLowTime = 1.0f+(float)(60-extra.TotalSeconds)/30.0f;
						}
					}
					
					// Base plus equipment bonus is floored at 1 before scaling; free races then
					// keep a tenth, and the result is never below 2.
					int amt = (int)(Math.Max(1,BaseExperience+EquipmentBonusExperience) * percFromLowTime);

                    if (isFree)
                        amt /= 10;
					amt = Math.Max(amt, 2);
					
					return amt;
				}
			}
		}
		#endregion
		#region Trick Cash
		public int TrickCash {
			get {
				if(gameSettings == null || raceData == null) return 1;

				int score = 0;
				for (int i = 0; i < raceData.jumpPoints.Count; i++) {
					score += raceData.jumpPoints [i];
				}

				// Beyond maxTricksPerRun, the summed score is scaled down to that many tricks'
				// worth: with a cap of 5, 10 jumps totalling 400 count as 400 * 5 / 10 = 200.
				if(raceData.jumpPoints.Count > gameSettings.maxTricksPerRun) {
					score *= gameSettings.maxTricksPerRun;
					score /= raceData.jumpPoints.Count;
				}

				// Square-root growth makes more trick score pay ever less: a score of 49 gives 10
				// + 7 * 25 / 7 = 35.
				float preMul = 10.0f+(float)Math.Sqrt(score)*25.0f/7.0f;

                float mpl = gameSettings.trickMultiplier;
                if (isFree)
                    mpl *= 0.1f;

                // With score 49, a multiplier of 1 and a paid race, this is round(1.75 *
                // BaseCash), and never less than 1.
                return Math.Max(1, (int)Math.Round(preMul * 0.05f * mpl * BaseCash));
			}
		}

		// For collectible runs ONLY; gets how much cash the given collectible type is worth for this run
		// Also subtracts it from the remaining cash, so the next type will be a reflection of when this type ran out
		public int GetCollectibleTypeCash(CollectibleType type) {
			// The per-type list is indexed by the CollectibleType value cast to int, and every
			// type with points is first set aside 1 cash.
			if(raceData == null || gameSettings == null || typedCollectiblePoints == null) return 0;
			
			System.Collections.Generic.List<int> giveAwayPointsByType = new System.Collections.Generic.List<int>();

			int numTypes = 0;
			for(int i = 0; i < typedCollectiblePoints.Count; i++) {
				giveAwayPointsByType.Add(ConvertCollectiblePointsToCash(typedCollectiblePoints[i]));
				if(giveAwayPointsByType[giveAwayPointsByType.Count-1] > 0) {
					numTypes++;
				}
			}
			int remainingCash = CollectibleCash;

            // When there is less cash than types with points, only that many types get their 1 and
            // nothing remains to share.
            if (remainingCash < numTypes) {
				numTypes = remainingCash;
				remainingCash = 0;
			} else {
				remainingCash -= numTypes;
			}

			// Types before the requested one take their full share (less their reserved 1) from
			// what remains. Example: type cash [5, 3] and CollectibleCash 6 reserve 2 and leave 4;
			// type 0 gets min(4 + 1, 5) = 5, and type 1 gets 1, since type 0 used the other 4.
			for (int i = 0; i < giveAwayPointsByType.Count; i++) {
				if((int)type == i) {
					return Math.Min(remainingCash + (numTypes > 0 ? 1 : 0), giveAwayPointsByType[i]);
				} else {
					int amount = giveAwayPointsByType[i];
					if(amount == 0) continue;
					if(numTypes > 0) {
						numTypes--;
						amount--;
					}
					if(remainingCash >= amount) {
						remainingCash -= amount;
					} else {
						remainingCash = 0;
					}
				}
			}
			return 0;
		}
		public int CollectibleCash {
			get {
				return ConvertCollectiblePointsToCash(collectiblePoints);
			}
		}
		int ConvertCollectiblePointsToCash(int points) {
			if(gameSettings == null) return 0;
			// Points of 0 or less pay nothing; any positive points pay at least 1, even when the
			// product rounds down to 0.
			if (points <= 0) return 0;
			
			return Math.Max (1, (int)Math.Floor (points * gameSettings.collectibleMultiplier * BaseCash));
		}
		
		public int LeftoverCollectiblePoints {
			get {
				// Divides the paid cash by the same per-point rate to find the points it used; the
				// floor and the minimum of 1 make this differ from collectiblePoints. Example: 3
				// points at a rate of 0.4 pay floor(1.2) = 1, which uses 2 points and leaves 1.
				int usedPoints = (int)(CollectibleCash/(BaseCash*gameSettings.collectibleMultiplier));
				return Math.Max(0,collectiblePoints-usedPoints);
			}
		}
		
		public int EquipmentBonusCash {
			get {
				if(gameSettings == null || secureProfileData == null) return 0;
				float bonusPerc = secureProfileData.stats.GetSum(Stat.MoneyGainRate)/100f;
				
				int val = 0;
				// The bonus percent applies to whichever cash source the race type pays:
				// collectible cash or trick cash.
				if(IsCollectible) {
					val = CollectibleCash;
				} else {
					val = TrickCash;
				}
				
				return (int)Math.Round(bonusPerc * val);
			}
		}
		
		public int TotalCash {
			get {
				if(raceData == null || gameSettings == null) return 1;
				
				// Collectible races can total 0 when no points were collected; trick races always
				// pay at least 1.
				if(IsCollectible) {
					return CollectibleCash+EquipmentBonusCash;
				} else {
					return Math.Max(1,TrickCash+EquipmentBonusCash);
				}
			}
		}
		#endregion CASH
		#region DIAMONDS

		public int ProDiamonds {
			get {
				if(ProsData == null || gameSettings == null || gameSettings.proDiamonds == null || secureProfileData == null) return 0;
				
				int diamondsAwarded = 0;
				// Pays only pros beaten beyond today's earlier count. Example: originalProCount 2,
				// prosBeaten 4 and proDiamonds [1, 1, 2, 3, 5] give 2 + 3 = 5; indices past the
				// array's end pay nothing.
				for (int i = originalProCount; i < gameSettings.proDiamonds.Length && i < ProsData.prosBeaten; i++) {
					diamondsAwarded += gameSettings.proDiamonds[i];
				}
				
				return diamondsAwarded;
			}
		}
		#endregion DIAMONDS

		public int TotalStatPoints {
			get {
				// Stat points are granted per level gained in this race, and never negative.
				return Math.Max(0, NewLevel - OldLevel) * gameSettings.statPointsPerLevel;
			}
		}
	}
}
