namespace TDStruct
{
    /**
     * Row of the effect_skill_ui table; the code reads only its key column.
     */
    public class effect_skill_ui : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
