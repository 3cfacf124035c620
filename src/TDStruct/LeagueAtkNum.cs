namespace TDStruct
{
    /**
     * Row of the LeagueAtkNum table; the code reads only its key column.
     */
    public class LeagueAtkNum : Tuner.Data.ITDStruct
    {
        public int ID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
        }
    }
}
