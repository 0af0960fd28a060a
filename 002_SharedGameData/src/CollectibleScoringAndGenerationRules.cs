using System;
using System.Collections.Generic;

namespace SharedGameData {
	/// <summary>
	/// Identifies a group by its id and type together. The same id under another type is a
	/// different group.
	/// </summary>
	public struct UniqueCollectibleGroupIdentifier {
		public int groupId;
		public CollectibleType groupType;
		
		public UniqueCollectibleGroupIdentifier(int groupId, CollectibleType groupType) {
			this.groupId = groupId;
			this.groupType = groupType;
		}
		
		public override bool Equals (object obj)
		{
			if(!(obj is UniqueCollectibleGroupIdentifier)) return false;
			
			return this == (UniqueCollectibleGroupIdentifier) obj;
		}
		public override int GetHashCode ()
		{
			// The id is shifted before the XOR so that it mixes with the type's hash rather than
			// cancelling against small type values.
			return (groupId.GetHashCode() << 4) ^ groupType.GetHashCode ();
		}
		public static bool operator == (UniqueCollectibleGroupIdentifier a, UniqueCollectibleGroupIdentifier b) {
			if(object.ReferenceEquals (a,null)) return object.ReferenceEquals (b,null);
			if(object.ReferenceEquals (b,null)) return false;
			
			return a.groupId == b.groupId && a.groupType == b.groupType;
		}
		public static bool operator != (UniqueCollectibleGroupIdentifier a, UniqueCollectibleGroupIdentifier b) {
			return !(a == b);
		}
	}
	
	[Serializable]
	public class PerTypeCollectibleRules {
		public CollectibleType type = CollectibleType.Green;

		public int minimumGroupCount = 2;
		public int maximumGroupCount = 4;
		
		public int[] wholeSetScoreArray;
		public int[] allInOneBonusArray;

		public int diamondValue = 1;
		public int singleCollectibleScore = 1;
	}
	
	[Serializable]
	public class CollectibleScoringAndGenerationRules {
		public int totalMinimumGroupCount = 8;
		public int totalMaximumGroupCount = 12;
		
		public int maximumGroupCollectibleCount = 10;

		public PerTypeCollectibleRules[] perTypeRules = new PerTypeCollectibleRules[] {};

		/// <summary>
		/// Returns the first rule matching the type, or null if no rule matches.
		/// </summary>
		public PerTypeCollectibleRules GetPerTypeRules(CollectibleType type) {
			PerTypeCollectibleRules result = null;
			for(int i = 0; i < perTypeRules.Length; i++) {
				if(perTypeRules[i].type == type) {
					result = perTypeRules[i];
					break;
				}
			}
			return result;
		}
		
		// Generates 'normally' (i.e. random array based off of date)
		public List<UniqueCollectibleGroupIdentifier> Generate(List<UniqueCollectibleGroupIdentifier> groupsAvailable, DateTime raceStartTime) {
			DateTime reducedDateTimeToConstantDate = raceStartTime.Date;
			// The seed is the whole number of days since a fixed date, so every caller gets the
			// same picks for the same race day. The time of day is dropped.
			int totalDays = (int)(reducedDateTimeToConstantDate-new DateTime(2000,12,22,0,0,0,DateTimeKind.Utc)).TotalDays;
			
			System.Random random = new System.Random(totalDays);
			
			List<List<UniqueCollectibleGroupIdentifier>> availableGroupsByType = new List<List<UniqueCollectibleGroupIdentifier>>();
			for(int i = 0; i < perTypeRules.Length; i++) {
				List<UniqueCollectibleGroupIdentifier> avail = new List<UniqueCollectibleGroupIdentifier>();
				for(int j = 0; j < groupsAvailable.Count; j++) {
					if(groupsAvailable[j].groupType == perTypeRules[i].type) {
						avail.Add(groupsAvailable[j]);
					}
				}
				availableGroupsByType.Add(avail);
			}
			
			// Throw in a little sense of guarantee
			List<int> numOfEachTypeAiming = new List<int>();
			int currentNumOfTotal = 0;
			for(int i = 0; i < perTypeRules.Length; i++) {
				int minimum = perTypeRules[i].minimumGroupCount;
				// A type can never aim for more groups than are available, even if fewer than the
				// minimum are available.
				int maximum = Math.Min(availableGroupsByType[i].Count,perTypeRules[i].maximumGroupCount);
				
				int curAmtAiming = Math.Min(minimum, maximum);
				if(minimum < maximum) {
                    // Random.Next excludes its upper bound, hence the + 1.
                    curAmtAiming = random.Next(minimum, maximum + 1);
				}
				
				numOfEachTypeAiming.Add(curAmtAiming);
				currentNumOfTotal += curAmtAiming;
			}
			
			// Each pass takes at most one from every type that is above its minimum, so the cuts
			// are spread out. If no type can give one up, the total may stay above the maximum.
			while(currentNumOfTotal > totalMaximumGroupCount) {
				// Fix it -- and try in a fair way.
				// If we can't find an index to remove from, the rules are screwy and we just might not be able to make the count min/max work
				bool found = false;
				for(int j = 0; j < perTypeRules.Length; j++) {
					if(numOfEachTypeAiming[j] > perTypeRules[j].minimumGroupCount) {
						numOfEachTypeAiming[j] = numOfEachTypeAiming[j]-1;
						currentNumOfTotal--;
						found = true;
						if(currentNumOfTotal <= totalMaximumGroupCount) break;
					}
				}
				if(!found) break; // 2015-01-15: Fallback: just give up
			}
			// Same as above, but adding at most one per type, up to what is available. The total
			// may stay below the minimum.
			while(currentNumOfTotal < totalMinimumGroupCount) {
				// Fix it -- and try in a fair way.
				bool found = false;
				for(int j = 0; j < perTypeRules.Length; j++) {
					if(numOfEachTypeAiming[j] < Math.Min(availableGroupsByType[j].Count,perTypeRules[j].maximumGroupCount)) {
						numOfEachTypeAiming[j] = numOfEachTypeAiming[j]+1;
						currentNumOfTotal++;
						found = true;
						if(currentNumOfTotal >= totalMinimumGroupCount) break;
					}
				}
				if(!found) break; // 2015-01-15: Fallback: just give up
			}
			
			// Construct order
			List<UniqueCollectibleGroupIdentifier> groupsToBeRun = new List<UniqueCollectibleGroupIdentifier>();
			for(int i = 0; i < perTypeRules.Length; i++) {
				if(numOfEachTypeAiming[i] == 0) continue;
				
				// This gives 0.3 of spacing between each pair of picks. For example, 3 picks
				// reserve 0.6, plus their three random gaps and up to 0.3 of lead-in.
				double maximumPossible = (0.3*(numOfEachTypeAiming[i]-1)); // Max distance between each type
				// If numOfEachTypeAimed == 0, the value would be -0.3 and cause problems
				// If == 1, it would be zero. Thankfully we just checked for that so we know we're never in that trouble.
				
				List<double> rndDoubleForEachItem = new List<double>();
				for(int j = 0; j < numOfEachTypeAiming[i]; j++) {
					double ss = random.NextDouble();
					rndDoubleForEachItem.Add(ss);
					maximumPossible += ss;
				}
				maximumPossible += random.NextDouble()*0.3; // Add in some overhead for the beginning
				
				// Now we space them out proportionally to where they were on the randon sequence:
				double curDist = 0;
				for(int j = 0; j < numOfEachTypeAiming[i]; j++) {
					curDist += rndDoubleForEachItem[j];
					
					// The cumulative position as a fraction of the span maps to an index into the
					// remaining groups.
					int indexToRemove = (int)((curDist/maximumPossible)*availableGroupsByType[i].Count); // Given in percent
					if(indexToRemove >= availableGroupsByType[i].Count) {
						// This shouldn't happen, but we're redundant here
						indexToRemove = availableGroupsByType[i].Count-1;
					}
					
					groupsToBeRun.Add(availableGroupsByType[i][indexToRemove]);
					// Removing the pick prevents the same group from being chosen twice. It also
					// shifts later indices for the next pick.
					availableGroupsByType[i].RemoveAt(indexToRemove);
					curDist += 0.3; // Add in 'overhead' to space them apart
				}
			}
			
			return groupsToBeRun;
		}
		
		// COLLECTIBLES
		public int ScoreGroup(CollectibleGroupState group) {
			PerTypeCollectibleRules rules = GetPerTypeRules(group.groupType);
			if(rules == null) return 0;

			int score = 0;
			// The count is capped by the group's size and by the global per-group maximum.
			int numCollected = Math.Min(group.idsCollected.Count, Math.Min(group.groupCollectibleCount, maximumGroupCollectibleCount));
			score += numCollected*rules.singleCollectibleScore;
			
			if(group.idsCollected.Count >= group.groupCollectibleCount) {
				// Full set
				
				// Bonus
				if(rules.wholeSetScoreArray != null && rules.wholeSetScoreArray.Length > 0) {
					// The index is the group size, clamped to the array's last entry.
					score += rules.wholeSetScoreArray[Math.Min(group.groupCollectibleCount,rules.wholeSetScoreArray.Length-1)];
				}

				// Special
				if(group.allInOneBonus && rules.allInOneBonusArray != null && rules.allInOneBonusArray.Length > 0) {
					score += rules.allInOneBonusArray[Math.Min(group.groupCollectibleCount,rules.allInOneBonusArray.Length-1)];
				}
			}
			
			return score;
		}
	}
}
