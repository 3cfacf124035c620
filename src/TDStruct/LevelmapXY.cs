/*
 * Holds one row of a map position table: an ID, a MapId and three float coordinates, read by Init
 * from columns 0–5.
 */
using Tuner;
using Tuner.Data;
namespace TDStruct
{
    public class LevelmapXY : ITDStruct
    {
        public int ID;
        public int MapId;
        public float XLocation;
        public float ZLocation;
        public float YLocation;
        public string beizhu = string.Empty;
        public override void Init(Row row)
        {
            this.ID = row.GetField(0).GetInt();
            this.MapId = row.GetField(1).GetInt();
            // The columns are in the order X, Z, Y, so Z comes from column 3 and Y from column 4.
            this.XLocation = row.GetField(2).GetFloat();
            this.ZLocation = row.GetField(3).GetFloat();
            this.YLocation = row.GetField(4).GetFloat();
            this.beizhu = row.GetField(5).GetString();
        }
    }
}
