namespace TDStruct
{
    /**
     * Row of the drop_material table; the code reads only its key column.
     */
    public class drop_material : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
