/*
 * Holds one row of a festival shop table: MainID, Activity_ID, an item id, a single non-localized
 * name, a float price, a quantity range, a probability and a refresh count. Init reads all nine
 * fields from columns 0 to 8 in declaration order.
 */
using UnityEngine;
namespace TDStruct {
    public class FestivalMall:Tuner.Data.ITDStruct
    {
        public FestivalMall() { }
        /// <summary>
        /// 主ID
        /// </summary>
        public int MainID;           
               
        /// <summary>
        /// 活动ID
        /// </summary>
        public int Activity_ID;           
               
        /// <summary>
        /// ID
        /// </summary>
        public int id;           
               
        /// <summary>
        /// 名称
        /// </summary>
        public string name = string.Empty;           
               
        /// <summary>
        /// 价格
        /// </summary>
        public float Price;           
               
        /// <summary>
        /// 最小数
        /// </summary>
        public int NumMin;           
               
        /// <summary>
        /// 最大数
        /// </summary>
        public int NumMax;           
               
        /// <summary>
        /// 概率
        /// </summary>
        public int Probability;           
               
        /// <summary>
        /// 刷新次数
        /// </summary>
        public int Refreshtimes;           
                  
        /// <summary>
        /// Columns 0 to 8 map one-to-one onto the fields. Only Price is read as a float.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
                MainID = row.GetField(0).GetInt();
                Activity_ID = row.GetField(1).GetInt();
                id = row.GetField(2).GetInt();
                // The name in column 3 is one string for all languages; no language switch applies
                // here.
                this.name = row.GetField(3).GetString();
                Price = row.GetField(4).GetFloat();
                // NumMin and NumMax come from columns 5 and 6 as stored. Nothing here checks that
                // the minimum is not above the maximum.
                NumMin = row.GetField(5).GetInt();
                NumMax = row.GetField(6).GetInt();
                Probability = row.GetField(7).GetInt();
                Refreshtimes = row.GetField(8).GetInt();
                }

    }
}
