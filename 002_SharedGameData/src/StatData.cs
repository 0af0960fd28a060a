/*
 * Tracks six native stat values plus boosts granted by equipped items. Item boost lists are
 * registered with LoadItem, either directly, from pay vault items or from ItemServerData.
 * RefreshBoosts then rebuilds per-stat maximum, sum and product maps from the equipped list, and
 * the getters combine those maps with the native values. The equipped list is persisted alongside
 * the native values, and each load ends by rebuilding boosts, so item definitions must already be
 * registered for those boosts to appear.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PlayerIOClient;

using MathD = System.Math;

namespace SharedGameData
{
	[Serializable]
	public class StatData : BaseData
	{
		/// <summary>
		/// Upper clamp for the capped getters; their lower clamp is 0.
		/// </summary>
		public const float NormalCap = 100;
		
		/// <summary>
		/// This order also fixes the field order of the binary form.
		/// </summary>
		public readonly List<Stat> nativeStats ;

		/// <summary>
		/// Its keys are exactly the entries of nativeStats, so IsNativeStat is a key test.
		/// </summary>
		private Dictionary<Stat,float> native;
		
		/// <summary>
		/// AddBoost writes all three maps and RefreshBoosts clears all three, so they share keys
		/// and GetBoostPresence checks only this one.
		/// </summary>
		private Dictionary<Stat,float> maximums;
		private Dictionary<Stat,float> sums;
		private Dictionary<Stat,float> products;
		
		/// <summary>
		/// A null list marks an item that has no stat effect.
		/// </summary>
		private Dictionary<int, List<StatBoost>> itemDatabase;
		
		/// <summary>
		/// Equipped item IDs, with every 0 removed by RefreshBoosts.
		/// </summary>
		private List<int> lastLoadedItems;
		
		public StatData(){
			nativeStats = new List<Stat>{
				Stat.Acceleration,
				Stat.Edging,
				Stat.Speed,
				Stat.Spin,
				Stat.Tricks,
				Stat.Reflexes,
			};

			native = new Dictionary<Stat, float>();
			
			maximums = new Dictionary<Stat, float>();
			sums = new Dictionary<Stat, float>();
			products = new Dictionary<Stat, float>();
			
			itemDatabase = new Dictionary<int, List<StatBoost>>();
			
			lastLoadedItems = new List<int>();
			
			foreach (var stat in nativeStats)
				native[stat] = 0;
		}

		public bool IsNativeStat(Stat stat){
			return native.ContainsKey(stat);
		}

		public float GetNative(Stat stat){
			if( IsNativeStat(stat) )
				return native[stat];
			else{
				Print.LogWarning("Attempt to get a native value for non-native stat "+stat);
				return 0;
			}
		}
		
		/// <summary>
		/// Example: a native value of 120 gives 100 and -5 gives 0.
		/// </summary>
		public float GetCappedNative(Stat stat){
			return MathD.Min( MathD.Max(GetNative(stat), 0) , NormalCap );
		}

		public void SetNative(Stat stat, float value){
			if( IsNativeStat(stat) )
				native[stat] = value;
			else
				Print.LogWarning("Attempt to set a native value for a non-native stat "+stat);
		}

		public bool GetBoostPresence(Stat stat){
			return maximums.ContainsKey(stat);
		}

		public float GetMaximum(Stat stat){
			
			// Starting at 0 means a negative result is never returned; a native -3 with no boost
			// yields 0.
			float value = 0;
			
			if( IsNativeStat(stat) )
				value = MathD.Max(value,native[stat]);
			
			if( GetBoostPresence(stat) )
				value = MathD.Max(value,maximums[stat]);
			
			return value;
		}

		public float GetSum(Stat stat){
			
			float value = 0;
			
			if( IsNativeStat(stat) )
				value += native[stat];
			
			if( GetBoostPresence(stat) )
				value += sums[stat];
			
			return value;
		}
		

		public float GetCappedSum(Stat stat){
			return MathD.Min( MathD.Max(GetSum(stat), 0) , NormalCap );
		}
		
		
		/// <summary>
		/// Starts at 1, so a non-native stat with no boosts yields 1. Example: native 50 with
		/// boosts 1.1 and 1.2 gives 50 × 1.32 = 66.
		/// </summary>
		public float GetProduct(Stat stat){
			
			float value = 1;
			
			if( IsNativeStat(stat) )
				value *= native[stat];
			
			if( GetBoostPresence(stat) )
				value *= products[stat];
			
			return value;
		}

		// Map an item to a list of stat values
		public void LoadItem(int item, IEnumerable<StatBoost> itemStatBonuses)
		{
			List<StatBoost> statBoosts = null;
			if( itemStatBonuses!=null ){
				statBoosts = new List<StatBoost>(itemStatBonuses);
			}
			// Registering the same item again replaces its earlier list.
			itemDatabase[item] = statBoosts;
		}
		
		// Generate maps required to form stats given a pay vault, by analyzing each pay vault item
		public void RefreshPayVault(PayVault vault)
		{
			bool somethingChanged = false;
			
			for (int i=0; i<vault.Items.Length; ++i)
			{
				var item = vault.Items[i];
								
				StatBoost[] statBoosts = null;
				
				// If the item does not affect stats we do nothing
				if (item.Contains("stats"))
				{
					var array = item.GetArray("stats");
					// Several stats can be defined
					statBoosts = new StatBoost[array.Count];
					for (int j=0; j<array.Count; ++j)
					{
						// Missing indices leave null entries, which RefreshBoosts skips.
						if( array.Contains(j) ){
							// Each stat contains a type and a value, which is put in a StatBoost object
							var statObj = array.GetObject(j);
							statBoosts[j] = new StatBoost();
							statBoosts[j].stat = (Stat) statObj.GetInt("stat",0);
							statBoosts[j].value = statObj.GetFloat("value",0f);
						}else{
							statBoosts[j] = null;
						}
					}
				}
				int itemID;
				if(Int32.TryParse(item.ItemKey,out itemID)==true){
					// An empty stats array is registered as null, the same as an item with no
					// stats.
					if(statBoosts != null && statBoosts.Length > 0){
						LoadItem(itemID, statBoosts);
					}
					else{
						LoadItem(itemID, null);
					}
					somethingChanged = true;
				}
				else{
					Print.LogError("Item has non-integer key: " + item.ItemKey);
				}
			}
			
			// The equipped list is not changed here; boosts are rebuilt from the previous list.
			if( somethingChanged ){
				RefreshBoosts();
			}
		}
		
		public void LoadDBItems(IList<int> items, IList<DatabaseObject> objs){

			// If the counts differ, an error is logged and no items are registered.
			if( items.Count!=objs.Count ){
				Print.LogError("Received different amount of database items and objects to load to StatData.");
			}else{
				for (int i = 0; i < items.Count; i++ ){
					ItemServerData itemServerData = new ItemServerData();
					itemServerData.LoadFromDatabaseObject(objs[i]);

					LoadItem( items[i], itemServerData.stats );
				}
				
				RefreshBoosts();
			}
		}
		
		public void LoadDBItems(Dictionary<int, ItemServerData> items){
			
			foreach (var kv in items) {
				LoadItem( kv.Key, kv.Value.stats );
			}
			
			RefreshBoosts();
		}
		
		// Refreshes boosts if we have the last item list, otherwise does nothing
		public void RefreshBoosts(){
			RefreshBoosts(lastLoadedItems);
		}

		// From a list of owned items return a list of maximum/sum/product values
		public void RefreshBoosts(IEnumerable<int> equippedItems)
		{
			// Example: [0, 5, 0, 7] becomes [5, 7].
			lastLoadedItems = new List<int>(equippedItems);
			
			// Remove default clothing
			for (int i=lastLoadedItems.Count-1; i>=0; --i)
				if (lastLoadedItems[i]==0)
					lastLoadedItems.RemoveAt(i);
			
			// Free the current boosts
			maximums.Clear();
			sums.Clear();
			products.Clear();
			
			for (int i=0; i<lastLoadedItems.Count; ++i)
			{
				// Unregistered items and items with null lists contribute nothing.
				if ( itemDatabase.ContainsKey(lastLoadedItems[i]) && itemDatabase[lastLoadedItems[i]] != null ) {	// we had a crash here because it was null...
					foreach (var sb in itemDatabase[lastLoadedItems[i]]) {
						if ( sb != null ) {
							AddBoost(sb.stat, sb.value);
						}
					}
				}
			}
		}
		
		// Add a single boost to the three maps
		private void AddBoost(Stat stat, float value)
		{
			// Example: Speed boosts of 10 and 20 give a maximum of 20, a sum of 30 and a product
			// of 200.
			if (maximums.ContainsKey(stat))
				maximums[stat] = MathD.Max(maximums[stat], value);
			else
				maximums[stat] = value;
			
			if (sums.ContainsKey(stat))
				sums[stat] += value;
			else
				sums[stat] = value;
			
			if (products.ContainsKey(stat))
				products[stat] *= value;
			else
				products[stat] = value;
		}
		
		// '====> FIELDUPDATE 
		public override void Save( DatabaseObject dbObj ){
			
			for( int i = 0; i < nativeStats.Count; i++ ){
				// The key is "native" followed by the enum name, for example "nativeSpeed".
				var key = "native"+nativeStats[i];
				dbObj.Set(key, native[nativeStats[i]] );
			}

			var dbArray = new DatabaseArray();
			for( int i = 0; i < lastLoadedItems.Count; i++ )
				dbArray.Add(lastLoadedItems[i]);
			dbObj.Set("itemsLoaded",dbArray);
		}
		
		// '====> FIELDUPDATE 
		public override void Load( DatabaseObject dbObj )
		{
			for (int i = 0; i < nativeStats.Count; i++) {
				var key = "native"+nativeStats[i];
				// A missing key keeps the current value, which is 0 after construction.
				if( dbObj.Contains(key) ){
					native[nativeStats[i]] = dbObj.GetFloat(key);
				}
			}
			
			lastLoadedItems.Clear();
			
			if( dbObj.Contains("itemsLoaded") ){
				DatabaseArray dbArray = dbObj.GetArray("itemsLoaded");
				for (int i = 0; i < dbArray.Count; i++)
					lastLoadedItems.Add( dbArray.GetInt(i) );
			}
			RefreshBoosts();
		}
		
		protected override void WriteToBytes(BinaryWriter bw)
		{
			// No count is written; the reader assumes the same stats in the same order.
			for( int i = 0; i < nativeStats.Count; i++ ){
				bw.Write(native[nativeStats[i]]);
			}
			
			// The Int32 count lets ReadFromBytes know how many IDs follow.
			bw.Write(lastLoadedItems.Count);
			for( int i = 0; i < lastLoadedItems.Count; i++ )
				bw.Write(lastLoadedItems[i]);
		}
		
		protected override void ReadFromBytes(BinaryReader br)
		{
			for (int i = 0; i < nativeStats.Count; i++) {
				native[nativeStats[i]] = br.ReadSingle();
			}
			
			lastLoadedItems.Clear();
			int count = br.ReadInt32();
			for (int i = 0; i < count ; i++)
				lastLoadedItems.Add( br.ReadInt32() );
			
			RefreshBoosts();
		}
	}
}
