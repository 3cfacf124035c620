/*
 * Fills one talent_skill_spDes row's five fields from its columns, two of them as int lists.
 */
using System.Collections.Generic;

namespace TDStruct
{
    /**
     * Special description of a passive skill per level, with the skills it lists.
     */
    public class talent_skill_spDes : Tuner.Data.ITDStruct
    {
        public int ID;
        public int giftid;
        public int level;
        public List<int> skillid = new List<int>();
        public List<int> talentskillid = new List<int>();

        /// <summary>
        /// Reads columns by position 0 to 4, so reordering the table's columns shifts every field.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            giftid = row.GetField(1).GetInt();
            level = row.GetField(2).GetInt();
            skillid = row.GetField(3).GetIntList();
            talentskillid = row.GetField(4).GetIntList();
        }
    }
}
