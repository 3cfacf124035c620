/*
 * Holds one equipment row. Init reads columns 0 to 3 as integers in declaration order, so moving a
 * table column shifts every field read after it.
 */
namespace TDStruct
{
    /**
     * Equipment: kind and up to two passive skills.
     */
    public class equip : Tuner.Data.ITDStruct
    {
        public int ID;
        public int equipType;
        public int passiveSkill1;
        public int passiveSkill2;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            equipType = row.GetField(1).GetInt();
            passiveSkill1 = row.GetField(2).GetInt();
            passiveSkill2 = row.GetField(3).GetInt();
        }
    }
}
