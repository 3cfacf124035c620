/*
 * Holds one row of a reward table as ten integers. Init fills them by copying columns 0 through 9
 * of the given Row into the fields, in the order the fields are declared.
 */
using Tuner.Data;
using UnityEngine;

namespace TDStruct
{
    public class ActivityWheelReward : ITDStruct
    {
        public int ID;
        public int ActivityID;
        public int Killed;
        public int No_Box;
        public int Copper_Box;
        public int Silver_Box;
        public int Gold_Box;
        public int Copper_Reward;
        public int Silver_Reward;
        public int Gold_Reward;

        /// <summary>
        /// Columns are read by fixed position, so inserting or reordering a column in the table
        /// shifts every later field. Each value goes through GetInt.
        /// </summary>
        public override void Init(Row row)
        {
            ID = row.GetField(0).GetInt();
            ActivityID = row.GetField(1).GetInt();
            Killed = row.GetField(2).GetInt();
            No_Box = row.GetField(3).GetInt();
            Copper_Box = row.GetField(4).GetInt();
            Silver_Box = row.GetField(5).GetInt();
            Gold_Box = row.GetField(6).GetInt();
            Copper_Reward = row.GetField(7).GetInt();
            Silver_Reward = row.GetField(8).GetInt();
            Gold_Reward = row.GetField(9).GetInt();
        }
    }
}
