/*
 * Overrides LoadFromRoomData and both database hooks with empty bodies, so these calls change
 * nothing and store nothing.
 */
using System;
using PlayerIOClient;

namespace SharedGameData
{
    [Serializable]
    public class MatchMakingData : BaseMatchMakingData
    {
        public override void LoadFromRoomData() { }
        public override void Load(DatabaseObject dbObj) { }
        public override void Save(DatabaseObject dbObj) { }
    }
}
