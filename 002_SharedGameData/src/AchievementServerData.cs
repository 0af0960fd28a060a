/*
 * Holds one achievement's title, target score, coin and XP rewards, pay vault reward IDs and two
 * integer links (inheritsFrom, unlockedBy), and converts them to and from a DatabaseObject and a
 * compact binary form through the hooks BaseData defines. AchievementServerData passes each of the
 * four conversions straight to the base class. The binary reader must consume fields in exactly
 * the order the writer produced them.
 */
using System;
using System.IO;
using PlayerIOClient;

namespace SharedGameData
{
	[Serializable]
	public class BaseAchievementServerData : BaseData
	{
		public string title = "";
		
		public int targetScore;
		
		public int coinsReward;
		public int xpReward;
		public int[] payVaultRewardIDs = null;
		public int inheritsFrom = 0;
		public int unlockedBy = 0;

		public const int GeneratedHashCode = 1512083927; 

		public override void Load( DatabaseObject dbObj )	// '====> FIELDUPDATE 
		{
			title = dbObj.GetString("title","");
			
			targetScore = dbObj.GetInt("targetScore",0);

			coinsReward = dbObj.GetInt("coinsReward",0);
			xpReward = dbObj.GetInt("xpReward",0);

			// An absent key leaves payVaultRewardIDs null, not an empty array, so null means "no
			// list was stored".
			if( dbObj.Contains("payVaultRewardIDs") ){
				DatabaseArray array = dbObj.GetArray("payVaultRewardIDs");
				payVaultRewardIDs = new int[array.Count] ;
				for (int i = 0; i < array.Count ; i++)
					payVaultRewardIDs[i] = array.GetInt(i,0) ;
			}else{
				payVaultRewardIDs = null ;
			}

			inheritsFrom = dbObj.GetInt("inheritsFrom",0);
			unlockedBy = dbObj.GetInt("unlockedBy",0);
		}
		
		public override void Save( DatabaseObject dbObj )	// '====> FIELDUPDATE 
		{
			// A null title writes no key, so a later Load restores it as "" rather than null.
			if(title!=null)dbObj.Set("title",title);
			
			dbObj.Set("targetScore",targetScore);
			
			dbObj.Set("coinsReward",coinsReward);
			dbObj.Set("xpReward",xpReward);
			// A null array writes no key, which Load turns back into null.
			if( payVaultRewardIDs!=null ){
				var array = new DatabaseArray();
				for (int i = 0; i < payVaultRewardIDs.Length ; i++)
					array.Set(i,payVaultRewardIDs[i]);
				dbObj.Set("payVaultRewardIDs",array);
			}

			dbObj.Set("inheritsFrom",inheritsFrom);
			dbObj.Set("unlockedBy",unlockedBy);
		}
		
		protected override void WriteToBytes(BinaryWriter bw)
		{
			// A presence flag precedes the string because BinaryWriter.Write(string) does not
			// accept null.
			bw.Write(title!=null);
			if(title!=null)bw.Write(title);

			bw.Write(targetScore);
			
			bw.Write(coinsReward);
			bw.Write(xpReward);
			// The count is stored as Int16. A null list, or one longer than 32767 entries, is
			// written as -1, and ReadFromBytes reads that back as null.
			if( payVaultRewardIDs!=null && payVaultRewardIDs.Length<=Int16.MaxValue ){
				bw.Write((Int16)payVaultRewardIDs.Length);
				for (int i = 0; i < payVaultRewardIDs.Length ; i++)
					bw.Write(payVaultRewardIDs[i]);
			}else{
				bw.Write((Int16)(-1));
			}

			bw.Write(inheritsFrom);
			bw.Write(unlockedBy);
		}

		protected override void ReadFromBytes(BinaryReader br)
		{
			if(br.ReadBoolean())
				title = br.ReadString();
			else
				title = null ;
			
			targetScore = br.ReadInt32();
			
			coinsReward = br.ReadInt32();
			xpReward = br.ReadInt32();
			// A negative count is the marker written for null, so any value of 0 or more is an
			// element count.
			Int16 rewardCount = br.ReadInt16();
			if(rewardCount>=0){
				payVaultRewardIDs = new int[rewardCount] ;
				for (int i = 0; i < rewardCount ; i++)
					payVaultRewardIDs[i] = br.ReadInt32() ;
			}else{
				payVaultRewardIDs = null ;
			}

			inheritsFrom = br.ReadInt32();
			unlockedBy = br.ReadInt32();
		}
	}
	
	[Serializable]
	public class AchievementServerData : BaseAchievementServerData
	{
		public new const int GeneratedHashCode = 1261864761; 
		
		public override void Load( DatabaseObject dbObj )	// '====> FIELDUPDATE 
		{
			base.Load(dbObj);
		}
		
		public override void Save( DatabaseObject dbObj )	// '====> FIELDUPDATE 
		{
			base.Save(dbObj);
		}

		protected override void WriteToBytes(BinaryWriter bw)
		{
			base.WriteToBytes(bw);
		}
		
		protected override void ReadFromBytes(BinaryReader br)
		{
			base.ReadFromBytes(br);
		}

	}
}
