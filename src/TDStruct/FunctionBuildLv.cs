/*
 * Holds one row of the function building level table: IDs and levels, a house ID set string, an
 * effect, a condition, a talent skill ID, costs and materials, and three localized texts (des,
 * effectdes, Conditiondes). Init reads 30 columns by fixed position, and the column order differs
 * from the field declaration order. The effect ints in columns 5 to 7 come before the des block in
 * 8 to 11, although des is declared first. For each localized text, only the column for the
 * language active at load is kept. The properties return the variant for the language current when
 * read, defaulting to the cn field.
 */
using UnityEngine;
namespace TDStruct {
    public class FunctionBuildLv:Tuner.Data.ITDStruct
    {
        public FunctionBuildLv() { }
        /// <summary>
        /// ID
        /// </summary>
        public int ID;           
               
        /// <summary>
        /// 功能建筑分类ID
        /// </summary>
        public int FunctionBuildID;           
               
        /// <summary>
        /// 建筑等级
        /// </summary>
        public int level;           
               
        /// <summary>
        /// 最大等级
        /// </summary>
        public int maxlevel;           
               
        /// <summary>
        /// 改变家具Id集合
        /// </summary>
        public string HouseIDset = string.Empty;           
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
                // Returns the level description for the current language. Any language other than
                // the one used in Init gives string.Empty.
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
        /// 效果ID
        /// </summary>
        public int EffectID;           
               
        /// <summary>
        /// 效果数值类型
        /// </summary>
        public int effectvaluetype;           
               
        /// <summary>
        /// 效果数值
        /// </summary>
        public int effectvalue;           
        /// <summary>
        /// 效果描述-中
        /// </summary>
        public string effectdes_cn = string.Empty;           
        /// <summary>
        /// 效果描述-繁
        /// </summary>
        public string effectdes_tw = string.Empty;           
        /// <summary>
        /// 效果描述-日
        /// </summary>
        public string effectdes_jp = string.Empty;           
        /// <summary>
        /// 效果描述-英
        /// </summary>
        public string effectdes_en = string.Empty;             
        /// <summary>
        /// 效果描述-中
        /// </summary>
        public string effectdes
        {
            get
            {
                // Same selection over effectdes, loaded from columns 12 to 15.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return effectdes_cn;
                    case ELanguage.enZh_TW:
 						return effectdes_tw;
                    case ELanguage.enEn:
 						return effectdes_en;
                    case ELanguage.enJa_JP:
 						return effectdes_jp;
					default:
					return effectdes_cn;
                }
            }
        }              
                                
        /// <summary>
        /// 条件ID
        /// </summary>
        public int ConditionID;           
               
        /// <summary>
        /// 条件数值
        /// </summary>
        public int Conditionvalue;           
        /// <summary>
        /// 条件描述-中
        /// </summary>
        public string Conditiondes_cn = string.Empty;           
        /// <summary>
        /// 条件描述-繁
        /// </summary>
        public string Conditiondes_tw = string.Empty;           
        /// <summary>
        /// 条件描述-日
        /// </summary>
        public string Conditiondes_jp = string.Empty;           
        /// <summary>
        /// 条件描述-英
        /// </summary>
        public string Conditiondes_en = string.Empty;             
        /// <summary>
        /// 条件描述-中
        /// </summary>
        public string Conditiondes
        {
            get
            {
                // Same selection over Conditiondes, loaded from columns 18 to 21.
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
 						return Conditiondes_cn;
                    case ELanguage.enZh_TW:
 						return Conditiondes_tw;
                    case ELanguage.enEn:
 						return Conditiondes_en;
                    case ELanguage.enJa_JP:
 						return Conditiondes_jp;
					default:
					return Conditiondes_cn;
                }
            }
        }              
                                                      
        /// <summary>
        /// 天赋技能ID
        /// </summary>
        public int talentskillID;           
               
        /// <summary>
        /// 战术点数
        /// </summary>
        public int needmoney;           
               
        /// <summary>
        /// 逐鹿币
        /// </summary>
        public int needcoin;           
               
        /// <summary>
        /// 食物
        /// </summary>
        public int needfood;           
               
        /// <summary>
        /// 升级需求材料1
        /// </summary>
        public int material1;           
               
        /// <summary>
        /// 材料数量
        /// </summary>
        public int num1;           
               
        /// <summary>
        /// 升级需求材料2
        /// </summary>
        public int material2;           
               
        /// <summary>
        /// 永久增加货币上限
        /// </summary>
        public int num2;           
                  
        /// <summary>
        /// Column layout: 0 ID; 1 FunctionBuildID; 2 level; 3 maxlevel; 4 HouseIDset; 5 EffectID; 6
        /// effectvaluetype; 7 effectvalue; 8-11 des; 12-15 effectdes; 16 ConditionID; 17
        /// Conditionvalue; 18-21 Conditiondes; 22 talentskillID; 23-25 needmoney, needcoin,
        /// needfood; 26-29 material1, num1, material2, num2.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
                ID = row.GetField(0).GetInt();
                FunctionBuildID = row.GetField(1).GetInt();
                level = row.GetField(2).GetInt();
                maxlevel = row.GetField(3).GetInt();
                // HouseIDset is kept as the raw string from column 4. Splitting it into IDs is not
                // done here.
                HouseIDset = row.GetField(4).GetString();
                // The three effect ints are read here, before the des text, because they occupy
                // columns 5 to 7 in the row. Moving these lines after the des switch would not
                // change which columns they read.
                EffectID = row.GetField(5).GetInt();
                effectvaluetype = row.GetField(6).GetInt();
                // effectvalue is read as an int. Whether it is scaled depends on effectvaluetype
                // from column 6, which is not applied here.
                effectvalue = row.GetField(7).GetInt();
            // des comes from one of columns 8 to 11, e.g. column 11 into des_en under enEn.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    des_cn = row.GetField(8).GetString();
                    break;
                case ELanguage.enZh_TW:
                    des_tw = row.GetField(9).GetString();
                    break;
                case ELanguage.enJa_JP:
                    des_jp = row.GetField(10).GetString();
                    break;
                case ELanguage.enEn:
                    des_en = row.GetField(11).GetString();
                    break;
            }
            // effectdes comes from one of columns 12 to 15, four columns after des.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    effectdes_cn = row.GetField(12).GetString();
                    break;
                case ELanguage.enZh_TW:
                    effectdes_tw = row.GetField(13).GetString();
                    break;
                case ELanguage.enJa_JP:
                    effectdes_jp = row.GetField(14).GetString();
                    break;
                case ELanguage.enEn:
                    effectdes_en = row.GetField(15).GetString();
                    break;
            }
                // Condition ID and value sit between the effectdes and Conditiondes blocks, at
                // columns 16 and 17.
                ConditionID = row.GetField(16).GetInt();
                Conditionvalue = row.GetField(17).GetInt();
            // Conditiondes comes from one of columns 18 to 21, only for the active language.
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enZh_cn:
                    Conditiondes_cn = row.GetField(18).GetString();
                    break;
                case ELanguage.enZh_TW:
                    Conditiondes_tw = row.GetField(19).GetString();
                    break;
                case ELanguage.enJa_JP:
                    Conditiondes_jp = row.GetField(20).GetString();
                    break;
                case ELanguage.enEn:
                    Conditiondes_en = row.GetField(21).GetString();
                    break;
            }
                // The remaining eight ints fill columns 22 to 29 in declaration order, ending the
                // row at column 29.
                talentskillID = row.GetField(22).GetInt();
                needmoney = row.GetField(23).GetInt();
                needcoin = row.GetField(24).GetInt();
                needfood = row.GetField(25).GetInt();
                // Materials are read as ID and count pairs: material1 with num1, then material2
                // with num2.
                material1 = row.GetField(26).GetInt();
                num1 = row.GetField(27).GetInt();
                material2 = row.GetField(28).GetInt();
                num2 = row.GetField(29).GetInt();
                }

    }
}
