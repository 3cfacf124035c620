namespace TDStruct
{
    /**
     * Row of the equip_compound table; the code reads only its key column.
     */
    public class equip_compound : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
