using System;
using System.Linq;
using PlayerIOClient;
using System.Collections.Generic;
using UnityEngine;

namespace SharedGameData
{
	/// <summary>
	/// Player profile loaded from and saved to a database object. Field names double as the
	/// database keys, so renaming a key breaks existing saved profiles.
	/// </summary>
	[Serializable()]
	public class SecureProfileData : BaseSecureProfileData
	{
		// for identifying poor players added by hand
		public bool isDummy = false;
		// marks player as a cheater
		public bool isCheater = false;
        
		// facebook display name
		public string displayName = "";
		// facebook id
		public string facebookId = "";

		// rank determines amount of xp gained per game and influences leaderboards placement
		public int rankValue = 0;

        // Coin currency
		public int cash = 0;

        // Diamond currency
        public int deferredDiamonds = 0;

        public int purchasedTickets = 0;

        public int dailyTickets = 0;
        /// <summary>
        /// Starts a year before the current month so a fresh profile has enough elapsed time for
        /// GetTickets to regenerate the full daily allowance.
        /// </summary>
        public DateTime ticketDate = new DateTime(DateTime.UtcNow.Year - 1, DateTime.UtcNow.Month, 1);
        
        /// <summary>
        /// Persisted and loaded with the rest of the profile; nothing in this class reads or
        /// changes it.
        /// </summary>
        public bool spentTicket = false;

        public Country countryId = Country.UnitedStates;

        public double elo = 0;
        public DateTime lastDateRewarded = new DateTime(DateTime.UtcNow.Year - 1, DateTime.UtcNow.Month, 1);

        public BuildType buildType = BuildType.Female;
		public DefaultItemType defaultItemType = DefaultItemType.Variant1;
		public bool isSkier = false;

        // description of character's garments/gear
        private Dictionary<SkinSlot, int> equipment = new Dictionary<SkinSlot, int>();
		
		public CollectibleData collectibles = new CollectibleData(); // collectibles
		public List<int> powerupSlot = new List<int>();  // powerups, eg explosions
		/// <summary>
		/// Fixed length 8 is the ceiling for numTrickSlots. SetEquipment and LoadDefaultEquipment
		/// write only below numTrickSlots, so it must stay at or under 8.
		/// </summary>
		public int[] trickSlotBoarder = new int[8]; // events items, eg trick boards and skis
		public int[] trickSlotSkier = new int[8];
		public List<int> buffSlot = new List<int>();     //buffs/permanent boosts 
        /// <summary>
        /// Keyed by buff item id. Entries are dropped together with their item when SetBuffSlot
        /// replaces a buff.
        /// </summary>
        public Dictionary<int, DateTime> buffTimeStamps = new Dictionary<int, DateTime>();
		
        // scoring data
		public int prosBeatenToday = 0;
		public DateTime prosBeatenDate = new DateTime(DateTime.UtcNow.Year - 1, DateTime.UtcNow.Month, 1);
		/// <summary>
		/// MaxValue means no practice time recorded yet. Saved as ticks, so it round-trips as
		/// long.MaxValue.
		/// </summary>
		public TimeSpan bestPracticeTime = TimeSpan.MaxValue;

        // the stats associated with this player
		public StatData stats = new StatData();
        // how many unused stat point the player has
		public int statPoints = 0;

		public int numPowerupSlots = 1;
        public int numTrickSlots = 2;
        public int numBuffSlots = 1;
        public int unawardedIce = 0;
		
        public int collectibleTier = 0;
        public int lifeTimeCollectionsInTier = 0;
		
		/// <summary>
		/// Fills slots 0 to 19 with item 0, meaning empty. GetEquipment, Save and
		/// LoadDefaultEquipment index the dictionary directly and rely on every slot existing.
		/// </summary>
		public SecureProfileData() 
		{
			// Slot count 20 must match the loops in LoadDefaultEquipment, Load and Save.
			for (int i = 0; i < 20; i++) 
			{
				// If the player HAS an item in this slot, don't overwrite it
				if (!equipment.ContainsKey((SkinSlot)i))
				{
					equipment[(SkinSlot)i] = 0;
				}
            }
        }

		/// <summary>
		/// Calculates the current level of the player given an array where each item represents
		/// the amount of experience to the next level. 
		/// 
		/// indexed 0-level_cap only levels 0-(level_cap-1) are accessible, index=level_cap marks the end of the ability to level up.
		/// ex. experientToLevel = [200,300], level 0 exp_for_next_level = 200, level 1 exp_for_next_level = 300,
		/// level 2 has the level_cap=2 so it has 0 for exp_for_next_level
		/// </summary>
		/// <param name="experienceToLevel">experience to level corresponding to each level</param>
		/// <returns>the player level</returns>
		public int GetLevel(int[] experienceToLevel) {
			return BaseCalculator.GetLevel(xp, experienceToLevel);
		}

		public int GetLevel(GameSettingsServerData gameSettings)
		{
			return BaseCalculator.GetLevel(xp, gameSettings);
		}

		public int GetLeague(float[] eloBracketBoundaries) {
			return BaseCalculator.GetLeague(elo, eloBracketBoundaries);
		}

		public int GetLeague(GameSettingsServerData gameSettings) {
			return BaseCalculator.GetLeague(elo, gameSettings);
		}

		/// <summary>
		/// Calculates the experience the player earned for past levels.  When the player is on level 0
		/// this will be 0 because the player has no prior experience otherwise.
		/// </summary>
		/// <returns>the experience for past levels</returns>
		public int GetExperienceForPreviousLevel(int[] experienceToLevel)
		{
			return BaseCalculator.GetExperienceForPreviousLevel(xp,experienceToLevel);
		}
		
		/// <summary>
		/// Calculates the experience the player requires to advance to the next level.
		/// If the player is on level_cap this will be 0 as no further leveling is possible.
		/// </summary>
		/// <returns>the experience for the next level</returns>
		public int GetExperienceForNextLevel(int[] experienceToLevel)
		{
			return BaseCalculator.GetExperienceForNextLevel(xp,experienceToLevel);
		}
		
		/// <summary>
		/// Returns the first boundary above the current elo. With boundaries [100, 200] and elo 150
		/// the result is 200. At or past the top it returns the last boundary, and an empty or null
		/// array gives minimumElo.
		/// </summary>
		public double GetEloForNextLeague(double minimumElo, float[] leagueBoundaries)
		{
			if (leagueBoundaries == null || leagueBoundaries.Length == 0)
			{
				return minimumElo;
			}
			for (int index = 0; index < leagueBoundaries.Length; index++)
			{
				if (elo < leagueBoundaries[index])
				{
					return leagueBoundaries[index];
				}
			}
			return leagueBoundaries[leagueBoundaries.Length - 1];
		}

		/// <summary>
		/// Returns the highest boundary strictly below elo, or minimumElo if none. Boundaries [100,
		/// 200] and elo 150 give 100. Unlike the next-league method, an empty array falls through
		/// the loop to minimumElo.
		/// </summary>
		public double GetEloForPreviousLeague(double minimumElo, float[] leagueBoundaries)
		{
			if (leagueBoundaries == null)
			{
				return minimumElo;
			}
			for (int index = leagueBoundaries.Length - 1; index >= 0; index--)
			{
				if (elo > leagueBoundaries[index])
				{
					return leagueBoundaries[index];
				}
			}
			return minimumElo;
		}

		/// <summary>
		/// Adds one daily ticket per elapsed ticketRegenTime seconds since ticketDate, up to
		/// freeDailyTickets, then adds purchasedTickets, which have no cap. With regen 3600, 2.5
		/// hours elapsed and 0 stored, the result is 2 plus purchased. Nothing here is written
		/// back, so dailyTickets and ticketDate stay unchanged.
		/// </summary>
		public int GetTickets(int freeDailyTickets, int ticketRegenTime) {

			// Shifts the current time back eight hours before comparing with ticketDate.
			DateTime now = DateTime.UtcNow.AddHours(-8); //deal with deviations to Server timezone
			int tickets = dailyTickets;

			// reset the date for picking up new tickets to the last time they got a ticket.
			DateTime ticketTimePicker = ticketDate;

			TimeSpan delta = now - ticketTimePicker;

			// Strictly greater, so a ticket is not added exactly at the regen boundary. A regen
			// time of zero or less never stops while tickets are below the cap unless the cap is
			// reached.
			while (tickets < freeDailyTickets && delta.TotalSeconds > ticketRegenTime)
			{
				tickets++;
				ticketTimePicker = ticketTimePicker.AddSeconds(ticketRegenTime);
				delta = now - ticketTimePicker;
			}
			
			return tickets + purchasedTickets;
		}

		/// <summary>
		/// Trick slots need a slotIndex below numTrickSlots, otherwise nothing is written. Buffs go
		/// through SetBuffSlot. Every call recomputes stat boosts.
		/// </summary>
		public void SetEquipment(SkinSlot slot, int item, int slotIndex = -1) 
		{
			if (SkinSlot.None == slot)
				return;

			if (SkinSlot.TricksBoards == slot)
			{
				if (slotIndex != -1 && slotIndex < numTrickSlots)
					trickSlotBoarder[slotIndex] = item;
 			}
 			else if (SkinSlot.TricksSkis == slot)
			{
				if (slotIndex != -1 && slotIndex < numTrickSlots)
					trickSlotSkier[slotIndex] = item;
			}
			else if ( SkinSlot.Buffs == slot )
			{
				//Special case. Buffs is a single slot in the Vault, but is implemented as a list internally.
			}
			else
			{
				equipment[slot] = item;
			}

			RefreshEquipment();
		}
		
		/// <summary>
		/// Equips a buff at the front of buffSlot. An item already equipped is ignored. An equipped
		/// buff sharing the new item's first stat is replaced, along with its timestamp. If the
		/// list then exceeds numBuffSlots, the last entry, the oldest, is dropped. Items absent
		/// from itemDataDict are never added. RefreshEquipment is not called here.
		/// </summary>
		public void SetBuffSlot(int item, Dictionary<String, ItemServerData > itemDataDict)
		{
			if(buffSlot.Contains(item)) return;			// don't add item if we already have it equipped

			Dictionary<int, Stat[]> buffSlotItemMap = new Dictionary<int, Stat[]>();

			// Maps each currently equipped buff to all the stats it boosts, so the overlap check
			// below can match on any of them.
			foreach (int buffItem in buffSlot)
			{
				if(itemDataDict != null && itemDataDict.ContainsKey(buffItem.ToString()))
				{
					ItemServerData itemData = itemDataDict[buffItem.ToString()];
					if(itemData != null)
					{
						if(itemData.stats.Count() > 0)
						{
							List<Stat> stats = new List<Stat>();
							foreach(StatBoost stat in itemData.stats)
							{
								stats.Add(stat.stat);
							}
							buffSlotItemMap.Add(buffItem, stats.ToArray());					// add the item and all the stats it boosts
						}
					}
				}
			}

			// before we add the new item see if there is an item already equipped that boosts
			// the same stat as the new item, first index is always the boosted stat so we only need
			// to check that element in the array
			if(itemDataDict != null && itemDataDict.ContainsKey(item.ToString()))
			{
				ItemServerData itemData = itemDataDict[item.ToString()];
				if(itemData != null)
				{
					if(itemData.stats.Count() > 0)							// we only need to check the first boost stat since it is the only boost
					{
						foreach(int buffKey in buffSlotItemMap.Keys)
						{
							if(buffSlotItemMap[buffKey].Contains(itemData.stats[0].stat))
							{
								buffSlot.Remove(buffKey);
								buffTimeStamps.Remove(buffKey);					// remove the time stamp with the item
								// Stops after one removal so the dictionary key collection is not
								// enumerated after being modified.
								break;
							}
						}
					}
				}
				// add the new item
				buffSlot.Insert(0, item);

				if (buffSlot.Count > numBuffSlots)
				{
					// get rid of the oldest buff
					buffSlot.RemoveAt(buffSlot.Count-1);
				}
			}
		}

        /// <summary>
        /// Public Accessor for the equipment dict.
        /// </summary>
        public int GetEquipment(SkinSlot slot)
        {
            // Throws for a slot outside 0 to 19, because only those keys are created.
            return equipment[slot];
        }

		public List<int> GetEquippedTricks()
		{
			// Returns a copy. Changes to it do not affect the slots until written back, as
			// MoveTrickItem does.
			return isSkier ? trickSlotSkier.ToList() : trickSlotBoarder.ToList();
		}

		/// <summary>
		/// Moves the first occurrence of the item one place, wrapping around. Moving up from index
		/// 0 in a length-8 array gives (0 + 8 - 1) % 8 = 7. Empty slots, stored as 0, are counted,
		/// so the wrap uses all 8 entries.
		/// </summary>
		public bool MoveTrickItem(int trick_item_id, bool up)
		{
			List<int> tricks = GetEquippedTricks();
			if (tricks.Contains(trick_item_id))
			{
				int direction = up ? -1 : 1;
				int old_index = tricks.IndexOf(trick_item_id);
				int new_index = (old_index + tricks.Count + direction) % tricks.Count;

				if (isSkier)
					trickSlotSkier = MoveItemToNewIndex(tricks, old_index, new_index);
				else
					trickSlotBoarder = MoveItemToNewIndex(tricks, old_index, new_index);

				return true;
			}
			else
				return false;
		}

		private int[] MoveItemToNewIndex(List<int> list, int old_index, int new_index)
		{
			int item = list[old_index];
			list.RemoveAt(old_index);
			list.Insert(new_index, item);
			return list.ToArray();
		}

        /// <summary>
        /// Fills every empty non-trick slot with a randomly chosen default item that matches its
        /// slot, build type and variant. Trick slots are filled in order from the defaults
        /// afterward. Returns early only when defaultItems is null.
        /// </summary>
        public void LoadDefaultEquipment(GameSettingsServerData settings, PayVault vault)
        {
            // make sure default items are here
            if (null == settings.defaultItems)
                return;

            List<int> matchingItems = new List<int>();

            System.Random rand = new System.Random();

            for (int i = 0; i < 20; i++)
            {
                SkinSlot thisSlot = (SkinSlot) i;

                // if we already have something in this - continue
                if (equipment[thisSlot] != 0 || 
                    (SkinSlot.None == thisSlot) || 
					(SkinSlot.TricksSkis == thisSlot) ||
					(SkinSlot.TricksBoards == thisSlot)) {
                    continue;
                }

                // clear tempary list
                matchingItems.Clear();

                // get all matches in this slot
                for (int j = 0; j < settings.defaultItems.Length; j++)
                {
                    // avoid non-existant items
                    if (vault.Has(settings.defaultItems[j].ToString()))
                    {
                        VaultItem item = vault.First(settings.defaultItems[j].ToString());
                        SkinSlot itemSlot = (SkinSlot) item.GetInt("skinSlot", 0);
                        // A missing modelType reads as 2, and a missing defaultItemType reads as
                        // 0.
                        BuildType itemModel = (BuildType) item.GetInt("modelType", 2);
                        DefaultItemType defaultItemType = (DefaultItemType)item.GetInt("defaultItemType", 0);
                        if (itemSlot == thisSlot && 
							(itemModel == buildType || itemModel == BuildType.Either) &&
							(defaultItemType == this.defaultItemType || defaultItemType == DefaultItemType.VariantAll))
                        {
                            matchingItems.Add(settings.defaultItems[j]);
                            Print.Log("Adding default item: " + item.GetString("itemName", "no default name") + " for slot " + itemSlot.ToString());
                        }
                    }
                }

                // put one of the matches on the user
                if (matchingItems.Count != 0)
                {
                    equipment[thisSlot] = matchingItems[rand.Next(matchingItems.Count)];
                }
            }
			
            foreach (var element in equipment.Keys)
            {
                Print.Log("Setting " + element.ToString() + " to " + equipment[element]);
            }

            // loop through default items again and specifically look for the trick items
            int p = 0;
            int r = 0;
			for (int j = 0; j < settings.defaultItems.Length; j++)
			{
				// avoid non-existant items
				if (vault.Has(settings.defaultItems[j].ToString()))
				{
					VaultItem item = vault.First(settings.defaultItems[j].ToString());
					SkinSlot itemSlot = (SkinSlot) item.GetInt("skinSlot", 0);

					Print.Log("checking slot for default item: " + item.GetString("itemName"));
					
                    // Trick defaults overwrite existing trick slots from index 0, in defaultItems
                    // order, up to numTrickSlots each.
                    if (itemSlot == SkinSlot.TricksBoards && p < numTrickSlots) 
					{
						trickSlotBoarder[p] = settings.defaultItems[j];
						p++;
					} 
					else if (itemSlot == SkinSlot.TricksSkis && r < numTrickSlots) 
					{
						trickSlotSkier[r] = settings.defaultItems[j];
						r++;
					}
				}
			}
			
			// Load Powerups from server settings file (no longer default powerups, just for counting)
			for (int i = 0; i < settings.initialBuffSlotCount; i++)
				powerupSlot.Add(0);
			
			RefreshEquipment();
        }


		/// <summary>
		/// Rebuilds the stat boosts from all equipped items plus buffs. Board gear counts only for
		/// boarders and ski gear only for skiers. Call it after any change to equipment, isSkier or
		/// buffSlot.
		/// </summary>
		public void RefreshEquipment() {
			List<int> items = new List<int>(equipment.Count + buffSlot.Count);

			foreach (var pair in equipment) {
				bool include = true;
				if (pair.Key == SkinSlot.Board || pair.Key == SkinSlot.Bindings || pair.Key == SkinSlot.BoardBoots) {
					include &= !isSkier;
				} else if (pair.Key == SkinSlot.Skis || pair.Key == SkinSlot.Poles || pair.Key == SkinSlot.SkiBoots) {
					include &= isSkier;
				}
				if (include) {
					items.Add(pair.Value);
				}
			}
			
			items.AddRange(buffSlot);

			stats.RefreshBoosts(items);
		}

        /// <summary>
        /// Retrieve the profile from a database object
        /// </summary>
		public override void Load(DatabaseObject dbObj)
		{
			if (dbObj.Contains("isDummy")) 
				isDummy = dbObj.GetBool("isDummy");
			
			if (dbObj.Contains("isCheater")) 
				isCheater = dbObj.GetBool("isCheater");
			
			if (dbObj.Contains("displayName"))
				displayName = dbObj.GetString("displayName");
			
			if (dbObj.Contains("facebookId"))
				facebookId = dbObj.GetString("facebookId");

			if (dbObj.Contains("rankValue")) 
				rankValue = dbObj.GetInt("rankValue");
			
			if (dbObj.Contains("cash"))
				cash = dbObj.GetInt("cash");

			if (dbObj.Contains("deferredDiamonds"))
				deferredDiamonds = dbObj.GetInt("deferredDiamonds");
			
			if (dbObj.Contains("purchasedTickets"))
				purchasedTickets = dbObj.GetInt("purchasedTickets");

			if (dbObj.Contains("dailyTickets"))
				dailyTickets = dbObj.GetInt("dailyTickets");
			
			if (dbObj.Contains("ticketDate"))
				ticketDate = dbObj.GetDateTime("ticketDate");

			if (dbObj.Contains("spentTicket"))
				spentTicket = dbObj.GetBool("spentTicket");

			if (dbObj.Contains("countryId"))
				countryId = (Country)dbObj.GetInt("countryId");
			
			if (dbObj.Contains("purchasedTickets"))
				purchasedTickets = dbObj.GetInt("purchasedTickets");

            if (dbObj.Contains("elo"))
                elo = dbObj.GetDouble("elo");

            if (dbObj.Contains("lastDateRewarded"))
                lastDateRewarded = dbObj.GetDateTime("lastDateRewarded");

            if (dbObj.Contains("buildType"))
				buildType = (BuildType) dbObj.GetInt("buildType");

			if (dbObj.Contains("defaultItemType"))
				defaultItemType = (DefaultItemType) dbObj.GetInt("defaultItemType");

			if (dbObj.Contains("isSkier"))
				isSkier = dbObj.GetBool("isSkier");
			
			if (dbObj.Contains("collectibles"))
			{
				collectibles.LoadFromDatabaseObject(dbObj.GetObject("collectibles"));
			}

			if (dbObj.Contains("prosBeatenToday"))
				prosBeatenToday = dbObj.GetInt("prosBeatenToday");

			if (dbObj.Contains("prosBeatenDate"))
				prosBeatenDate = dbObj.GetDateTime("prosBeatenDate");
			
            if (dbObj.Contains("bestPracticeTime"))
                bestPracticeTime = TimeSpan.FromTicks(dbObj.GetLong("bestPracticeTime"));

			if (dbObj.Contains("stats"))
			{
				stats.LoadFromDatabaseObject(dbObj.GetObject("stats"));
			}

			if (dbObj.Contains("statPoints"))
			{
				statPoints = dbObj.GetInt("statPoints");
			}

			if (dbObj.Contains("equipment")) 
			{
				DatabaseObject obj = dbObj.GetObject("equipment");
				
				for (int i = 0; i < 20; i++)
				{
					SkinSlot slot = (SkinSlot)i;
					// Keys are lowercase enum names, matching Save. Renaming a SkinSlot member
					// orphans its saved item.
					string keyName = slot.ToString().ToLowerInvariant();
					if (obj.Contains(keyName)) 
					{
						// Trick and buff slots pass no slotIndex here, so SetEquipment ignores
						// them. Those slots load from their own arrays below.
						SetEquipment(slot, obj.GetInt(keyName));	
					}
				}
			}

			// Read before the trick arrays, though the array loads below do not check it.
			if (dbObj.Contains("numTrickSlots")) 
			{
				numTrickSlots = dbObj.GetInt("numTrickSlots");
			}

			// reset arrays
			if (dbObj.Contains("trickSlot")) 
			{
				for (int i = 0; i < trickSlotBoarder.Length; ++i)
					trickSlotBoarder[i] = 0;
				
				DatabaseArray slotArray = dbObj.GetArray("trickSlot");  // should be an array here
				for (int i = 0; i < slotArray.Count; ++i)
				{
					if (slotArray.Contains(i)) 
					{
						// Throws if the stored array has more than 8 entries.
						trickSlotBoarder[i] = slotArray.GetInt(i);
					}
				}
			}

			if (dbObj.Contains("trickSlotSkier")) 
			{
				for (int i = 0; i < trickSlotSkier.Length; ++i)
					trickSlotSkier[i] = 0;
				
				DatabaseArray slotArray = dbObj.GetArray("trickSlotSkier");  // should be an array here
				for (int i = 0; i < slotArray.Count; ++i)
				{
					if (slotArray.Contains(i)) 
					{
						trickSlotSkier[i] = slotArray.GetInt(i);
					}
				}
			}

			if (dbObj.Contains("powerupSlot")) 
			{
				powerupSlot.Clear();
				
				DatabaseArray slotArray = dbObj.GetArray("powerupSlot");  // should be an array here
				for (int i = 0; i < slotArray.Count; ++i)
				{
					if (slotArray.Contains(i)) 
					{
						powerupSlot.Add(slotArray.GetInt(i));
					}
				}
			}


			if (dbObj.Contains("buffSlot")) 
			{
				buffSlot.Clear();
				
				DatabaseArray slotArray = dbObj.GetArray("buffSlot");  // should be an array here
				for (int i = 0; i < slotArray.Count; ++i)
				{
					if (slotArray.Contains(i)) 
					{
						buffSlot.Add(slotArray.GetInt(i));
					}
				}
			}

            // Needs buffSlot to be loaded first, because only timestamps for equipped buffs are
            // read.
            if (dbObj.Contains("buffTimeStamps"))
            {
                buffTimeStamps.Clear();
                DatabaseObject buffDates = dbObj.GetObject("buffTimeStamps");
                for (int i = 0; i < buffSlot.Count; ++i)
                {
                    int key = buffSlot[i];
                    string dateKeyString = key.ToString().ToLowerInvariant();
                    if (buffDates.Contains(dateKeyString))
                    {
                        buffTimeStamps.Add(key, buffDates.GetDateTime(dateKeyString));
                    }
                }
            }

            if (dbObj.Contains("numPowerupSlots")) 
			{
					numPowerupSlots = dbObj.GetInt("numPowerupSlots");
			}

			if (dbObj.Contains("numBuffSlots")) 
			{
					numBuffSlots = dbObj.GetInt("numBuffSlots");
			}

            if (dbObj.Contains("unawardedIce"))
            {
                unawardedIce = dbObj.GetInt("unawardedIce");
            }

            if (dbObj.Contains("collectibleTier"))
            {
                collectibleTier = dbObj.GetInt("collectibleTier");
            }

            if (dbObj.Contains("lifeTimeCollectionsInTier"))
            {
                lifeTimeCollectionsInTier = dbObj.GetInt("lifeTimeCollectionsInTier");
            }
            
            RefreshEquipment();
		}

        /// <summary>
        /// Sets up the database object with the pertinent profile data 
        /// </summary>
		public override void Save(DatabaseObject dbObj)
		{
			dbObj.Set("isDummy", isDummy);
			dbObj.Set("isCheater", isCheater);
			
			dbObj.Set("displayName", displayName);
			dbObj.Set("facebookId", facebookId);
			
			dbObj.Set("rankValue", rankValue);

			dbObj.Set("cash", cash);

			dbObj.Set("deferredDiamonds", deferredDiamonds);

			dbObj.Set("purchasedTickets", purchasedTickets);
			dbObj.Set("dailyTickets", dailyTickets);
			// A MinValue ticketDate is moved back ten years before saving, which also changes the
			// in-memory profile.
			if (this.ticketDate == DateTime.MinValue){
				this.ticketDate = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month, 1);
				Console.Write("ticketDate: " + this.ticketDate.ToString());
			}
			dbObj.Set("ticketDate", ticketDate);

			dbObj.Set("spentTicket", spentTicket);
			dbObj.Set("countryId", (int)countryId);

			dbObj.Set("elo", elo);
			dbObj.Set("lastDateRewarded", lastDateRewarded);
			
			dbObj.Set("buildType", (int)buildType);
			dbObj.Set("defaultItemType", (int)defaultItemType);
			dbObj.Set("isSkier", isSkier);

			DatabaseObject collectiblesObj = new DatabaseObject();
			collectibles.SaveToDatabaseObject(collectiblesObj);
			dbObj.Set("collectibles", collectiblesObj);
			
			dbObj.Set("prosBeatenToday", prosBeatenToday);
			dbObj.Set("prosBeatenDate", prosBeatenDate);
			dbObj.Set("bestPracticeTime", bestPracticeTime.Ticks);

			DatabaseObject statsObj = new DatabaseObject();
			stats.SaveToDatabaseObject(statsObj);
			dbObj.Set("stats", statsObj);

			dbObj.Set("statPoints", statPoints);

			// equipment
			DatabaseObject equipObj = new DatabaseObject();
			for (int i = 0; i < 20; i++)
			{
				SkinSlot slot = (SkinSlot) i;
                string keyName = slot.ToString().ToLowerInvariant();
				equipObj.Set(keyName,equipment[slot]);
			}
			dbObj.Set("equipment",equipObj);

            DatabaseObject buffTimess = new DatabaseObject();
            foreach( int key in buffTimeStamps.Keys )
            {
                string dateKeyString = key.ToString().ToLowerInvariant();
                buffTimess.Set(dateKeyString, buffTimeStamps[key] );
            }
            dbObj.Set("buffTimeStamps", buffTimess);

            //special slots
			DatabaseArray powerupSlots = new DatabaseArray();
			for (int i = 0; i < powerupSlot.Count; ++i)
				powerupSlots.Set(i,powerupSlot[i]);
			dbObj.Set("powerupSlot",powerupSlots);
			
			DatabaseArray tricks = new DatabaseArray();
			for (int i = 0; i < trickSlotBoarder.Length; ++i)
				tricks.Set(i,trickSlotBoarder[i]);
			dbObj.Set("trickSlot",tricks);

			DatabaseArray tricksSkier = new DatabaseArray();
			for (int i = 0; i < trickSlotSkier.Length; ++i)
				tricksSkier.Set(i,trickSlotSkier[i]);
			dbObj.Set("trickSlotSkier",tricksSkier);

			DatabaseArray buffs = new DatabaseArray();
			for (int i = 0; i < buffSlot.Count; ++i)
				buffs.Set(i,buffSlot[i]);
			dbObj.Set("buffSlot",buffs);
			
			dbObj.Set("numPowerupSlots", numPowerupSlots);
            dbObj.Set("numTrickSlots", numTrickSlots);
			dbObj.Set("numBuffSlots", numBuffSlots);
			dbObj.Set("unawardedIce", unawardedIce);

            dbObj.Set("collectibleTier", collectibleTier);
            dbObj.Set("lifeTimeCollectionsInTier", lifeTimeCollectionsInTier);
		}

	}
}
