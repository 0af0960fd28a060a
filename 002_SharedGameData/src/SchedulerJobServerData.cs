namespace SharedGameData
{
	using System.IO;
	using System;

	/// <summary>
	/// The job entry in the SchedulerHistory. This contains all the persistent data needed to keep track of the job
	/// so that it can continue from where it was going before it exited or restarted.
	/// </summary>
	[Serializable]
	public class SchedulerJobServerData : BaseData
	{
		#region Unity Properties

		/// <summary>
		/// job and startDate may be null; each gets a presence flag in the byte form so null
		/// survives a round trip.
		/// </summary>
		public string job; //The job name (ie the key in the table, must be set otherwise an error is printed)
		public string startDate; //The day this job started its latest batch.
		public bool repeating = false; //Set to true to have the job run repeatedly, forever.
		public int repeatAfterDays = 1; //If the job runs, this job will start in repeatAfterDays days again.

		#endregion

		#region Derived Private Variables

		public new const int GeneratedHashCode = -1824588963;

		#endregion

		#region Init / Load

		public override void Load(PlayerIOClient.DatabaseObject dbObj)
		{
			job = dbObj.GetString("job", "");
			startDate = dbObj.GetString("startDate", "");
			repeating = dbObj.GetBool("repeating", false);
			// A record without repeatAfterDays loads as 0, not the field default of 1.
			repeatAfterDays = dbObj.GetInt("repeatAfterDays", 0);
		}
		
		public override void Save(PlayerIOClient.DatabaseObject dbObj)
		{
			// A null string is left out of the record rather than saved, so Load later reads it as
			// an empty string.
			if (job != null)
				dbObj.Set("job", job);
			if (startDate != null)
				dbObj.Set("startDate", startDate);
			dbObj.Set("repeating", repeating);
			dbObj.Set("repeatAfterDays", repeatAfterDays);
		}

		#endregion

		#region Serialization to Bytes (For faster serialization and deserialization for when playing online)

		protected override void WriteToBytes(BinaryWriter bw)
		{
			bw.Write(job != null);
			if (job != null)
				bw.Write(job);
			bw.Write(startDate != null);
			if (startDate != null)
				bw.Write(startDate);
			bw.Write(repeating);
			bw.Write(repeatAfterDays);
		}

		protected override void ReadFromBytes(BinaryReader br)
		{
			if (br.ReadBoolean())
				job = br.ReadString();
			else
				job = null;

			if (br.ReadBoolean())
				startDate = br.ReadString();
			else
				startDate = null;

			repeating = br.ReadBoolean();
			repeatAfterDays = br.ReadInt32();
		}

		#endregion
	}
}
