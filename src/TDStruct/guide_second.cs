namespace TDStruct
{
    /**
     * Row of the guide_second table; the code reads only its key column.
     */
    public class guide_second : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
