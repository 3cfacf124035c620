namespace TDStruct
{
    /**
     * Row of the shop table; the code reads only its key column.
     */
    public class shop : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
