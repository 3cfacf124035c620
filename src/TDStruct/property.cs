/*
 * Holds one row. Init stores column 0 as the integer ID and column 1 as the string Des.
 */
namespace TDStruct
{
    /**
     * Element and its description.
     */
    public class property : Tuner.Data.ITDStruct
    {
        public int ID;
        public string Des = string.Empty;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            Des = row.GetField(1).GetString();
        }
    }
}
