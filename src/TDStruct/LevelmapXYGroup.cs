/*
 * Holds one row with an integer ID and two strings, IdGroup and beizhu, read by Init from columns
 * 0, 1 and 2; IdGroup is kept unparsed.
 */
using Tuner;
using Tuner.Data;
namespace TDStruct
{
    public class LevelmapXYGroup : ITDStruct
    {
        public int ID;
        public string IdGroup = string.Empty;
        public string beizhu = string.Empty;
        public override void Init(Row row)
        {
            this.ID = row.GetField(0).GetInt();
            this.IdGroup = row.GetField(1).GetString();
            this.beizhu = row.GetField(2).GetString();
        }
    }
}
