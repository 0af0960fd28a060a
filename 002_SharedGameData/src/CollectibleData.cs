namespace SharedGameData
{
	using PlayerIOClient;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// One collectible group's progress; ids in idsCollected are indexes into the group, kept
	/// sorted and unique by the merge in CollectibleData.AddRun.
	/// </summary>
	[Serializable]
	public class CollectibleGroupState : BaseData
	{
		#region Variables

		public int groupId = 0;
		public CollectibleType groupType = CollectibleType.Green;

		public int groupCollectibleCount = 1;

		public List<int> idsCollected = new List<int>();

		public bool allInOneBonus = false;

		#endregion
		
		#region BaseData

		public sealed override void Load(PlayerIOClient.DatabaseObject dbObj)
		{
 			// Each field is read only when present, so a record missing a key keeps the current or
 			// default value.
 			if (dbObj.Contains("groupId"))
				groupId = dbObj.GetInt("groupId");

			if (dbObj.Contains("groupType"))
				groupType = (CollectibleType)dbObj.GetInt("groupType");

			if (dbObj.Contains("groupCollectibleCount"))
				groupCollectibleCount = dbObj.GetInt("groupCollectibleCount");

			// The list is cleared only when the key exists; without it the previous ids stay.
			if (dbObj.Contains("idsCollected"))
			{
				idsCollected.Clear();

				DatabaseArray arr = dbObj.GetArray("idsCollected");
				for(int i = 0; i < arr.Count; ++i)
				{
					// Holes in the database array are skipped rather than read as zero.
					if (arr.Contains(i))
					{
						idsCollected.Add(arr.GetInt(i));
					}
				}
			}

			if (dbObj.Contains("allInOneBonus"))
				allInOneBonus = dbObj.GetBool("allInOneBonus");
		}
		
		public sealed override void Save(PlayerIOClient.DatabaseObject dbObj)
		{
 			dbObj.Set("groupId", groupId);
			dbObj.Set("groupType", (int)groupType);
			dbObj.Set("groupCollectibleCount", groupCollectibleCount);
			DatabaseArray arr = new DatabaseArray();
			for(int i = 0; i < idsCollected.Count; ++i)
			{
				arr.Set(i, idsCollected[i]);
			}
			dbObj.Set("idsCollected", arr);
			dbObj.Set("allInOneBonus", allInOneBonus);
		}

		protected sealed override void ReadFromBytes(System.IO.BinaryReader br)
		{
			groupId = br.ReadInt32();
			groupType = (CollectibleType)br.ReadInt32();
			groupCollectibleCount = br.ReadInt32();

			idsCollected.Clear();
			// A count of -1 marks a null or oversized list on write; any negative count leaves the
			// list empty.
			short nrOfIds = br.ReadInt16();
			if (nrOfIds >= 0)
			{
				for(int i = 0; i < nrOfIds; ++i)
				{
					// Ids travel as single bytes, so only ids 0 to 255 survive a round trip; 300
					// would come back as 44.
					idsCollected.Add(br.ReadByte());
				}
			}

			allInOneBonus = br.ReadBoolean();
		}

		protected sealed override void WriteToBytes(System.IO.BinaryWriter bw)
		{
			bw.Write(this.groupId);
			bw.Write((int)this.groupType);
			bw.Write(this.groupCollectibleCount);
			// The count is written as a short, so more than 32767 ids cannot be encoded and are
			// sent as -1 instead.
			if (this.idsCollected == null || this.idsCollected.Count > short.MaxValue)
			{
				bw.Write((short)-1);
			}
			else
			{
				bw.Write((short)this.idsCollected.Count);
				for(int i = 0; i < this.idsCollected.Count; ++i)
				{
					// The cast keeps only the low byte of each id; this must match the ReadByte on
					// the reading side.
					bw.Write((byte)this.idsCollected[i]);
				}
			}
			bw.Write(this.allInOneBonus);
		}

		#endregion
	}

	/// <summary>
	/// All collectible data persistent over all games.
	/// </summary>
	[Serializable]
	public class CollectibleData : BaseData
	{
		#region Public Variables

		/// <summary>
		/// The day of the points;
		/// </summary>
		public DateTime startDate;
		
		/// <summary>
		/// The total points in this period.
		/// </summary>
		public int totalPoints;

		/// <summary>
		/// The points gained today on this device.
		/// </summary>
		public int dayPoints;

		/// <summary>
		/// The total points that have not yet been reported to the server.
		/// </summary>
		public int uncountedPoints;
		
		/// <summary>
		/// The diamonds gathered today.
		/// </summary>
		public int dayDiamonds;

		/// <summary>
		/// The total number of diamonds.
		/// </summary>
		public int totalDiamonds;

		/// <summary>
		/// The amount of diamonds not yet collected and not yet told to the server to be included in the leaderboard tally.
		/// </summary>
		public int uncountedDiamonds;

		/// <summary>
		/// The collected groups. This is reset when clearing the data for today.
		/// </summary>
		public List<CollectibleGroupState> groups = new List<CollectibleGroupState>();

		#endregion

		#region Transient runtime (do not reset when clearing the data for today.)

		/// <summary>
		/// The amount of new points. This is reset to zero after reporting when returning from a game.
		/// </summary>
		public int newPoints = 0;

		/// <summary>
		/// The number of new points per type. This is reset to zero after reporting when returning from a game.
		/// </summary>
		public List<int> newTypedPoints = new List<int>();

		/// <summary>
		/// The amount of new diamonds. This is reset to zero after reporting when returning from a game.
		/// </summary>
		public int newDiamonds = 0;

		#endregion

		#region Initialization
		/// <summary>
		/// This class holds all collectible data. You can use this to store things locally and to cache data in PlayerIO as well as for the server to report how far you got in a game.
		/// </summary>
		public CollectibleData()
		{
			totalPoints = 0;
			uncountedPoints = 0;

			// The start date is set to a date in the past so that the first ClearToday with a real
			// day always differs and resets.
			ClearToday(new DateTime(DateTime.UtcNow.Year - 1, DateTime.UtcNow.Month, 1));
		}

		/// <summary>
		/// Clears today's points and groups if the start date has changed.
		/// </summary>
		public void ClearToday(DateTime startDate)
		{
			// Only the day counts: the stored start date is the argument's Date part.
			if (startDate.Date == this.startDate)
			{
				//Nothing changed.
				return;
			}

			this.startDate = startDate.Date;
			dayPoints = 0;

			// Only today's points and groups are reset; totals, uncounted and diamond counts carry
			// over.
			this.groups = new List<CollectibleGroupState>();
		}

		#endregion

		/// <summary>
		/// Gets the group state.
		/// </summary>
		/// <returns>The group state.</returns>
		/// <param name="identifier">Group type and identifier.</param>
		public CollectibleGroupState GetGroupState(UniqueCollectibleGroupIdentifier identifier)
		{
			CollectibleGroupState existing = null;
			for(int i = 0; i < groups.Count; ++i)
			{
				if (groups[i].groupType == identifier.groupType && groups[i].groupId == identifier.groupId)
				{
					existing = groups[i];
					break;
				}
			}

			return existing;
		}

		/// <summary>
		/// Adds the run (data).
		/// </summary>
		/// <param name="rules">Rules.</param>
		/// <param name="runData">Run data.</param>
		public void AddRun(CollectibleScoringAndGenerationRules rules, SingleRunCollectibleData runData)
		{
			bool validationError = false;

			List<int> oldTypedPoints;

			// The baseline is the larger of the stored day points and a recount, so a lower
			// recount never drops points already granted.
			int oldScore = System.Math.Max(this.dayPoints, DetermineScore(rules, out oldTypedPoints));

			for(int g = 0; g < runData.groups.Count; ++g)
			{
				CollectibleGroupState group = runData.groups[g];

				CollectibleGroupState existing = null;
				int groupCountForSameType = 0;

				// The count of same-type groups stops at the match, but it only matters when no
				// match is found, and then it is the full count.
				for(int i = 0; i < groups.Count; ++i)
				{
					if (groups[i].groupType == group.groupType)
					{
						++groupCountForSameType;
						
						if (groups[i].groupId == group.groupId)
						{
							existing = groups[i];
							break;
						}
					}
				}

				if (existing == null)
				{
					// New groups beyond the overall or per-type limit are rejected and the rest of
					// the run is still merged.
					if (groups.Count >= rules.totalMaximumGroupCount)
					{
						validationError = true;
						continue;
					}

					// A type with no per-type rule gets a limit of 0, so no group of that type can
					// ever be added.
					int allowedGroupCountForType = 0;
					for(int i = 0; i < rules.perTypeRules.Length; ++i)
					{
						if (rules.perTypeRules[i].type == group.groupType)
						{
							allowedGroupCountForType = rules.perTypeRules[i].maximumGroupCount;
							break;
						}
					}
					if (groupCountForSameType >= allowedGroupCountForType)
					{
						validationError = true;
						continue;					
					}

					existing = new CollectibleGroupState();
					existing.groupId = group.groupId;
					existing.groupType = group.groupType;
					// The stored count is capped by the rules; if the run reports more than the
					// cap, the check below rejects the group's ids.
					existing.groupCollectibleCount = System.Math.Min(rules.maximumGroupCollectibleCount, group.groupCollectibleCount);
					groups.Add(existing);
				}

				if (existing.groupCollectibleCount != group.groupCollectibleCount)
				{
					//Overflow: Reporting different collectible counts for old and new states.
					validationError = true;
					continue;
				}

				bool oldStateWasEmptySet = existing.idsCollected.Count == 0;

				existing.idsCollected.AddRange(group.idsCollected);

				// Sorting lets the scan below find duplicates as neighbours: ids [0,2,2,5] with
				// count 4 keep [0,2].
				existing.idsCollected.Sort();

				int prevElem = -1;
				for(int i = 0; i < existing.idsCollected.Count; ++i)
				{
					// Removes duplicates and ids at or past the group size; negative ids pass this
					// check because prevElem starts at -1.
					if (existing.idsCollected[i] <= prevElem || existing.idsCollected[i] >= existing.groupCollectibleCount)
					{
						//Duplicate or overflow.
						validationError = true;

						existing.idsCollected.RemoveAt(i);
						--i;
					}
					else
						prevElem = existing.idsCollected[i];
				}

				//This is the all in one bonus for obtaining the entire set at any time.
				if (group.allInOneBonus)
				{
					// The bonus needs the whole set collected in this one run, onto a group that
					// had nothing before.
					if (oldStateWasEmptySet && existing.idsCollected.Count >= existing.groupCollectibleCount)
					{
						existing.allInOneBonus = true;
					}
					else
					{
						//An all in one bonus that was not all in one!
						validationError = true;
					}
				}
			}

			// Day points never decrease; newPoints is the gain over the baseline, for example 120
			// after and 100 before gives 20.
			this.dayPoints = System.Math.Max(oldScore, DetermineScore(rules, out this.newTypedPoints));
			this.newPoints = this.dayPoints - oldScore;

			// Per-type gains are the recount minus the earlier recount, not minus the stored day
			// points, so they may not sum to newPoints.
			for(int t = 0; t < newTypedPoints.Count && t < oldTypedPoints.Count; ++t)
			{
				this.newTypedPoints[t] -= oldTypedPoints[t];
			}

			Print.Log("newPoints " + newPoints + " day points " + dayPoints + " old poitns " + oldScore);

			// Totals and unreported points only ever grow by the non-negative gain.
			this.totalPoints += newPoints;
			this.uncountedPoints += newPoints;

			if (validationError)
			{
				Print.LogError("Ignored some of the SingleRunCollectibleData reported because it reported erroneous collectibles (or existing data was erroneous).");
			}
		}

		/// <summary>
		/// typedPoints is indexed by the enum value of the group type, so the per-type rules must
		/// cover every type value in order.
		/// </summary>
		private int DetermineScore(CollectibleScoringAndGenerationRules rules, out List<int> typedPoints)
		{
			//Now determine non-decreasing score based on the result.
			typedPoints = new List<int>();
			for(int t = 0; t < rules.perTypeRules.Length; ++t)
			{
				typedPoints.Add(0);
			}

			int score = 0;
			for(int i = 0; i < groups.Count; ++i)
			{
				int groupScore = rules.ScoreGroup(groups[i]);
				score += groupScore;
				typedPoints[(int)groups[i].groupType] = typedPoints[(int)groups[i].groupType] + groupScore;
			}
			return score;
		}

		public float GetCollectedPercent()
		{
			int collectibleCount = 0;
			int collectedCount = 0;

			for(int i = 0; i < groups.Count; ++i)
			{
				collectibleCount += groups[i].groupCollectibleCount;
				collectedCount += groups[i].idsCollected.Count;
			}

			// With no groups nothing is collected, so the share is 0.
			return collectibleCount == 0 ? 0f : collectedCount / (float)collectibleCount;
		}

		public int GetNumCollected()
		{
			int collectedCount = 0;
			
			for(int i = 0; i < groups.Count; ++i)
			{
				collectedCount += groups[i].idsCollected.Count;
			}

			return collectedCount;
		}

		#region BaseData

		public sealed override void Load(PlayerIOClient.DatabaseObject dbObj)
		{
			if (dbObj.Contains("startDate"))
				startDate = dbObj.GetDateTime("startDate");

			if (dbObj.Contains("totalPoints"))
				totalPoints = dbObj.GetInt("totalPoints");

			if (dbObj.Contains("dayPoints"))
				dayPoints = dbObj.GetInt("dayPoints");

			if (dbObj.Contains("uncountedPoints"))
				uncountedPoints = dbObj.GetInt("uncountedPoints");

			if (dbObj.Contains("totalDiamonds"))
				totalDiamonds = dbObj.GetInt("totalDiamonds");

			if (dbObj.Contains("dayDiamonds"))
				dayDiamonds = dbObj.GetInt("dayDiamonds");

			if (dbObj.Contains("uncountedDiamonds"))
				uncountedDiamonds = dbObj.GetInt("uncountedDiamonds");

			if (dbObj.Contains("groups"))
			{
				groups.Clear();
				DatabaseArray arr = dbObj.GetArray("groups");
				for(int i = 0; i < arr.Count; ++i)
				{
					if (arr.Contains(i))
					{
						CollectibleGroupState state = new CollectibleGroupState();
						state.LoadFromDatabaseObject(arr.GetObject(i));
						groups.Add(state);
					}
				}
			}
		}
		
		public sealed override void Save(PlayerIOClient.DatabaseObject dbObj)
		{
			dbObj.Set("startDate", startDate);

			dbObj.Set("totalPoints", totalPoints);
			dbObj.Set("dayPoints", dayPoints);
			dbObj.Set("uncountedPoints", uncountedPoints);

			dbObj.Set("totalDiamonds", totalDiamonds);
			dbObj.Set("dayDiamonds", dayDiamonds);
			dbObj.Set("uncountedDiamonds", uncountedDiamonds);

			DatabaseArray arr = new DatabaseArray();
			for(int i = 0; i < groups.Count; ++i)
			{
				PlayerIOClient.DatabaseObject obj =  new DatabaseObject();
				groups[i].SaveToDatabaseObject(obj);
				arr.Set(i, obj);
			}
			dbObj.Set("groups", arr);
		}

		#endregion
	}

	/// <summary>
	/// Collectibles gathered in one run, later merged into the day state by CollectibleData.AddRun.
	/// </summary>
	[Serializable]
	public class SingleRunCollectibleData : BaseData
	{
		#region Public Data

		public List<CollectibleGroupState> groups;

		#endregion

		#region Initialization
		/// <summary>
		/// This class holds the collectible data for a singel round.
		/// </summary>
		public SingleRunCollectibleData()
		{
			this.Clear();
		}

		/// <summary>
		/// Clears the data for the next round.
		/// </summary>
		public void Clear()
		{
			this.groups = new List<CollectibleGroupState>();
		}

		#endregion

		/// <summary>
		/// Network-only payload; it has no database form, so Load and Save throw.
		/// </summary>
		public sealed override void Load(DatabaseObject dbObj)
		{
			throw new InvalidOperationException();
		}

		public sealed override void Save(DatabaseObject dbObj)
		{
			throw new InvalidOperationException();
		}

		#region Functions

		/// <summary>
		/// Returns the existing group for this id and type; the count given here applies only when
		/// a new group is created.
		/// </summary>
		public CollectibleGroupState AddEmptyGroup(int groupId, CollectibleType groupType, int groupCollectibleCount)
		{
			CollectibleGroupState state = null;
			for(int i = 0; i < groups.Count; ++i)
			{
				if (groups[i].groupId == groupId && groups[i].groupType == groupType)
				{
					state = groups[i];
					break;
				}
			}

			if (state == null)
			{
				state = new CollectibleGroupState();
				state.groupId = groupId;
				state.groupType = groupType;
				state.groupCollectibleCount = groupCollectibleCount;
				this.groups.Add(state);
			}

			return state;
		}

		/// <summary>
		/// Collects the collectible.
		/// </summary>
		/// <param name="groupId">Group identifier.</param>
		/// <param name="collectibleId">Collectible identifier.</param>
		/// <param name="completedSet">Set to true if you got the entire set.</param>
		public void Collect(int groupId, CollectibleType groupType, int groupCollectibleCount, int collectibleId, bool allowAllInOne, out bool completedSet, out bool completedType)
		{
			completedSet = false;
			completedType = false;

			// Ids must lie in 0 to groupCollectibleCount - 1, matching the range AddRun enforces.
			if (collectibleId < 0 || collectibleId >= groupCollectibleCount)
			{
				Print.LogError("SingleRunCollectibleData.Collect(): collectibleId out of range: "+collectibleId+" groupCollectibleCount=" + groupCollectibleCount);
				return;
			}

			CollectibleGroupState state = AddEmptyGroup(groupId, groupType, groupCollectibleCount);

			//Already collected in this group.
			if (state.idsCollected.Contains(collectibleId))
			{
				Print.LogError("SingleRunCollectibleData.Collect(): collectibleId "+collectibleId+" already collected in group "+ groupId+" type=" + groupType);
				return;
			}
			
			// Any stored id that is out of range for the count given now stops the collect.
			for(int i = 0; i < state.idsCollected.Count; ++i)
			{
				if (state.idsCollected[i] >= groupCollectibleCount)
				{
					Print.LogError("SingleRunCollectibleData.Collect(): Old collectibleId out of range: "+state.idsCollected[i]+" groupCollectibleCount=" + groupCollectibleCount);
					return;
				}
			}

			if (state.idsCollected.Count >= state.groupCollectibleCount)
				Print.LogWarning("SingleRunCollectibleData.Collect(): Detected duplicate or out of range collectibles in group " + groupId);

			state.idsCollected.Add(collectibleId);
			state.idsCollected.Sort();

			// Finishing the set sets the bonus flag only when allowed; completedType stays true
			// only if every group of this type in the run is full.
			if (state.idsCollected.Count >= state.groupCollectibleCount)
			{
				state.allInOneBonus |= allowAllInOne;

				completedSet = true;
				completedType = true;
				for (int i = 0; i < groups.Count; ++i)
				{
					if (groups[i].groupType == groupType)
					{
						completedType &= groups[i].idsCollected.Count == groups[i].groupCollectibleCount;
					}
				}
			}
		}

		/// <summary>
		/// Gets the group state.
		/// </summary>
		/// <returns>The group state.</returns>
		/// <param name="identifier">Group type and identifier.</param>
		public CollectibleGroupState GetGroupState(UniqueCollectibleGroupIdentifier identifier)
		{
			CollectibleGroupState existing = null;
			for(int i = 0; i < groups.Count; ++i)
			{
				if (groups[i].groupType == identifier.groupType && groups[i].groupId == identifier.groupId)
				{
					existing = groups[i];
					break;
				}
			}

			return existing;
		}

		#endregion

		#region Serialization to Bytes (For faster serialization and deserialization for when playing online...)

		protected override void ReadFromBytes(System.IO.BinaryReader br)
		{
			this.groups.Clear();

			// Each group is length-prefixed so it is read from its own byte block; a negative
			// length marks a group that was not written and is skipped.
			short nrOfCollectible = br.ReadInt16();
			if (nrOfCollectible >= 0)
			{
				for(short i = 0; i < nrOfCollectible; ++i)
				{
					short nrOfBytesInSerialCollectible = br.ReadInt16();
					if (nrOfBytesInSerialCollectible >= 0)
					{
						byte[] serialCollectible = br.ReadBytes(nrOfBytesInSerialCollectible);

						CollectibleGroupState collectible = new CollectibleGroupState();
						collectible.ReadFromBytes(serialCollectible);
						this.groups.Add(collectible);
					}
				}
			}
		}

		protected override void WriteToBytes(System.IO.BinaryWriter bw)
		{
			if (this.groups == null || this.groups.Count > short.MaxValue)
			{
				bw.Write((short)-1);
			}
			else
			{
				bw.Write((short)this.groups.Count);

				for(int i = 0; i < this.groups.Count; ++i)
				{
					byte[] bytes = groups[i].WriteToBytes();
					// Lengths over 32767 cannot fit the short prefix and are written as -1.
					if (bytes == null || bytes.Length > short.MaxValue)
					{
						bw.Write((short)-1);
					}
					else
					{
						bw.Write((short)bytes.Length);
						bw.Write(bytes);
					}
				}
			}
		}

		#endregion
	}
}
