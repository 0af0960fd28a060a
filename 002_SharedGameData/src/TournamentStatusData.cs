/*
 * Leaves both database hooks empty, so Save stores nothing and Load reads nothing at this level.
 */
using System;
using PlayerIOClient;

namespace SharedGameData
{
    [Serializable]
    public class TournamentStatusData : BaseTournamentStatusData
    {
        public override void Save(DatabaseObject dbObj) { }
        public override void Load(DatabaseObject dbObj) { }
    }
}
