/*
 * Holds one row of a help-text table: an ID and two localized texts, each stored as four language
 * variants. Init fills only the variant for CommonUseConfig.m_Language at load time, and the
 * Priority_1 and Priority_2 properties return the variant for the language current when they are
 * read. Both must see the same language, or the properties return string.Empty.
 */
using UnityEngine;
namespace TDStruct {
    /// <summary>
    /// 说明文字
    /// </summary>
    public class Des_Help:Tuner.Data.ITDStruct
    {
        public Des_Help() { }
        public int ID;           
        /// <summary>
        /// 优势1-中
        /// </summary>
        public string Priority_1_cn = string.Empty;           
        /// <summary>
        /// 优势1-繁
        /// </summary>
        public string Priority_1_tw = string.Empty;           
        /// <summary>
        /// 优势1-日
        /// </summary>
        public string Priority_1_jp = string.Empty;           
        /// <summary>
        /// 优势1-英
        /// </summary>
        public string Priority_1_en = string.Empty;             
        /// <summary>
        /// 优势1-中
        /// </summary>
        public string Priority_1
        {
            get
            {
                // Falls back to Priority_1_cn for any language value not listed. Init fills no
                // field for such a value, so the result is empty there.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return Priority_1_cn;
                    case ELanguage.enZh_TW:
 						return Priority_1_tw;
                    case ELanguage.enEn:
 						return Priority_1_en;
                    case ELanguage.enJa_JP:
 						return Priority_1_jp;
					default:
					return Priority_1_cn;
                }
            }
        }              
                                       
        /// <summary>
        /// 优势2-中
        /// </summary>
        public string Priority_2_cn = string.Empty;           
        /// <summary>
        /// 优势2-繁
        /// </summary>
        public string Priority_2_tw = string.Empty;           
        /// <summary>
        /// 优势2-日
        /// </summary>
        public string Priority_2_jp = string.Empty;           
        /// <summary>
        /// 优势2-英
        /// </summary>
        public string Priority_2_en = string.Empty;             
        /// <summary>
        /// 优势2-中
        /// </summary>
        public string Priority_2
        {
            get
            {
                // Same switch as Priority_1, over the fields loaded from columns 5 to 8.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return Priority_2_cn;
                    case ELanguage.enZh_TW:
 						return Priority_2_tw;
                    case ELanguage.enEn:
 						return Priority_2_en;
                    case ELanguage.enJa_JP:
 						return Priority_2_jp;
					default:
					return Priority_2_cn;
                }
            }
        }
                                                 
        /// <summary>
        /// Column layout: 0 ID, 1-4 Priority_1 (cn, tw, jp, en), 5-8 Priority_2 in the same
        /// language order. Columns past 8 are not read.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
                ID = row.GetField(0).GetInt();
            // Stores only the column for the active language, e.g. column 4 into Priority_1_en
            // under enEn. The other three fields keep their initial empty strings.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    Priority_1_cn = row.GetField(1).GetString();
                    break;
                case ELanguage.enZh_TW:
                    Priority_1_tw = row.GetField(2).GetString();
                    break;
                case ELanguage.enJa_JP:
                    Priority_1_jp = row.GetField(3).GetString();
                    break;
                case ELanguage.enEn:
                    Priority_1_en = row.GetField(4).GetString();
                    break;
            }
            // Second text block, offset by four columns from the first: cn 5, tw 6, jp 7, en 8.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    Priority_2_cn = row.GetField(5).GetString();
                    break;
                case ELanguage.enZh_TW:
                    Priority_2_tw = row.GetField(6).GetString();
                    break;
                case ELanguage.enJa_JP:
                    Priority_2_jp = row.GetField(7).GetString();
                    break;
                case ELanguage.enEn:
                    Priority_2_en = row.GetField(8).GetString();
                    break;
            }
                }

    }
}
