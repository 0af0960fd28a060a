/*
 * Packs a player's bracket for one date, with each competitor's CompetitorBestTime, into a binary
 * stream. The database methods throw InvalidOperationException, so only the byte form is
 * supported. The competitor count and the length of each nested record are 16-bit prefixes, and -1
 * marks a null or oversized value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PlayerIOClient;

namespace SharedGameData
{
    public class CompetitorBracketTransmit : BaseData
    {
        public string playerId;
        public DateTime date;
        public Dictionary<string, CompetitorBestTime> competitors = new Dictionary<string, CompetitorBestTime>();

        public sealed override void Load(DatabaseObject dbObj)
        {
            throw new InvalidOperationException();
        }

        public sealed override void Save(DatabaseObject dbObj)
        {
            throw new InvalidOperationException();
        }

        protected override void ReadFromBytes(BinaryReader br)
        {
            playerId = br.ReadString();
            date = DateTime.FromBinary(br.ReadInt64());
            competitors.Clear();
            short count = br.ReadInt16();
            if (count >= 0)
            {
                for (int i = 0; i < count; ++i)
                {
                    // Each competitor is a length-prefixed block that CompetitorBestTime decodes
                    // itself; a negative length means the writer dropped that entry, so nothing is
                    // read for it.
                    short length = br.ReadInt16();
                    if (length >= 0)
                    {
                        byte[] bytes = br.ReadBytes(length);
                        CompetitorBestTime data = new CompetitorBestTime();
                        data.ReadFromBytes(bytes);
                        // Entries are keyed by the playerId read from the nested bytes, not by the
                        // writer's dictionary key; Dictionary.Add throws if two entries share one
                        // id.
                        competitors.Add(data.playerId, data);
                    }
                }
            }
        }

        protected override void WriteToBytes(BinaryWriter bw)
        {
            bw.Write(playerId);
            bw.Write(date.ToBinary());
            // A null dictionary or more than 32767 competitors is written as a count of -1, and
            // the reader then loads none.
            if (competitors != null && competitors.Count <= short.MaxValue)
            {
                bw.Write((short)competitors.Count);
                foreach (KeyValuePair<string, CompetitorBestTime> data in competitors)
                {
                    byte[] bytes = data.Value.WriteToBytes();
                    if (bytes != null && bytes.Length <= short.MaxValue)
                    {
                        bw.Write((short)bytes.Length);
                        bw.Write(bytes);
                    }
                    else
                    {
                        bw.Write((short)-1);
                    }
                }
            }
            else
            {
                bw.Write((short)-1);
            }
        }
    }
}
