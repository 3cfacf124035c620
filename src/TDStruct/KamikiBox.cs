namespace TDStruct
{
    /**
     * Row of the KamikiBox table; the code reads only its key column.
     */
    public class KamikiBox : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
