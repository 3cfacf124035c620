/*
 * Holds one league activity row, read from its first two columns.
 */
namespace TDStruct
{
    /**
     * League activity and its length in minutes.
     */
    public class LeagueActivity : Tuner.Data.ITDStruct
    {
        public int ID;
        public int ActivityContinuedTime;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            // Column 1, kept as the table's raw integer.
            ActivityContinuedTime = row.GetField(1).GetInt();
        }
    }
}
