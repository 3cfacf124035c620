namespace TDStruct
{
    /**
     * Row of the equip_strength table; the code reads only its key column.
     */
    public class equip_strength : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
