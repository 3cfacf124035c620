/*
 * Holds one row of the activity drop table. Init reads the id and the int columns 4 to 7, and of
 * the name columns 1 to 3 only the one for the current language, leaving the other two as empty
 * strings. Name returns Name_cn, Name_tw or Name_jp for their own languages and Name_cn for any
 * other value, including English, which has no name column here.
 */
namespace TDStruct
{
    /**
     * 活动物品库表
     */
    public class ActivityDrop : Tuner.Data.ITDStruct
    {
		/**
		 * 道具ID
		 */
		public int ID;
		
		/**
		 * 物品名称_中文
		 */
		public string Name_cn = string.Empty;
		
		/**
		 * 物品名称_繁体
		 */
		public string Name_tw = string.Empty;
		
		/**
		 * 物品名称_日文
		 */
		public string Name_jp = string.Empty;
		
		/**
		 * 类型(具体数值见道具列表EXCEL...)
		 */
		public int Type1;
		
		/**
		 * 品质
		 */
		public int Quality;
		
		/**
		 * 概率
		 */
		public int Probability;
		
		/**
		 * 数量
		 */
		public int Number;
		
		public ActivityDrop()
		{
		}

        public string Name
        {
            get
            {
                switch (CommonUseConfig.m_Language)
                {
                    case ELanguage.enZh_cn:
                        return Name_cn;
                    case ELanguage.enZh_TW:
                        return Name_tw;
                    case ELanguage.enJa_JP:
                        return Name_jp;
                }
                return Name_cn;
            }
        }

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn)
            {
                Name_cn = row.GetField(1).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW)
            {
                Name_tw = row.GetField(2).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enJa_JP)
            {
                Name_jp = row.GetField(3).GetString();
            }
            // Type1, Quality, Probability and Number sit in columns 4 to 7 regardless of which
            // name column was read.
            Type1 = row.GetField(4).GetInt();
            Quality = row.GetField(5).GetInt();
            Probability = row.GetField(6).GetInt();
            Number = row.GetField(7).GetInt();
        }
    }
}
