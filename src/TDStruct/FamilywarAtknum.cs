/*
 * Holds one row of a family-war table: an id, a talentskill string, two int ratios, a float
 * IntBuff, and win and fail reward IDs. Init reads columns 0 to 6 by position. No field depends on
 * the language.
 */
using UnityEngine;
namespace TDStruct {
    public class FamilywarAtknum:Tuner.Data.ITDStruct
    {
        public FamilywarAtknum() { }
        /// <summary>
        /// ID
        /// </summary>
        public int id;           
               
        /// <summary>
        /// 天赋技能
        /// </summary>
        public string talentskill = string.Empty;           
               
        /// <summary>
        /// 战术点数转换系数
        /// </summary>
        public int FoodRatio;           
               
        /// <summary>
        /// 银钱转换系数
        /// </summary>
        public int GoldRatio;           
               
        /// <summary>
        /// 祈愿值增益倍数
        /// </summary>
        public float IntBuff;           
               
        /// <summary>
        /// 胜利获得奖励ID
        /// </summary>
        public int WinnerRewardID;           
               
        /// <summary>
        /// 失败获得奖励ID
        /// </summary>
        public int FailRewardID;           
                  
        /// <summary>
        /// Columns 0 to 6 map to the fields in declaration order. talentskill is kept as the raw
        /// string from column 1, and IntBuff is the only float.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
                id = row.GetField(0).GetInt();
                talentskill = row.GetField(1).GetString();
                FoodRatio = row.GetField(2).GetInt();
                GoldRatio = row.GetField(3).GetInt();
                IntBuff = row.GetField(4).GetFloat();
                WinnerRewardID = row.GetField(5).GetInt();
                FailRewardID = row.GetField(6).GetInt();
                }

    }
}
