namespace TDStruct
{
    /**
     * Silver mine layer and the number of fields on it.
     */
    public class silver_field : Tuner.Data.ITDStruct
    {
        public int layer;
        public int field_num;

        public override void Init(Tuner.Data.Row row)
        {
            layer = row.GetField(0).GetInt();
            field_num = row.GetField(1).GetInt();
        }
    }
}
