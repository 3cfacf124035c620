namespace TDStruct
{
    /**
     * Summon kind of the sacrifice event: price and the material it takes.
     */
    public class swear_type_Sacrifice : Tuner.Data.ITDStruct
    {
        public int type;
        public int price;
        public int MaterialId;

        public override void Init(Tuner.Data.Row row)
        {
            type = row.GetField(0).GetInt();
            price = row.GetField(1).GetInt();
            MaterialId = row.GetField(2).GetInt();
        }
    }
}
