/*
 * Holds one row. Init stores column 0 as the integer lv and column 1 as the string title.
 */
namespace TDStruct
{
    /**
     * VIP level and its title.
     */
    public class vip_lv : Tuner.Data.ITDStruct
    {
        public int lv;
        public string title = string.Empty;

        public override void Init(Tuner.Data.Row row)
        {
            lv = row.GetField(0).GetInt();
            title = row.GetField(1).GetString();
        }
    }
}
