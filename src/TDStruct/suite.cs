/*
 * Holds one suite row of four integers. Init reads columns 0 to 3 by position, so Type, Position
 * and SuiteLevel come from columns 1, 2 and 3.
 */
namespace TDStruct
{
    /**
     * Equipment suite bonus per kind, position and level.
     */
    public class suite : Tuner.Data.ITDStruct
    {
        public int ID;
        public int Type;
        public int Position;
        public int SuiteLevel;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            Type = row.GetField(1).GetInt();
            Position = row.GetField(2).GetInt();
            SuiteLevel = row.GetField(3).GetInt();
        }
    }
}
