namespace TDStruct
{
    /**
     * Row of the invite table; the code reads only its key column.
     */
    public class invite : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
