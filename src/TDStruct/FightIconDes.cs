/*
 * Holds one row of the in-battle tip description table: an ID, a Buff string and a localized
 * description. Init reads the ID and Buff unconditionally. Of the four description columns, it
 * keeps only the one for the language active at load. The Des property returns the variant for the
 * language current when read.
 */
using UnityEngine;
namespace TDStruct {
    /// <summary>
    /// 战斗内tips描述
    /// </summary>
    public class FightIconDes:Tuner.Data.ITDStruct
    {
        public FightIconDes() { }
        /// <summary>
        /// ID
        /// </summary>
        public int ID;           
               
        /// <summary>
        /// Buff效果
        /// </summary>
        public string Buff = string.Empty;           
        /// <summary>
        /// 大标题-中
        /// </summary>
        public string Des_cn = string.Empty;           
        /// <summary>
        /// 大标题-繁
        /// </summary>
        public string Des_tw = string.Empty;           
        /// <summary>
        /// 大标题-日
        /// </summary>
        public string Des_jp = string.Empty;           
        /// <summary>
        /// 大标题-英
        /// </summary>
        public string Des_en = string.Empty;             
        /// <summary>
        /// 大标题-中
        /// </summary>
        public string Des
        {
            get
            {
                // Falls back to Des_cn for any language not listed. That field is empty unless
                // Init ran under enZh_cn.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return Des_cn;
                    case ELanguage.enZh_TW:
 						return Des_tw;
                    case ELanguage.enEn:
 						return Des_en;
                    case ELanguage.enJa_JP:
 						return Des_jp;
					default:
					return Des_cn;
                }
            }
        }                                       
                                                 
        /// <summary>
        /// Column layout: 0 ID, 1 Buff, 2-5 Des (cn, tw, jp, en). No other columns are read.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
                ID = row.GetField(0).GetInt();
                // Buff is kept as the raw string from column 1, with no parsing here.
                Buff = row.GetField(1).GetString();
            // Stores only one of columns 2 to 5; the other three Des fields stay string.Empty.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    Des_cn = row.GetField(2).GetString();
                    break;
                case ELanguage.enZh_TW:
                    Des_tw = row.GetField(3).GetString();
                    break;
                case ELanguage.enJa_JP:
                    Des_jp = row.GetField(4).GetString();
                    break;
                case ELanguage.enEn:
                    Des_en = row.GetField(5).GetString();
                    break;
            }
                }

    }
}
