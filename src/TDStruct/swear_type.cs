/*
 * Holds one summon kind row. Init reads columns 0 to 2 as integers, so freeNum and freeDelta come
 * from columns 1 and 2.
 */
namespace TDStruct
{
    /**
     * Summon kind: free summons and their interval.
     */
    public class swear_type : Tuner.Data.ITDStruct
    {
        public int ID;
        public int freeNum;
        public int freeDelta;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            freeNum = row.GetField(1).GetInt();
            freeDelta = row.GetField(2).GetInt();
        }
    }
}
