using Tuner.Data;
using UnityEngine;

namespace TDStruct
{
    /// <summary>
    /// Shop row with a single name column that is read for every language, with no per-language
    /// variants or getter.
    /// </summary>
    public class ChristmasBuy2017 : ITDStruct
    {
        public int MainID;
        public int ItemId;
        public int ItemNum;
        public string name = string.Empty;
        public int PriceType;
        public int Price;
        public int BuyTimes;
        public int BuyTimesType;

        /// <summary>
        /// Columns 0 to 7 are read in declaration order. Column 3 is the only string.
        /// </summary>
        public override void Init(Row row)
        {
            MainID = row.GetField(0).GetInt();
            ItemId = row.GetField(1).GetInt();
            ItemNum = row.GetField(2).GetInt();
            name = row.GetField(3).GetString();
            PriceType = row.GetField(4).GetInt();
            Price = row.GetField(5).GetInt();
            BuyTimes = row.GetField(6).GetInt();
            BuyTimesType = row.GetField(7).GetInt();
        }
    }
}
