/*
 * Holds a challenge's title, target score, coin, XP and vault-item rewards and its inheritance and
 * unlock links, and moves them to and from a PlayerIO DatabaseObject and a binary stream. Load and
 * Save map each field to a same-named key, while WriteToBytes and ReadFromBytes must keep exactly
 * the same field order, since the stream carries no keys.
 */
using System;
using PlayerIOClient;

namespace SharedGameData 
{
	[Serializable()]
	public class BaseChallengeServerData : BaseData {
		public const int GeneratedHashCode = -1541188780;

		public string title = "";
		public int inheritsFrom = 0;
		public int unlockedBy = 0;
		public bool accrueWhileLocked = true;

		public int targetScore;
		public int coinsReward;
		public int xpReward;
		public int[] payVaultRewardIDs;

		public override void Load(DatabaseObject dbObj)
		{
			title = dbObj.GetString("title", "");
			targetScore = dbObj.GetInt("targetScore", 0);
			coinsReward = dbObj.GetInt("coinsReward", 0);
			xpReward = dbObj.GetInt("xpReward", 0);

			// A missing key leaves payVaultRewardIDs null rather than empty, and Save then omits
			// the key, so null survives a round trip.
			if (dbObj.Contains ("payVaultRewardIDs")) {
				// convert from DatabaseArray to int[]
				DatabaseArray temp = dbObj.GetArray("payVaultRewardIDs");
				payVaultRewardIDs = new int[temp.Count]; 
				for (int i = 0; i < temp.Count; i++) {
					payVaultRewardIDs [i] = temp.GetInt (i, 0);
				}
			} else {
				payVaultRewardIDs = null;
			}

			inheritsFrom = dbObj.GetInt("inheritsFrom", 0);
			unlockedBy = dbObj.GetInt("unlockedBy", 0);
			// A missing key loads as false here, unlike the field initializer's true.
			accrueWhileLocked = dbObj.GetBool("accrueWhileLocked", false);
		}
		
		public override void Save(DatabaseObject dbObj)
		{
			if (this.title != null)
				dbObj.Set("title", title);
			
			dbObj.Set("targetScore", targetScore);
			dbObj.Set("coinsReward", coinsReward);
			dbObj.Set("xpReward", xpReward);

			if(payVaultRewardIDs != null)
			{
				// convert from int array to dbarray
				DatabaseArray dbArray = new DatabaseArray();
				
				for (int i = 0; i < payVaultRewardIDs.Length; i++) {
					dbArray.Set(i, payVaultRewardIDs[i]);
				}
				
				dbObj.Set("payVaultRewardIDs", dbArray);
			}

			dbObj.Set("inheritsFrom", inheritsFrom);
			dbObj.Set("unlockedBy", unlockedBy);
			dbObj.Set("accrueWhileLocked", accrueWhileLocked);
		}



		protected override void WriteToBytes(System.IO.BinaryWriter bw)
		{
			// The flag written before the title lets a null title be read back as null instead of
			// throwing on write.
			bw.Write(this.title != null);
			if( this.title != null )
				bw.Write(this.title); 
			bw.Write(this.targetScore);
			bw.Write(this.coinsReward);
			bw.Write(this.xpReward);

			// The count is written as Int16 with -1 marking null; a list longer than 32767 is also
			// written as -1 and reads back as null. Example: IDs {5, 9, 12} write 3 followed by
			// three Int32 values.
			if(this.payVaultRewardIDs != null && this.payVaultRewardIDs.Length <= Int16.MaxValue )
			{
				bw.Write((Int16)this.payVaultRewardIDs.Length);
				for (int ii = 0; ii < this.payVaultRewardIDs.Length; ii++)
					bw.Write(this.payVaultRewardIDs[ii]);
			}
			else
				bw.Write((Int16)(-1));

			bw.Write(this.inheritsFrom);
			bw.Write(this.unlockedBy);
			bw.Write(this.accrueWhileLocked);
		}		
		/// <summary>
		/// ICustomSerializeable implementation
		/// </summary>
		/// <param name="br">Binary Reader to deserialize from</param>
		protected override void ReadFromBytes(System.IO.BinaryReader br) 
		{
			if( br.ReadBoolean() == true )
				this.title = br.ReadString();
			else
				this.title = null; 
			
			this.targetScore = br.ReadInt32();
			this.coinsReward = br.ReadInt32();
			this.xpReward = br.ReadInt32();

			Int16 tempInt16 = br.ReadInt16();
			// Negative restores null, while zero gives an empty array.
			if(tempInt16 >= 0)
			{
				this.payVaultRewardIDs = new int[tempInt16];
				for(int x=0; x<tempInt16; x++)
					this.payVaultRewardIDs[x] = br.ReadInt32();
			}
			else
				this.payVaultRewardIDs = null;

			this.inheritsFrom = br.ReadInt32();
			this.unlockedBy = br.ReadInt32();
			this.accrueWhileLocked = br.ReadBoolean();
		}
	}
}
