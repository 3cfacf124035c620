/*
 * Holds one row of the exclusive-treasure table. Its key is ExclusivePreciousID, not ID. The row
 * has a localized name, icon path, unlock item data, one inherent attribute with four float
 * values, three effect entries and two refresh costs. Init reads 34 columns by fixed position.
 * Each effect entry is laid out as an int type, four localized name columns and a float value. For
 * every localized text, only the column for the language active at load is kept. The Name, name1,
 * name2 and name3 properties return the variant for the language current when read, defaulting to
 * the cn field.
 */
using UnityEngine;
namespace TDStruct {
    /// <summary>
    /// 专属珍宝
    /// </summary>
    public class Exclusive_Precious:Tuner.Data.ITDStruct
    {
        public Exclusive_Precious() { }
        /// <summary>
        /// 专属珍宝ID
        /// </summary>
        public int ExclusivePreciousID;           
        /// <summary>
        /// 名称-中
        /// </summary>
        public string Name_cn = string.Empty;           
        /// <summary>
        /// 名称-繁
        /// </summary>
        public string Name_tw = string.Empty;           
        /// <summary>
        /// 名称-日
        /// </summary>
        public string Name_jp = string.Empty;           
        /// <summary>
        /// 名称-英
        /// </summary>
        public string Name_en = string.Empty;             
        /// <summary>
        /// 名称-中
        /// </summary>
        public string Name
        {
            get
            {
                // Picks the Name variant for the current language. If the language differs from
                // the one used during Init, the result is string.Empty.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return Name_cn;
                    case ELanguage.enZh_TW:
 						return Name_tw;
                    case ELanguage.enEn:
 						return Name_en;
                    case ELanguage.enJa_JP:
 						return Name_jp;
					default:
					return Name_cn;
                }
            }
        }              
                                  
        /// <summary>
        /// 图标地址
        /// </summary>
        public string IconAddress = string.Empty;           
               
        /// <summary>
        /// 解锁物品
        /// </summary>
        public int UnlockGoods;           
               
        /// <summary>
        /// 解锁物品ID
        /// </summary>
        public int UnlockGoodsID;           
               
        /// <summary>
        /// 解锁物品需求数量
        /// </summary>
        public int UnlockGoodsNum;           
               
        /// <summary>
        /// 固有属性
        /// </summary>
        public int InherentAttribute;           
               
        /// <summary>
        /// 固有属性数值
        /// </summary>
        public float InherentAttributeValue;           
               
        /// <summary>
        /// 固有属性数值2
        /// </summary>
        public float InherentAttributeValue2;           
               
        /// <summary>
        /// 固有属性数值3
        /// </summary>
        public float InherentAttributeValue3;           
               
        /// <summary>
        /// 固有属性数值4
        /// </summary>
        public float InherentAttributeValue4;           
               
        /// <summary>
        /// 词条1
        /// </summary>
        public int EffectType1;           
               
        /// <summary>
        /// 词条1数值
        /// </summary>
        public float Value1;           
               
        /// <summary>
        /// 词条2
        /// </summary>
        public int EffectType2;           
               
        /// <summary>
        /// 词条2数值
        /// </summary>
        public float Value2;           
               
        /// <summary>
        /// 词条3
        /// </summary>
        public int EffectType3;           
               
        /// <summary>
        /// 词条3数值
        /// </summary>
        public float Value3;           
               
        /// <summary>
        /// 名称-中
        /// </summary>
        public string name1_cn = string.Empty;           
        /// <summary>
        /// 名称-繁
        /// </summary>
        public string name1_tw = string.Empty;           
        /// <summary>
        /// 名称-日
        /// </summary>
        public string name1_jp = string.Empty;           
        /// <summary>
        /// 名称-英
        /// </summary>
        public string name1_en = string.Empty;             
        /// <summary>
        /// 名称-中
        /// </summary>
        public string name1
        {
            get
            {
                // Same selection for the first effect entry's name, loaded from columns 15 to 18.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return name1_cn;
                    case ELanguage.enZh_TW:
 						return name1_tw;
                    case ELanguage.enEn:
 						return name1_en;
                    case ELanguage.enJa_JP:
 						return name1_jp;
					default:
					return name1_cn;
                }
            }
        }              
                                                      
        /// <summary>
        /// 名称-中
        /// </summary>
        public string name2_cn = string.Empty;           
        /// <summary>
        /// 名称-繁
        /// </summary>
        public string name2_tw = string.Empty;           
        /// <summary>
        /// 名称-日
        /// </summary>
        public string name2_jp = string.Empty;           
        /// <summary>
        /// 名称-英
        /// </summary>
        public string name2_en = string.Empty;             
        /// <summary>
        /// 名称-中
        /// </summary>
        public string name2
        {
            get
            {
                // Selects the second effect entry's name, loaded from columns 21 to 24.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return name2_cn;
                    case ELanguage.enZh_TW:
 						return name2_tw;
                    case ELanguage.enEn:
 						return name2_en;
                    case ELanguage.enJa_JP:
 						return name2_jp;
					default:
					return name2_cn;
                }
            }
        }              
                                                      
        /// <summary>
        /// 名称-中
        /// </summary>
        public string name3_cn = string.Empty;           
        /// <summary>
        /// 名称-繁
        /// </summary>
        public string name3_tw = string.Empty;           
        /// <summary>
        /// 名称-日
        /// </summary>
        public string name3_jp = string.Empty;           
        /// <summary>
        /// 名称-英
        /// </summary>
        public string name3_en = string.Empty;             
        /// <summary>
        /// 名称-中
        /// </summary>
        public string name3
        {
            get
            {
                // Selects the third effect entry's name, loaded from columns 27 to 30.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return name3_cn;
                    case ELanguage.enZh_TW:
 						return name3_tw;
                    case ELanguage.enEn:
 						return name3_en;
                    case ELanguage.enJa_JP:
 						return name3_jp;
					default:
					return name3_cn;
                }
            }
        }              
                                                      
        /// <summary>
        /// 初级洗练消耗货币
        /// </summary>
        public int PrimaryRefresh;           
               
        /// <summary>
        /// 高级洗练消耗货币
        /// </summary>
        public int SeniorRefresh;           
                  
        /// <summary>
        /// Column layout: 0 ExclusivePreciousID; 1-4 Name; 5 IconAddress; 6-8 UnlockGoods,
        /// UnlockGoodsID, UnlockGoodsNum; 9 InherentAttribute; 10-13 its four float values; 14-19
        /// entry 1; 20-25 entry 2; 26-31 entry 3; 32 PrimaryRefresh; 33 SeniorRefresh.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
                ExclusivePreciousID = row.GetField(0).GetInt();
            // Keeps one of columns 1 to 4. Under enEn, column 4 goes to Name_en and the other
            // three stay empty.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    Name_cn = row.GetField(1).GetString();
                    break;
                case ELanguage.enZh_TW:
                    Name_tw = row.GetField(2).GetString();
                    break;
                case ELanguage.enJa_JP:
                    Name_jp = row.GetField(3).GetString();
                    break;
                case ELanguage.enEn:
                    Name_en = row.GetField(4).GetString();
                    break;
            }
                IconAddress = row.GetField(5).GetString();
                UnlockGoods = row.GetField(6).GetInt();
                UnlockGoodsID = row.GetField(7).GetInt();
                UnlockGoodsNum = row.GetField(8).GetInt();
                // The inherent attribute is one int code followed by four floats in columns 10 to
                // 13. Only values are read here; their meaning is not interpreted.
                InherentAttribute = row.GetField(9).GetInt();
                InherentAttributeValue = row.GetField(10).GetFloat();
                InherentAttributeValue2 = row.GetField(11).GetFloat();
                InherentAttributeValue3 = row.GetField(12).GetFloat();
                InherentAttributeValue4 = row.GetField(13).GetFloat();
                // Start of entry 1. Each entry takes six columns: the type, then four name columns
                // in cn, tw, jp, en order, then the value. So entry n begins at column 14 + 6 × (n
                // − 1), e.g. entry 3 at 26.
                EffectType1 = row.GetField(14).GetInt();
            // Name of entry 1 from columns 15 to 18, only for the active language.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    name1_cn = row.GetField(15).GetString();
                    break;
                case ELanguage.enZh_TW:
                    name1_tw = row.GetField(16).GetString();
                    break;
                case ELanguage.enJa_JP:
                    name1_jp = row.GetField(17).GetString();
                    break;
                case ELanguage.enEn:
                    name1_en = row.GetField(18).GetString();
                    break;
            }
                // The value sits after the four name columns, not next to the type.
                Value1 = row.GetField(19).GetFloat();
                // Entry 2: type in column 20, names in 21 to 24, value in 25.
                EffectType2 = row.GetField(20).GetInt();
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    name2_cn = row.GetField(21).GetString();
                    break;
                case ELanguage.enZh_TW:
                    name2_tw = row.GetField(22).GetString();
                    break;
                case ELanguage.enJa_JP:
                    name2_jp = row.GetField(23).GetString();
                    break;
                case ELanguage.enEn:
                    name2_en = row.GetField(24).GetString();
                    break;
            }
                Value2 = row.GetField(25).GetFloat();
                // Entry 3: type in column 26, names in 27 to 30, value in 31.
                EffectType3 = row.GetField(26).GetInt();
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    name3_cn = row.GetField(27).GetString();
                    break;
                case ELanguage.enZh_TW:
                    name3_tw = row.GetField(28).GetString();
                    break;
                case ELanguage.enJa_JP:
                    name3_jp = row.GetField(29).GetString();
                    break;
                case ELanguage.enEn:
                    name3_en = row.GetField(30).GetString();
                    break;
            }
                Value3 = row.GetField(31).GetFloat();
                // The two refresh costs end the row at columns 32 and 33. Any later column is
                // ignored.
                PrimaryRefresh = row.GetField(32).GetInt();
                SeniorRefresh = row.GetField(33).GetInt();
                }

    }
}
