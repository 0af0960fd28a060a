/*
 * Describes one store item, with its prices, rewards, unlock level, stat boosts and bundled item
 * ids, and copies it to and from a PlayerIO DatabaseObject and a binary stream. The two binary
 * methods must stay in the same field order. Null is kept distinct from empty for stats, itemName
 * and bundleItems. Stats may hold null slots as well.
 */
using System;
using System.IO;
using PlayerIOClient;

namespace SharedGameData
{
	[Serializable]
	public class ItemServerData : BaseData
	{
		
		public int trick    = 0;
		public int skin     = 0;
		public int levelUnlock = 1;
		
		public int PriceGameCash  = 0;
		public int numTicketsAwarded = 0;
		public string itemName = "";

		public int PriceCoins    = 0;
		public int PriceUSD      = 0;
		public int coinCredit    = 0;
		public int slot			 = 0;
		/// <summary>
		/// Null means the item gives no stats; single entries may also be null and are kept as gaps
		/// in both storage forms.
		/// </summary>
		public StatBoost[] stats = null;
		public SkinSlot skinSlot = SkinSlot.None;
		public BuildType modelType    = 0;
		public DefaultItemType defaultItemType = 0;
		
		/// <summary>
		/// Null means the item is not a bundle; otherwise the ids of the items it contains.
		/// </summary>
		public int[] bundleItems;

        public override void Load(PlayerIOClient.DatabaseObject dbObj)
        {
            // Rebuilds the array at the stored length and checks each index, since Save writes
            // only the non-null slots and leaves the others empty.
            if (dbObj.Contains("stats"))
            {
                DatabaseArray statArray = dbObj.GetArray("stats");
                stats = new StatBoost[statArray.Count];
                for (int i = 0; i < statArray.Count; i++)
                {
                    if (statArray.Contains(i))
                    {
                        DatabaseObject current = statArray.GetObject(i);
                        stats[i] = new StatBoost();
                        stats[i].stat = (Stat)current.GetInt("stat", 0);
                        stats[i].value = current.GetFloat("value", 0f);
                    }
                    else
                        stats[i] = null;
                }
            }
            else
            {
                stats = null;
            }
            // Every scalar key falls back to 0 when absent, which gives levelUnlock 0 on load
            // rather than the field's initial value of 1.
            trick = dbObj.GetInt("trick", 0);
            skinSlot = (SkinSlot)(dbObj.GetInt("skinSlot", 0));
            skin = dbObj.GetInt("skin", 0);
            levelUnlock = dbObj.GetInt("levelUnlock", 0);
            modelType = (BuildType)dbObj.GetInt("modelType", 0);
            defaultItemType = (DefaultItemType)dbObj.GetInt("defaultItemType", 0);
            PriceGameCash = dbObj.GetInt("PriceGameCash", 0);
            numTicketsAwarded = dbObj.GetInt("numTicketsAwarded", 0);
            itemName = dbObj.GetString("itemName", "");
            PriceCoins = dbObj.GetInt("PriceCoins", 0);
            PriceUSD = dbObj.GetInt("PriceUSD", 0);
            coinCredit = dbObj.GetInt("coinCredit", 0);
            slot = dbObj.GetInt("slot", 0);
            // A missing bundleItems key loads as null, matching Save, which omits the key when the
            // array is null.
            if (dbObj.Contains("bundleItems"))
            {
                var bundleArray = dbObj.GetArray("bundleItems");
                bundleItems = new int[bundleArray.Count];
                for (int i = 0; i < bundleArray.Count; i++)
                {
                    bundleItems[i] = bundleArray.GetInt(i, 0);
                }
            }
            else
                bundleItems = null;
        }
        public override void Save(PlayerIOClient.DatabaseObject dbObj)
        {
            
            // When stats is null the key is not written at all, so Load sees no key and sets stats
            // to null again.
            if (stats != null)
            {
                DatabaseArray statArray = new DatabaseArray();
                for (int i = 0; i < stats.Length; i++)
                {
                    if (stats[i] != null)
                    {
                        DatabaseObject current = new DatabaseObject();
                        current.Set("stat",(int)stats[i].stat);
                        current.Set("value", stats[i].value);
                        // Null slots are not set, so the array keeps their index positions empty
                        // for Load's Contains check.
                        statArray.Set(i, current); 
                    }
                }
                dbObj.Set("stats", statArray);
            }
            dbObj.Set("trick", trick);
            dbObj.Set("skinSlot", (int)skinSlot);
            dbObj.Set("skin", skin);
            dbObj.Set("levelUnlock", levelUnlock);
            dbObj.Set("modelType", (int)modelType);
            dbObj.Set("defaultItemType", (int)defaultItemType);
            dbObj.Set("PriceGameCash", PriceGameCash);
            dbObj.Set("numTicketsAwarded", numTicketsAwarded);
            // A null name is not saved, so after a reload it comes back as "" from GetString's
            // default.
            if(itemName!=null)
            dbObj.Set("itemName", itemName);
            dbObj.Set("PriceCoins", PriceCoins);
            dbObj.Set("PriceUSD", PriceUSD);
            dbObj.Set("coinCredit", coinCredit);
            dbObj.Set("slot", slot);
            if (bundleItems != null)
            {
                var bundleArray = new DatabaseArray();
                for (int i = 0; i < bundleItems.Length; i++)
                {
                    bundleArray.Set(i, bundleItems[i]);
                }
                dbObj.Set("bundleItems", bundleArray);
            }
        }
		public const Int32 GeneratedHashCode = 1675270643;
		/// <summary>
		/// Binary layout: an Int16 stats count or -1, then per slot a presence flag and stat plus
		/// value, then the scalars, a flag and the name, more scalars, and an Int16 bundle count or
		/// -1 followed by the ids.
		/// </summary>
		protected override void WriteToBytes(System.IO.BinaryWriter bw)
		{
			// Convert our structure to a Byte Array.
			if (stats != null && stats.Length <= Int16.MaxValue)
			{
				bw.Write((Int16)stats.Length);
				for (int i = 0; i < stats.Length; i++)
				{
					// The flag before each slot lets ReadFromBytes rebuild null slots at the same
					// positions.
					bw.Write(stats[i] != null);
					if (stats[i] != null)
					{
						bw.Write((int)stats[i].stat);
						bw.Write(stats[i].value);
					}
				}
			}
			else
				bw.Write((Int16)(-1));
			bw.Write(trick);
			bw.Write((int)skinSlot);
			bw.Write(skin);
			bw.Write(levelUnlock);
			bw.Write((int)modelType);
			bw.Write((int)defaultItemType);
			bw.Write(PriceGameCash);
			bw.Write(numTicketsAwarded);
			// The flag separates a null name from an empty one, which a plain string write cannot
			// do.
			bw.Write(itemName!=null);
			if(itemName!=null)
				bw.Write(itemName);
			bw.Write(PriceCoins);
			bw.Write(PriceUSD);
			bw.Write(coinCredit);
			bw.Write(slot);
			if (bundleItems != null && bundleItems.Length <= Int16.MaxValue)
			{
				bw.Write((Int16)bundleItems.Length);
				for (int i = 0; i < bundleItems.Length; i++)
					bw.Write(bundleItems[i]);
			}
			else
				bw.Write((Int16)(-1));
		}
		/// <summary>
		/// Reads in exactly the order WriteToBytes writes; any field added to one method must be
		/// added to the other at the same position.
		/// </summary>
		protected override void ReadFromBytes(System.IO.BinaryReader br)
		{
			// Any negative count is read as a null array, not as an empty one.
			short numStats = br.ReadInt16();
			if (numStats >= 0)
			{
				this.stats = new StatBoost[numStats];
				for (int i = 0; i < numStats; i++)
				{
					if (br.ReadBoolean())
					{
						this.stats[i] = new StatBoost();
						this.stats[i].stat = (Stat)br.ReadInt32();
						this.stats[i].value = br.ReadSingle();
					}
					else
						this.stats[i] = null;
				}
			}
			else
				this.stats = null;
            trick = br.ReadInt32();
			skinSlot = (SkinSlot)br.ReadInt32();
			skin = br.ReadInt32();
			levelUnlock = br.ReadInt32();
			modelType = (BuildType)br.ReadInt32();
			defaultItemType = (DefaultItemType)br.ReadInt32();
			PriceGameCash = br.ReadInt32();
			numTicketsAwarded = br.ReadInt32();
			if (br.ReadBoolean())
				itemName = br.ReadString();
			else
				itemName = null;
			PriceCoins = br.ReadInt32();
			PriceUSD = br.ReadInt32();
			coinCredit = br.ReadInt32();
			slot = br.ReadInt32();
			short numBundles = br.ReadInt16();
			if (numBundles >= 0)
			{
				this.bundleItems = new int[numBundles];
				for (int i = 0; i < numBundles; i++)
				{
					this.bundleItems[i] = br.ReadInt32();
				}
			}
			else
				this.bundleItems = null;
		}
	}
}
