/*
 * Adds a 3 by 3 board of BoardSlot values to the shared game data. Reset blanks every cell and
 * runs both at construction and on Restart. The board is saved as one DatabaseObject key per cell,
 * and as nine integers appended after the base binary data.
 */
using System;
using System.Linq;
using System.IO;
using UnityEngine;
using PlayerIOClient;

namespace SharedGameData
{
    [Serializable]
    public class GameData : BaseGameData
    {
        #region Data Members
        /// <summary>
        /// Indexed [x, y]; ToString prints x as the column and y as the row.
        /// </summary>
        public BoardSlot[,] board = new BoardSlot[3,3];
        #endregion


        protected override void Initialize()
        {
            // The board array already exists here because field initializers run before the base
            // constructor calls Initialize.
            Reset();
        }

        protected override void Reset()
        {
            for (int x = 0; x < board.GetLength(0); x++)
            {
                for (int y = 0; y < board.GetLength(1); y++)
                {
                    board[x, y] = BoardSlot.Blank;
                }
            }
        }

        #region Serialization and Deserialization
        /// <summary>
        /// Save this instance using PlayerIO's DatabaseObject as the data format of the saved file.
        /// </summary>
        public override void Save(DatabaseObject dbObj)
        {
            for (int x = 0; x < board.GetLength(0); x++)
            {
                for (int y = 0; y < board.GetLength(1); y++)
                {
                    // One key per cell, so the cell at x 2, y 0 is stored under "board.2.0" as its
                    // integer enum value.
                    dbObj.Set("board." + x + "." + y, (int)board[x, y]);
                }
            }
        }

        /// <summary>
        /// Loads the data from DatabaseObject - contains the saved data for a game
        /// </summary>
        /// <param name="dbObj">Db object.</param>
        public override void Load(DatabaseObject dbObj)
        {
            for (int x = 0; x < board.GetLength(0); x++)
            {
                for (int y = 0; y < board.GetLength(1); y++)
                {
                    // Cells missing from the record keep their current value, which is blank on a
                    // new instance.
                    if (dbObj.Contains("board." + x + "." + y))
                        board[x, y] = (BoardSlot)dbObj.GetInt("board." + x + "." + y);
                }
            }
        }

        protected override void WriteToBytes(BinaryWriter bw)
        {
            // Base fields come first, then the nine cells with x in the outer loop ([0,0], [0,1],
            // [0,2], [1,0] and so on), 36 bytes in all.
            base.WriteToBytes(bw);
            for (int x = 0; x < board.GetLength(0); x++)
            {
                for (int y = 0; y < board.GetLength(1); y++)
                {
                    bw.Write((int)board[x,y]);
                }
            }
        }

        protected override void ReadFromBytes(BinaryReader br)
        {
            // Reads the cells in the same x-outer order that WriteToBytes used; swapping the loop
            // order here would transpose the board.
            base.ReadFromBytes(br);
            for (int x = 0; x < board.GetLength(0); x++)
            {
                for (int y = 0; y < board.GetLength(1); y++)
                {
                    board[x, y] = (BoardSlot)br.ReadInt32();
                }
            }
        }
        #endregion

        public override string ToString()
        {
            string str = "";
            str += "    Game State: " + gameState.ToString();
            for (int i = 0; i < playerData.Count; i++)
            { 
                str += "\n    Player " + (i + 1) + ": "+ playerData[i].ToString();
            }
            str += "\n    Board: ";
            // Prints rows by y and columns by x, each cell in brackets with its BoardSlot name or
            // a space for Blank. Each row starts with a newline and indent and ends with an extra
            // newline, which leaves a blank line between rows.
            for (int y = 0; y < board.GetLength(1); ++y)
            {
                str += "\n        ";
                for (int x = 0; x < board.GetLength(0); ++x)
                {
                    str += "[ ";
                    if (board[x, y] == BoardSlot.Blank)
                        str += " ";
                    else
                        str += board[x, y].ToString();
                    str += " ]  ";
                }
                str += "\n";
            }
            return str;
        }
    }
}
