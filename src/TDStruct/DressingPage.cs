/*
 * Holds one row of a dressing-page table: an ID plus picture and effect strings kept per language.
 * Unlike the other tables, there are only three language variants (cn, tw, jp) and no en column.
 * Under enEn, Init stores no picture or effect, and both properties fall to the cn field, which
 * stays empty.
 */
using UnityEngine;
namespace TDStruct {
    public class DressingPage:Tuner.Data.ITDStruct
    {
        public DressingPage() { }
        public int ID;           
        public string picture_cn = string.Empty;           
        public string picture_tw = string.Empty;           
        public string picture_jp = string.Empty;           
        public string picture
        {
            get
            {
                // The switch has no enEn case, so English reaches the default and returns
                // picture_cn.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return picture_cn;
                    case ELanguage.enZh_TW:
 						return picture_tw;
                    case ELanguage.enJa_JP:
 						return picture_jp;
					default:
					return picture_cn;
                }
            }
        }              
                                              
        public string effect_cn = string.Empty;           
        public string effect_tw = string.Empty;           
        public string effect_jp = string.Empty;           
        public string effect
        {
            get
            {
                // Same three-language selection for effect, with the same fallback to effect_cn.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return effect_cn;
                    case ELanguage.enZh_TW:
 						return effect_tw;
                    case ELanguage.enJa_JP:
 						return effect_jp;
					default:
					return effect_cn;
                }
            }
        }
                                        
        /// <summary>
        /// Column layout: 0 ID, 1-3 picture (cn, tw, jp), 4-6 effect (cn, tw, jp).
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
				ID = row.GetField(0).GetInt();
            // Fills one of columns 1 to 3. For any other language, including enEn, nothing is
            // stored and picture_cn stays empty.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
						picture_cn = row.GetField(1).GetString();
                    break;
                case ELanguage.enZh_TW:
						picture_tw = row.GetField(2).GetString();
                    break;
                case ELanguage.enJa_JP:
						picture_jp = row.GetField(3).GetString();
                    break;
            }
            // Effect columns start at 4, right after the three picture columns. There is no
            // English column to skip.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
						effect_cn = row.GetField(4).GetString();
                    break;
                case ELanguage.enZh_TW:
						effect_tw = row.GetField(5).GetString();
                    break;
                case ELanguage.enJa_JP:
						effect_jp = row.GetField(6).GetString();
                    break;
            }
				}

    }
}
