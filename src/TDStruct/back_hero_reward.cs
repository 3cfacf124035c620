/*
 * Holds one reward row. Init reads ID, type, value1 and reward_type as integers from columns 0 to
 * 3 and replaces reward with the integer list in column 4.
 */
using System.Collections.Generic;
using Tuner.Data;
 
namespace TDStruct
{
    public class back_hero_reward : ITDStruct
    {
        public int ID;
        public int type;
        public int value1;
        public int reward_type;
        public List<int> reward = new List<int>();
 
        public override void Init(Row row)
        {  
            ID = row.GetField(0).GetInt();
            type = row.GetField(1).GetInt();
            value1 = row.GetField(2).GetInt();
            reward_type = row.GetField(3).GetInt();
            this.reward = row.GetField(4).GetIntList();
        }
    }
}
