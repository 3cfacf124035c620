/*
 * Holds one row of three integers, WarRank, RewardID and Reward1ID, read by Init from columns 0, 1
 * and 2.
 */
using Tuner;
using Tuner.Data;
namespace TDStruct
{
    public class NewyearFamilywarreward : ITDStruct
    {
        public int WarRank;
        public int RewardID;
        public int Reward1ID;
        public override void Init(Row row)
        {
            this.WarRank = row.GetField(0).GetInt();
            this.RewardID = row.GetField(1).GetInt();
            this.Reward1ID = row.GetField(2).GetInt();
        }
    }
}
