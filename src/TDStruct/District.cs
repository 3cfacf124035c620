/*
 * Holds one row of the district (position) table: an ID, a localized name and description, unlock
 * and cost values, image paths, output amounts and float multipliers. Init reads 28 columns by
 * fixed position. For the two localized texts it keeps only the column for the language active at
 * load. The Name and Description properties then choose by the language current when read, falling
 * back to the cn field.
 */
using UnityEngine;
namespace TDStruct {
    /// <summary>
    /// 阵地表
    /// </summary>
    public class District:Tuner.Data.ITDStruct
    {
        public District() { }
        /// <summary>
        /// ID
        /// </summary>
        public int ID;           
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
                // Returns the name variant for the current language. A language changed after
                // Init, or one not listed, yields string.Empty, because only one variant was
                // loaded.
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
        /// 需求君主级别
        /// </summary>
        public int UnlockLevel;           
               
        /// <summary>
        /// 开辟消耗银钱
        /// </summary>
        public int Needcoin;           
               
        /// <summary>
        /// 开辟消耗战术点数
        /// </summary>
        public int NeedFood;           
               
        /// <summary>
        /// 开辟消耗气守砦门
        /// </summary>
        public int NeedWood;           
               
        /// <summary>
        /// 开辟消耗食料
        /// </summary>
        public int NeedIron;           
               
        /// <summary>
        /// 耐久
        /// </summary>
        public int Durable;           
               
        /// <summary>
        /// 区域图片
        /// </summary>
        public string Picture = string.Empty;           
               
        /// <summary>
        /// 界面图片
        /// </summary>
        public string PanelPicture = string.Empty;           
        /// <summary>
        /// 描述-中
        /// </summary>
        public string Description_cn = string.Empty;           
        /// <summary>
        /// 描述-繁
        /// </summary>
        public string Description_tw = string.Empty;           
        /// <summary>
        /// 描述-日
        /// </summary>
        public string Description_jp = string.Empty;           
        /// <summary>
        /// 描述-英
        /// </summary>
        public string Description_en = string.Empty;             
        /// <summary>
        /// 描述-中
        /// </summary>
        public string Description
        {
            get
            {
                // Same selection over the Description fields, which Init loads from columns 13 to
                // 16.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return Description_cn;
                    case ELanguage.enZh_TW:
 						return Description_tw;
                    case ELanguage.enEn:
 						return Description_en;
                    case ELanguage.enJa_JP:
 						return Description_jp;
					default:
					return Description_cn;
                }
            }
        }              
                                       
        /// <summary>
        /// 战术点数产出
        /// </summary>
        public int Power;           
               
        /// <summary>
        /// 建造介绍第一集图
        /// </summary>
        public string BuildIntroduce1 = string.Empty;           
               
        /// <summary>
        /// 建造介绍第二集
        /// </summary>
        public string BuildIntroduce2 = string.Empty;           
               
        /// <summary>
        /// 产出银钱
        /// </summary>
        public int Coin;           
               
        /// <summary>
        /// 产出气守砦门
        /// </summary>
        public int Food;           
               
        /// <summary>
        /// 产出食料
        /// </summary>
        public int Iron;           
               
        /// <summary>
        /// 产出武其
        /// </summary>
        public int Wood;           
               
        /// <summary>
        /// 召唤出现倍数
        /// </summary>
        public float Callup;           
               
        /// <summary>
        /// 治疗波次倍数
        /// </summary>
        public float Heal;           
               
        /// <summary>
        /// 武神普攻伤害加深
        /// </summary>
        public float AttackDamage;           
               
        /// <summary>
        /// 武神一击伤害加深
        /// </summary>
        public float SkillDamage;           
                  
        /// <summary>
        /// Column layout: 0 ID; 1-4 Name (cn, tw, jp, en); 5 UnlockLevel; 6-9 Needcoin, NeedFood,
        /// NeedWood, NeedIron; 10 Durable; 11-12 Picture, PanelPicture; 13-16 Description; 17
        /// Power; 18-19 BuildIntroduce1-2; 20-23 Coin, Food, Iron, Wood; 24-27 Callup, Heal,
        /// AttackDamage, SkillDamage.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
                ID = row.GetField(0).GetInt();
            // Reads one of columns 1 to 4. Under enZh_TW only column 2 is kept, in Name_tw.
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
                // Integer costs and requirements are read unconditionally, in the same order as
                // the fields are declared.
                UnlockLevel = row.GetField(5).GetInt();
                Needcoin = row.GetField(6).GetInt();
                NeedFood = row.GetField(7).GetInt();
                NeedWood = row.GetField(8).GetInt();
                NeedIron = row.GetField(9).GetInt();
                Durable = row.GetField(10).GetInt();
                // Picture and PanelPicture are stored as raw strings. No path check happens here.
                Picture = row.GetField(11).GetString();
                PanelPicture = row.GetField(12).GetString();
            // The localized description sits between the image columns and Power, so a name or
            // description column added to the table moves every later index.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    Description_cn = row.GetField(13).GetString();
                    break;
                case ELanguage.enZh_TW:
                    Description_tw = row.GetField(14).GetString();
                    break;
                case ELanguage.enJa_JP:
                    Description_jp = row.GetField(15).GetString();
                    break;
                case ELanguage.enEn:
                    Description_en = row.GetField(16).GetString();
                    break;
            }
                // Output values. Coin, Food, Iron and Wood come from columns 20 to 23 in that
                // order, which differs from the Need* order in columns 6 to 9.
                Power = row.GetField(17).GetInt();
                BuildIntroduce1 = row.GetField(18).GetString();
                BuildIntroduce2 = row.GetField(19).GetString();
                Coin = row.GetField(20).GetInt();
                Food = row.GetField(21).GetInt();
                Iron = row.GetField(22).GetInt();
                Wood = row.GetField(23).GetInt();
                // The last four columns are read as floats, not ints.
                Callup = row.GetField(24).GetFloat();
                Heal = row.GetField(25).GetFloat();
                AttackDamage = row.GetField(26).GetFloat();
                SkillDamage = row.GetField(27).GetFloat();
                }

    }
}
