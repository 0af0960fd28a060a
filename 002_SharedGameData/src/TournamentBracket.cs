/*
 * Tracks the player ids in one bracket slot by slot, along with the winner, the game id, whose
 * turn it is, and a reference to another TournamentBracket with a slot number. The methods below
 * fill, clear and search the slots. A slot counts as empty when it is null or an empty string, and
 * AddPlayer grows the array when no slot is free.
 */
using System;
using PlayerIOClient;

namespace SharedGameData
{
    // this is not serialized using BaseData functionality because it is a supporting class
    // foreign data class for transmitting game hierarchy info
    [Serializable]
    public class TournamentBracket
    {
        public string transmitId;
        public string[] playerIds = null;
        public string winnerId = string.Empty;
        public string gameId = string.Empty;
        public TournamentBracket winnerBracket = null;
        public int winnerBracketSlot = 0;
        public string currentPlayersTurn = string.Empty;

        public TournamentBracket(string transmitId, int playersPerBracket)
        {
            this.transmitId = transmitId;
            // Every slot starts null, so a new bracket is empty, and IsFull returns false unless
            // playersPerBracket is 0.
            playerIds = new string[playersPerBracket];
        }

        public void AssignPlayerToSlot(string playerId, int slot)
        {
            // Slots outside the array are ignored without error.
            if (slot >= 0 && slot < playerIds.Length)
            {
                playerIds[slot] = playerId;
            }
        }

        public void AddPlayer(string playerId)
        {
            // Example: with slots ["a", null], AddPlayer("b") fills slot 1; a further
            // AddPlayer("c") finds no empty slot and copies the ids into a length-3 array with "c"
            // last.
            for (int i = 0; i < playerIds.Length; i++)
            {
                if (string.IsNullOrEmpty(playerIds[i]))
                {
                    playerIds[i] = playerId;
                    return;
                }
            }

            // resize the array with new info
            string[] newPlayerIds = new string[playerIds.Length + 1];

            for (int i = 0; i < playerIds.Length; i++)
            {
                newPlayerIds[i] = playerIds[i];
            }

            newPlayerIds[newPlayerIds.Length - 1] = playerId;

            this.playerIds = newPlayerIds;
        }

        public bool RemovePlayer(string playerId)
        {
            for (int i = 0; i < playerIds.Length; i++)
            {
                if (playerIds[i] == playerId)
                {
                    // Only the first match is cleared, and its slot is left null rather than
                    // removed, so other players keep their slot positions and AddPlayer can refill
                    // the gap.
                    playerIds[i] = null;
                    return true;
                }
            }

            return false;
        }

        public bool Contains(string playerId)
        {
            if (playerIds == null)
            {
                return false;
            }

            for (int i = 0; i < playerIds.Length; i++)
            {
                // Null slots are skipped, so searching for a null id returns false.
                if (playerIds[i] != null && playerIds[i].Equals(playerId))
				{
					return true;
				}
            }

            return false;
        }

		public bool IsFull()
        {
            for (int i = 0; i < playerIds.Length; i++)
            {
                if (string.IsNullOrEmpty(playerIds[i]))
                {
                    return false;
                }
            }

            return true;
        }

        public int GetPlayerSlot(string playerId)
        {
            if (playerIds == null)
            {
                return -1;
            }

            for (int i = 0; i < playerIds.Length; i++)
            {
                // Returns the first matching index, or -1 when the id is absent or the array is
                // null.
                if (playerIds[i] != null && playerIds[i].Equals(playerId))
                {
                    return i;
                }
            }

            return -1;
        }

		public override string ToString()
        {
            if (playerIds == null) return "null";
            string str = "";
            for (int i = 0; i < playerIds.Length; i++)
            {
                if (i > 0) str += " vs. ";
                str += string.IsNullOrEmpty(playerIds[i]) ? "???" : playerIds[i];
            }

            return str;
        }
    }
}
