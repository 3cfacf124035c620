/*
 * Holds one row of the function building table: an Id, localized name and description, a map
 * string and a VIP flag stored as an int. Init reads the two localized texts only in the column
 * for the language active at load. The name and des properties pick the variant for the language
 * current when read, defaulting to the cn field. Both must see the same language for the text to
 * be present.
 */
using UnityEngine;
namespace TDStruct {
    /// <summary>
    /// 功能建筑表
    /// </summary>
    public class FunctionBuild:Tuner.Data.ITDStruct
    {
        public FunctionBuild() { }
        /// <summary>
        /// ID
        /// </summary>
        public int Id;           
        /// <summary>
        /// 名称-中
        /// </summary>
        public string name_cn = string.Empty;           
        /// <summary>
        /// 名称-繁
        /// </summary>
        public string name_tw = string.Empty;           
        /// <summary>
        /// 名称-日
        /// </summary>
        public string name_jp = string.Empty;           
        /// <summary>
        /// 名称-英
        /// </summary>
        public string name_en = string.Empty;             
        /// <summary>
        /// 名称-中
        /// </summary>
        public string name
        {
            get
            {
                // Returns the name for the current language. For an unlisted value it returns
                // name_cn, which Init leaves empty in that case.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return name_cn;
                    case ELanguage.enZh_TW:
 						return name_tw;
                    case ELanguage.enEn:
 						return name_en;
                    case ELanguage.enJa_JP:
 						return name_jp;
					default:
					return name_cn;
                }
            }
        }              
                      
        /// <summary>
        /// 描述-中
        /// </summary>
        public string des_cn = string.Empty;           
        /// <summary>
        /// 描述-繁
        /// </summary>
        public string des_tw = string.Empty;           
        /// <summary>
        /// 描述-日
        /// </summary>
        public string des_jp = string.Empty;           
        /// <summary>
        /// 描述-英
        /// </summary>
        public string des_en = string.Empty;             
        /// <summary>
        /// 描述-中
        /// </summary>
        public string des
        {
            get
            {
                // Same selection over the description fields, loaded from columns 5 to 8.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return des_cn;
                    case ELanguage.enZh_TW:
 						return des_tw;
                    case ELanguage.enEn:
 						return des_en;
                    case ELanguage.enJa_JP:
 						return des_jp;
					default:
					return des_cn;
                }
            }
        }              
                                                
        /// <summary>
        /// Lv1地图
        /// </summary>
        public string map = string.Empty;           
                        
        /// <summary>
        /// VIP独占
        /// </summary>
        public int boolVIP;           
                                          
        /// <summary>
        /// Column layout: 0 Id, 1-4 name (cn, tw, jp, en), 5-8 des in the same order, 9 map, 10
        /// boolVIP.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
                Id = row.GetField(0).GetInt();
            // Keeps one of columns 1 to 4, e.g. column 1 into name_cn under enZh_cn.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    name_cn = row.GetField(1).GetString();
                    break;
                case ELanguage.enZh_TW:
                    name_tw = row.GetField(2).GetString();
                    break;
                case ELanguage.enJa_JP:
                    name_jp = row.GetField(3).GetString();
                    break;
                case ELanguage.enEn:
                    name_en = row.GetField(4).GetString();
                    break;
            }
            // Description block, four columns after the name block: cn 5, tw 6, jp 7, en 8.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    des_cn = row.GetField(5).GetString();
                    break;
                case ELanguage.enZh_TW:
                    des_tw = row.GetField(6).GetString();
                    break;
                case ELanguage.enJa_JP:
                    des_jp = row.GetField(7).GetString();
                    break;
                case ELanguage.enEn:
                    des_en = row.GetField(8).GetString();
                    break;
            }
                // map is stored as the raw string from column 9.
                map = row.GetField(9).GetString();
                // boolVIP is read as an int, not a bool, so callers compare its number.
                boolVIP = row.GetField(10).GetInt();
                }

    }
}
