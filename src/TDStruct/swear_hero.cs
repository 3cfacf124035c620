namespace TDStruct
{
    /**
     * Row of the swear_hero table; the code reads only its key column.
     */
    public class swear_hero : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
