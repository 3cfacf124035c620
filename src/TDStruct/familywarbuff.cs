/*
 * Holds one buff row. Init reads columns 0 to 2 as integers, so WarID comes from column 1 and
 * TeamID from column 2.
 */
namespace TDStruct
{
    /**
     * Family war buff per war and team.
     */
    public class familywarbuff : Tuner.Data.ITDStruct
    {
        public int ID;
        public int WarID;
        public int TeamID;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            WarID = row.GetField(1).GetInt();
            TeamID = row.GetField(2).GetInt();
        }
    }
}
