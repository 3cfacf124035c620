namespace TDStruct
{
    /**
     * Gem stone per item and star level, with the suit it belongs to.
     */
    public class gemstones : Tuner.Data.ITDStruct
    {
        public int ID;
        public int ItemID;
        public int StarLevel;
        public int SuitID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            ItemID = row.GetField(1).GetInt();
            StarLevel = row.GetField(2).GetInt();
            SuitID = row.GetField(3).GetInt();
        }
    }
}
