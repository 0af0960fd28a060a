/*
 * Holds a player's id, social-network id and real name, keyed by the social-network id, and moves
 * these three fields to and from a PlayerIO DatabaseObject.
 */
using System;
using System.Text;
using PlayerIOClient;

namespace SharedGameData
{
	public class FacebookProfile : BaseData
	{
		public string playerId = "";
		public string facebookId = "";
		public string realName = "";

		public string Key { get { return GetKey(facebookId); } }
		public static string GetKey(string facebookId)
		{
			return facebookId;
		}

		public FacebookProfile() { }
		public FacebookProfile(string playerId, string facebookId, string realName)
		{
			this.playerId = playerId;
			this.facebookId = facebookId;
			this.realName = realName;
		}

		public void CopyFrom(FacebookProfile profile)
		{
			this.playerId = profile.playerId;
			this.facebookId = profile.facebookId;
			this.realName = profile.realName;
		}
						
		/// <summary>
		/// Fields whose keys are absent keep their current values, so a partial record leaves the
		/// other fields unchanged.
		/// </summary>
		public override void Load(DatabaseObject dbObj)
		{
			if (dbObj.Contains("playerId"))
				playerId = dbObj.GetString("playerId");

			if (dbObj.Contains("facebookId"))
				facebookId = dbObj.GetString("facebookId");

			if (dbObj.Contains("realName"))
				realName = dbObj.GetString("realName");
		}

		public override void Save(DatabaseObject dbObj)
		{
			dbObj.Set("playerId", playerId);
			dbObj.Set("facebookId", facebookId);
			dbObj.Set("realName", realName);
		}
	}
}
