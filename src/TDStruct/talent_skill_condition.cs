/*
 * Holds one condition row of four integers. Init reads columns 0 to 3 by position, so
 * Condition_Type is column 1 and its two parameters are columns 2 and 3.
 */
namespace TDStruct
{
    /**
     * Trigger condition of a passive skill.
     */
    public class talent_skill_condition : Tuner.Data.ITDStruct
    {
        public int ID;
        public int Condition_Type;
        public int Par_1;
        public int Par_2;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            Condition_Type = row.GetField(1).GetInt();
            Par_1 = row.GetField(2).GetInt();
            Par_2 = row.GetField(3).GetInt();
        }
    }
}
