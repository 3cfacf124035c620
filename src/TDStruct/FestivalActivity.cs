/*
 * Holds one row of a festival activity table: an ID, an Activity_ID, a localized title and six int
 * reward and price values. Init keeps only the title column for the language active at load. The
 * titile property returns the variant for the language current when read, defaulting to titile_cn.
 */
using UnityEngine;
namespace TDStruct {
    public class FestivalActivity:Tuner.Data.ITDStruct
    {
        public FestivalActivity() { }
        public int ID;           
               
        /// <summary>
        /// Read from column 1, after the row ID in column 0. Several rows may carry the same
        /// Activity_ID; nothing here prevents it.
        /// </summary>
        public int Activity_ID;           
        /// <summary>
        /// 标题
        /// </summary>
        public string titile_cn = string.Empty;           
        /// <summary>
        /// 标题
        /// </summary>
        public string titile_tw = string.Empty;           
        /// <summary>
        /// 标题
        /// </summary>
        public string titile_jp = string.Empty;           
        /// <summary>
        /// 标题
        /// </summary>
        public string titile_en = string.Empty;             
        /// <summary>
        /// 标题
        /// </summary>
        public string titile
        {
            get
            {
                // Returns the title for the current language. A language other than the one used
                // in Init gives string.Empty.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return titile_cn;
                    case ELanguage.enZh_TW:
 						return titile_tw;
                    case ELanguage.enEn:
 						return titile_en;
                    case ELanguage.enJa_JP:
 						return titile_jp;
					default:
					return titile_cn;
                }
            }
        }              
                                                      
        /// <summary>
        /// 领取类型
        /// </summary>
        public int reward_type;           
               
        /// <summary>
        /// 领取格子数
        /// </summary>
        public int reward_get;           
               
        /// <summary>
        /// 领取次数
        /// </summary>
        public int times;           
               
        /// <summary>
        /// 奖励ID
        /// </summary>
        public int reward;           
               
        /// <summary>
        /// 消耗钻石
        /// </summary>
        public int need_pay;           
               
        /// <summary>
        /// 原价
        /// </summary>
        public int sale;           
                  
        /// <summary>
        /// Column layout: 0 ID, 1 Activity_ID, 2-5 titile (cn, tw, jp, en), 6 reward_type, 7
        /// reward_get, 8 times, 9 reward, 10 need_pay, 11 sale.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
                ID = row.GetField(0).GetInt();
                Activity_ID = row.GetField(1).GetInt();
            // Only one of columns 2 to 5 is stored, e.g. column 4 into titile_jp under enJa_JP.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    titile_cn = row.GetField(2).GetString();
                    break;
                case ELanguage.enZh_TW:
                    titile_tw = row.GetField(3).GetString();
                    break;
                case ELanguage.enJa_JP:
                    titile_jp = row.GetField(4).GetString();
                    break;
                case ELanguage.enEn:
                    titile_en = row.GetField(5).GetString();
                    break;
            }
                // The six int columns are read unconditionally after the title block.
                reward_type = row.GetField(6).GetInt();
                reward_get = row.GetField(7).GetInt();
                times = row.GetField(8).GetInt();
                reward = row.GetField(9).GetInt();
                need_pay = row.GetField(10).GetInt();
                sale = row.GetField(11).GetInt();
                }

    }
}
