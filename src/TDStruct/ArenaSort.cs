using Tuner.Data;
using UnityEngine;

namespace TDStruct
{
    /// <summary>
    /// One arena season ranking reward row, mapped to columns 0 to 4 in declaration order.
    /// </summary>
    public class ArenaSort : ITDStruct
    {
        public int ID;
        public int seasonID;
        public int SortID;
        public int Reward_id1;
        public int Reward_id2;

        public override void Init(Row row)
        {
            ID = row.GetField(0).GetInt();
            seasonID = row.GetField(1).GetInt();
            SortID = row.GetField(2).GetInt();
            Reward_id1 = row.GetField(3).GetInt();
            Reward_id2 = row.GetField(4).GetInt();
        }
    }
}
