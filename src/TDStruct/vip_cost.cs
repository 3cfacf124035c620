namespace TDStruct
{
    /**
     * Price of the count-th purchase of a VIP function.
     */
    public class vip_cost : Tuner.Data.ITDStruct
    {
        public int ID;
        public int function;
        public int param;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            function = row.GetField(1).GetInt();
            param = row.GetField(2).GetInt();
        }
    }
}
