/*
 * Carries a single race time in seconds as a float, stored under one database key and sent as one
 * 4-byte single in the byte stream.
 */
using System;
using System.IO;
using PlayerIOClient;

namespace SharedGameData
{
    [Serializable]
    public class ProfessionalServerData : BaseData
    {
        public const int GeneratedHashCode = 1205743701;

        /////////////////////////////////////////////////
        // raceTimeSeconds
        public float raceTimeSeconds;
        /////////////////////////////////////////////////

        public override void Load(DatabaseObject dbObj)
        {
            /////////////////////////////////////////////////
            // raceTimeSeconds
            raceTimeSeconds = dbObj.GetFloat("raceTimeSeconds", 0);
            /////////////////////////////////////////////////
        }

        /// <summary>
        /// Load, above, returns 0 when raceTimeSeconds is absent, so a record without it reads as a
        /// zero time.
        /// </summary>
        public override void Save(DatabaseObject dbObj)
        {
            /////////////////////////////////////////////////
            // raceTimeSeconds
            dbObj.Set("raceTimeSeconds", raceTimeSeconds);
            /////////////////////////////////////////////////
        }

        /// <summary>
        /// Writes a 4-byte IEEE single, which ReadFromBytes reads back with ReadSingle, so the two
        /// must stay paired.
        /// </summary>
        protected override void WriteToBytes(BinaryWriter bw)
        {
            /////////////////////////////////////////////////
            // raceTimeSeconds
            bw.Write(raceTimeSeconds);
            /////////////////////////////////////////////////
        }

        protected override void ReadFromBytes(BinaryReader br)
        {
            /////////////////////////////////////////////////
            // raceTimeSeconds
            raceTimeSeconds = br.ReadSingle();
            /////////////////////////////////////////////////
        }
    }
}
