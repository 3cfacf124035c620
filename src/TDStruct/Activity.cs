/*
 * Holds one row of the Activity table. Init reads the fixed columns 0 to 14, but of the four
 * description columns 7 to 10 it reads only the one for CommonUseConfig.m_Language, so the others
 * stay empty strings. Describe returns the field for the current language and Describe_cn for any
 * other, so the language should be the same when rows are loaded and when they are read.
 */
namespace TDStruct
{
    /**
     * 精英副本类型相关内容
     */
    public class Activity : Tuner.Data.ITDStruct
    {
		/**
		 * 类型ID
		 */
		public int ID;
		
		/**
		 * 副本ID
		 */
		public int LevelID;
		
		/**
		 * 备注
		 */
		public string beizhu = string.Empty;
		
		/**
		 * 等级
		 */
		public int Level;
		
		/**
		 * Icon路径
		 */
		public string IconName = string.Empty;
		
		/**
		 * 难度
		 */
		public int Difficulty;
		
		/**
		 * 玩法类型
		 */
		public int ActivityType;
		
		/**
		 * 中文描述
		 */
		public string Describe_cn = string.Empty;
		
		/**
		 * 繁体中文描述
		 */
		public string Describe_tw = string.Empty;
		
		/**
		 * 日文描述
		 */
		public string Describe_jp = string.Empty;
		
		/**
		 * 英文描述
		 */
		public string Describe_en = string.Empty;
		
		/**
		 * 前置任务ID
		 */
		public int PreID;
		
		/**
		 * 默认展示掉落ID
		 */
		public int Reward_id;
		
		/**
		 * 魔法阵展示掉落ID
		 */
		public int Reward_id2;
		
		/**
		 * 地方方使用士兵上限
		 */
		public int Defense_Num;
		
		public Activity()
		{
		}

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
                // Reached for any ELanguage value without a case above.
                return Describe_cn;
            }
        }

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            LevelID = row.GetField(1).GetInt();
            beizhu = row.GetField(2).GetString();
            Level = row.GetField(3).GetInt();
            IconName = row.GetField(4).GetString();
            Difficulty = row.GetField(5).GetInt();
            ActivityType = row.GetField(6).GetInt();
            // Columns 7 to 10 hold cn, tw, jp and en in that order; the checks are separate ifs,
            // but only one can match the single language value.
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn)
            {
                Describe_cn = row.GetField(7).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW)
            {
                Describe_tw = row.GetField(8).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enJa_JP)
            {
                Describe_jp = row.GetField(9).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enEn)
            {
                Describe_en = row.GetField(10).GetString();
            }
            // Later columns keep fixed indexes whatever the language, so skipping description
            // columns does not shift them.
            PreID = row.GetField(11).GetInt();
            Reward_id = row.GetField(12).GetInt();
            Reward_id2 = row.GetField(13).GetInt();
            Defense_Num = row.GetField(14).GetInt();
        }
    }
}
