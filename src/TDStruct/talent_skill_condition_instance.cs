namespace TDStruct
{
    /**
     * Row of the talent_skill_condition_instance table; the code reads only its key column.
     */
    public class talent_skill_condition_instance : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
