/*
 * Holds one row of the family-function description table, filled by Init from a Tuner.Data.Row by
 * fixed column position. Each localized text is kept as four fields, one per language, and a
 * read-only property picks one of them by CommonUseConfig.m_Language. Init reads only the column
 * for the language that is current when it runs, so the other three variants keep string.Empty.
 * Init must run after the language is set, and the properties give empty text if the language
 * changes later.
 */
using UnityEngine;
namespace TDStruct {
    /// <summary>
    /// 家族职能描述表
    /// </summary>
    public class Des_Family:Tuner.Data.ITDStruct
    {
        public Des_Family() { }
        /// <summary>
        /// Row key, read as an int from column 0.
        /// </summary>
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
                // Picks the variant for the current language. Any value not listed falls to
                // Priority_1_cn, which Init also leaves empty for such a value because its switch
                // has no default branch.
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
                // Same selection as Priority_1, over the Priority_2 fields that Init fills from
                // columns 5 to 8.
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
        /// 效果属性
        /// </summary>
        public float value;            

        /// <summary>
        /// Second float effect value, taken from column 10, directly after value in column 9.
        /// </summary>
        public float value_2;            

        /// <summary>
        /// 备注
        /// </summary>
        public string beizhu = string.Empty;           

        /// <summary>
        /// 职能简介-中
        /// </summary>
        public string Fprofile_cn = string.Empty;           
        /// <summary>
        /// 职能简介-繁
        /// </summary>
        public string Fprofile_tw = string.Empty;           
        /// <summary>
        /// 职能简介-日
        /// </summary>
        public string Fprofile_jp = string.Empty;           
        /// <summary>
        /// 职能简介-英
        /// </summary>
        public string Fprofile_en = string.Empty;             
        /// <summary>
        /// 职能简介-中
        /// </summary>
        public string Fprofile
        {
            get
            {
                // Returns the Fprofile variant filled from columns 12 to 15. Under any language
                // other than the one active at load, this is string.Empty.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return Fprofile_cn;
                    case ELanguage.enZh_TW:
 						return Fprofile_tw;
                    case ELanguage.enEn:
 						return Fprofile_en;
                    case ELanguage.enJa_JP:
 						return Fprofile_jp;
					default:
					return Fprofile_cn;
                }
            }
        }              
                  
        /// <summary>
        /// Called with one table row to fill this record. Columns: 0 ID; 1-4 Priority_1 (cn, tw,
        /// jp, en); 5-8 Priority_2; 9 value; 10 value_2; 11 beizhu; 12-15 Fprofile. Inserting or
        /// moving a column in the table shifts every index after it.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
                ID = row.GetField(0).GetInt();
            // Only one of columns 1 to 4 is read. For example, under enJa_JP only column 3 is
            // stored, into Priority_1_jp, and the cn, tw and en fields stay empty.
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
            // Same pattern for Priority_2, shifted by four columns: cn 5, tw 6, jp 7, en 8.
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
                // Non-localized columns are read on every load, whatever the language.
                value = row.GetField(9).GetFloat();
                value_2 = row.GetField(10).GetFloat();
                // beizhu in column 11 is one string shared by all languages, not split like the
                // text columns around it.
                beizhu = row.GetField(11).GetString();
            // Last block: Fprofile from columns 12 to 15. Nothing after column 15 is read.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    Fprofile_cn = row.GetField(12).GetString();
                    break;
                case ELanguage.enZh_TW:
                    Fprofile_tw = row.GetField(13).GetString();
                    break;
                case ELanguage.enJa_JP:
                    Fprofile_jp = row.GetField(14).GetString();
                    break;
                case ELanguage.enEn:
                    Fprofile_en = row.GetField(15).GetString();
                    break;
            }
                }

    }
}
