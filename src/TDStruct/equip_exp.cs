namespace TDStruct
{
    /**
     * Row of the equip_exp table; the code reads only its key column.
     */
    public class equip_exp : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
