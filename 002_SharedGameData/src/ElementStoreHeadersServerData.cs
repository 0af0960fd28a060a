/*
 * Carries one item state, equipped_state, which is stored in the database and in the byte stream
 * as its integer enum value.
 */
using System;
using System.IO;
using PlayerIOClient;

namespace SharedGameData
{
	[Serializable]
	public class ElementStoreHeadersServerData : BaseData
	{
        public const int GeneratedHashCode = 2130981722;

		/////////////////////////////////////////////////
		// equipped_state
		public ItemState equipped_state;
		/////////////////////////////////////////////////

		public override void Load(DatabaseObject dbObj)
		{
			/////////////////////////////////////////////////
			// equipped_state
			equipped_state = (ItemState)dbObj.GetInt("equipped_state", 0);
			/////////////////////////////////////////////////
		}

		/// <summary>
		/// Save always writes the key, so a Save then Load round trip restores the same state; a
		/// record without the key loads as the ItemState whose value is 0.
		/// </summary>
		public override void Save(DatabaseObject dbObj)
		{
			/////////////////////////////////////////////////
			// equipped_state
			dbObj.Set("equipped_state", (int)equipped_state);
			/////////////////////////////////////////////////
		}

        /// <summary>
        /// The byte form is a single 4-byte integer, so ReadFromBytes must read exactly one Int32
        /// to stay in step.
        /// </summary>
        protected override void WriteToBytes(BinaryWriter bw)
        {
			/////////////////////////////////////////////////
			// equipped_state
			bw.Write((int)equipped_state);
			/////////////////////////////////////////////////
        }

        protected override void ReadFromBytes(BinaryReader br)
        {
			/////////////////////////////////////////////////
			// equipped_state
			equipped_state = (ItemState)br.ReadInt32();
			/////////////////////////////////////////////////
        }
	}
}
