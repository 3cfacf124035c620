using Tuner.Data;
using UnityEngine;

namespace TDStruct
{
    /// <summary>
    /// One reward band, keyed by a minimum and maximum boss point value from columns 1 and 2.
    /// </summary>
    public class BossPointReward : ITDStruct
    {
        public int Id;
        public int BossPointMin;
        public int BossPointMax;
        public int Reward_id;

        public override void Init(Row row)
        {
            Id = row.GetField(0).GetInt();
            BossPointMin = row.GetField(1).GetInt();
            BossPointMax = row.GetField(2).GetInt();
            Reward_id = row.GetField(3).GetInt();
        }
    }
}
