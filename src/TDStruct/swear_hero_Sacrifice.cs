namespace TDStruct
{
    /**
     * Row of the swear_hero_Sacrifice table; the code reads only its key column.
     */
    public class swear_hero_Sacrifice : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
