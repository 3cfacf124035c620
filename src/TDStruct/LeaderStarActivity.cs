/*
 * Holds one row of the commander star table, with the offered stars read as an int list.
 */
using System.Collections.Generic;

namespace TDStruct
{
    /**
     * Commander star event: commanders on show by week and the stars offered.
     */
    public class LeaderStarActivity : Tuner.Data.ITDStruct
    {
        public int ID;
        public int ActivityID;
        public int LeaderId;
        public int IsOpen;
        public List<int> Star = new List<int>();

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            ActivityID = row.GetField(1).GetInt();
            LeaderId = row.GetField(2).GetInt();
            IsOpen = row.GetField(3).GetInt();
            // Replaces the empty starting list with the list that GetIntList returns.
            Star = row.GetField(4).GetIntList();
        }
    }
}
