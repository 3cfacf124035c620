namespace TDStruct
{
    /**
     * Row of the guide_picture table; the code reads only its key column.
     */
    public class guide_picture : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
