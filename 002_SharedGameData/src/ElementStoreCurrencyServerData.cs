/*
 * Store-currency item record that adds no fields of its own, so its database and binary forms are
 * exactly those of ItemServerData.
 */
using System;
using System.IO;
using PlayerIOClient;

namespace SharedGameData
{
    [Serializable]
    public class ElementStoreCurrencyServerData : ItemServerData
    {
        public const Int32 GeneratedHashCode = 1261864761;

        public override void Load(PlayerIOClient.DatabaseObject dbObj)
        {
            base.Load(dbObj);
        }
        public override void Save(PlayerIOClient.DatabaseObject dbObj)
        {
            base.Save(dbObj);
        }

        protected override void WriteToBytes(System.IO.BinaryWriter bw)
        {
            base.WriteToBytes(bw);
        }
        protected override void ReadFromBytes(System.IO.BinaryReader br)
        {
            base.ReadFromBytes(br);
        }
    }
}
