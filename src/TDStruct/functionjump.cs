namespace TDStruct
{
    /**
     * Row of the functionjump table; the code reads only its key column.
     */
    public class functionjump : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
