/*
 * Holds one row of the activity home table, keyed by the pair ActivityType and Level. Init reads
 * columns 0 to 22 at fixed indexes. Four localized groups, icon (2 to 5), description (8 to 11),
 * second description (12 to 15) and title (16 to 19), each store cn, tw, jp and en in that order,
 * and only the current language's column is read from each. IconName, Describe, Describe1 and
 * Title pick the field for the current language and fall back to the cn field for any other value,
 * so they must be read under the same language the table was loaded with.
 */
using System.Collections.Generic;

namespace TDStruct
{
    /**
     * 活动主入口相关内容 [该表的主键是类型和等级的组合]
     */
    public class ActivityHome : Tuner.Data.ITDStruct
    {
        /**
         * 类型ID
         */
        public int ActivityType;

        /**
         * 等级ID
         */
        public int Level;

        /**
		 * Icon路径_中文
		 */
        public string IconName_cn = string.Empty;

        /**
		 * Icon路径_繁体
		 */
        public string IconName_tw = string.Empty;

        /**
		 * Icon路径_日文
		 */
        public string IconName_jp = string.Empty;

        /**
		 * Icon路径_英文
		 */
        public string IconName_en = string.Empty;

        /**
		 * 标题Icon路径
		 */
        public string IconName2 = string.Empty;

        /**
		 * 倒计时
		 */
        public string LimitTime = string.Empty;

        /**
		 * 描述_中文
		 */
        public string Describe_cn = string.Empty;

        /**
		 * 描述_繁体
		 */
        public string Describe_tw = string.Empty;

        /**
		 * 描述_日文
		 */
        public string Describe_jp = string.Empty;

        /**
		 * 描述_英文
		 */
        public string Describe_en = string.Empty;

        /**
		 * 描述1_中文
		 */
        public string Describe1_cn = string.Empty;

        /**
		 * 描述1_繁体
		 */
        public string Describe1_tw = string.Empty;

        /**
		 * 描述1_日文
		 */
        public string Describe1_jp = string.Empty;

        /**
		 * 描述2_英文
		 */
        public string Describe2_en = string.Empty;

        /**
		 * 标题_中文
		 */
        public string Title_cn = string.Empty;

        /**
		 * 标题_繁体
		 */
        public string Title_tw = string.Empty;

        /**
		 * 标题_日文
		 */
        public string Title_jp = string.Empty;

        /**
		 * 标题_英文
		 */
        public string Title_en = string.Empty;

        /**
		 * 可打场次
		 */
        public int BattleNumber;

        /**
		 * 消耗体力
		 */
        public int Cost_Physical;

        /**
		 * 属性限制ID（读WarlordTask表）
		 */
        public List<int> Property_Limit = new List<int>();

        /// <summary>
        /// With m_Language set to enJa_JP at load, only IconName_jp holds text, so this returns
        /// column 4's value; under zh_cn it returns column 2's.
        /// </summary>
        public string IconName
        {
            get
            {
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
                        return IconName_cn;
                    case ELanguage.enZh_TW:
                        return IconName_tw;
                    case ELanguage.enEn:
                        return IconName_en;
                    case ELanguage.enJa_JP:
                        return IconName_jp;
                }
                // Reached for any ELanguage value without a case above.
                return IconName_cn;
            }
        }

        /// <summary>
        /// Same selection as IconName over the description columns 8 to 11; under English it
        /// returns column 11 through Describe_en.
        /// </summary>
        public string Describe
        {
            get
            {
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
                        return Describe_cn;
                    case ELanguage.enZh_TW:
                        return Describe_tw;
                    case ELanguage.enEn:
                        return Describe_en;
                    case ELanguage.enJa_JP:
                        return Describe_jp;
                }
                return Describe_cn;
            }
        }

        /// <summary>
        /// The English column goes into Describe2_en, which Describe1 returns in English.
        /// </summary>
        public string Describe1
        {
            get
            {
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
                        return Describe1_cn;
                    case ELanguage.enZh_TW:
                        return Describe1_tw;
                    case ELanguage.enEn:
                        return Describe2_en;
                    case ELanguage.enJa_JP:
                        return Describe1_jp;
                }
                return Describe1_cn;
            }
        }

        /// <summary>
        /// Title uses columns 16 to 19; English reads Title_en from column 19.
        /// </summary>
        public string Title
        {
            get
            {
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
                        return Title_cn;
                    case ELanguage.enZh_TW:
                        return Title_tw;
                    case ELanguage.enEn:
                        return Title_en;
                    case ELanguage.enJa_JP:
                        return Title_jp;
                }
                return Title_cn;
            }
        }

        /// <summary>
        /// Columns 0 and 1 are read before any localized column; together they form the row key.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            ActivityType = row.GetField(0).GetInt();
            Level = row.GetField(1).GetInt();
            // Each language check is its own if, but m_Language holds one value, so at most one
            // column per group is read; a language outside the four reads none and leaves every
            // localized field empty.
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn)
            {
                IconName_cn = row.GetField(2).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW)
            {
                IconName_tw = row.GetField(3).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enJa_JP)
            {
                IconName_jp = row.GetField(4).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enEn)
            {
                IconName_en = row.GetField(5).GetString();
            }
            // IconName2 and LimitTime are not localized and are read for every language; LimitTime
            // is kept as a raw string, with no parsing into a time.
            IconName2 = row.GetField(6).GetString();
            LimitTime = row.GetField(7).GetString();
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn)
            {
                Describe_cn = row.GetField(8).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW)
            {
                Describe_tw = row.GetField(9).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enJa_JP)
            {
                Describe_jp = row.GetField(10).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enEn)
            {
                Describe_en = row.GetField(11).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn)
            {
                Describe1_cn = row.GetField(12).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW)
            {
                Describe1_tw = row.GetField(13).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enJa_JP)
            {
                Describe1_jp = row.GetField(14).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enEn)
            {
                Describe2_en = row.GetField(15).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn)
            {
                Title_cn = row.GetField(16).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW)
            {
                Title_tw = row.GetField(17).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enJa_JP)
            {
                Title_jp = row.GetField(18).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enEn)
            {
                Title_en = row.GetField(19).GetString();
            }
            // BattleNumber and Cost_Physical follow the last title column at fixed indexes 20 and
            // 21 for every language.
            BattleNumber = row.GetField(20).GetInt();
            Cost_Physical = row.GetField(21).GetInt();
            // Assigns the list returned for column 22, replacing the empty list the field was
            // initialised with.
            Property_Limit = row.GetField(22).GetIntList();
        }
    }
}
