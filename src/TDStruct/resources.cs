/*
 * Holds one row. Init stores column 0 as the integer ID and column 1 as the string resource.
 */
namespace TDStruct
{
    /**
     * Resource path by id.
     */
    public class resources : Tuner.Data.ITDStruct
    {
        public int ID;
        public string resource = string.Empty;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            resource = row.GetField(1).GetString();
        }
    }
}
