namespace TDStruct
{
    /**
     * Gem suit: the star level its bonus opens at.
     */
    public class gemsuit : Tuner.Data.ITDStruct
    {
        public int ID;
        public int SuitStarOpen;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            SuitStarOpen = row.GetField(1).GetInt();
        }
    }
}
