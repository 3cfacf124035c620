/*
 * Holds one war row. Init stores column 0 as WarID, the only column it reads.
 */
namespace TDStruct
{
    /**
     * Family war.
     */
    public class familywar : Tuner.Data.ITDStruct
    {
        public int WarID;

        public override void Init(Tuner.Data.Row row)
        {
            WarID = row.GetField(0).GetInt();
        }
    }
}
