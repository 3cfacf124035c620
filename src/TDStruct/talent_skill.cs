/*
 * Holds one passive skill level row. Init reads columns 0 to 10 by position and takes column 10 as
 * a list of floats for rate.
 */
using System.Collections.Generic;

namespace TDStruct
{
    /**
     * Passive skill per level; Id is giftId * 100 + level.
     */
    public class talent_skill : Tuner.Data.ITDStruct
    {
        /// <summary>
        /// Id is read straight from column 0 and never computed from giftId and level. The giftId *
        /// 100 + level form (giftId 12, level 3 gives 1203) holds only as far as the table data
        /// keeps it.
        /// </summary>
        public int Id;
        public int giftId;
        public int level;
        public string name = string.Empty;
        public int gift_quality;
        public int NumType;
        public int condition;
        public string des = string.Empty;
        public string value = string.Empty;
        public float value2;
        public List<float> rate = new List<float>();

        public override void Init(Tuner.Data.Row row)
        {
            Id = row.GetField(0).GetInt();
            giftId = row.GetField(1).GetInt();
            level = row.GetField(2).GetInt();
            name = row.GetField(3).GetString();
            gift_quality = row.GetField(4).GetInt();
            NumType = row.GetField(5).GetInt();
            condition = row.GetField(6).GetInt();
            des = row.GetField(7).GetString();
            value = row.GetField(8).GetString();
            value2 = row.GetField(9).GetFloat();
            rate = row.GetField(10).GetFloatList();
        }
    }
}
