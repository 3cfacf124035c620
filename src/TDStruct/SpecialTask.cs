/*
 * Holds one fifteen-column row read by position in Init. Des (columns 2 to 5) and Des2 (6 to 9)
 * each have one column per language. Init reads only the column matching
 * CommonUseConfig.m_Language, and the Des and Des2 getters return the field for that same
 * language. ContinuityReword is kept as the raw string from column 13.
 */
using Tuner.Data;
using System.Text;

namespace TDStruct
{
    public class SpecialTask : ITDStruct
    {
		public int ID;
		public int state;
		public string Des_cn = string.Empty;
		public string Des_tw = string.Empty;
		public string Des_jp = string.Empty;
		public string Des_en = string.Empty;
		public string Des2_cn = string.Empty;
		public string Des2_tw = string.Empty;
		public string Des2_jp = string.Empty;
		public string Des2_en = string.Empty;
		public int ActivityType;
		public int ActivityValue;
		public int NormalReword;
		public string ContinuityReword = string.Empty;
		public string beizhu = string.Empty;

        public string Des
        {
            get
            {
				switch ( CommonUseConfig.m_Language )
				{
				 case ELanguage.enZh_cn:
					return Des_cn;
				 case ELanguage.enZh_TW:
					return Des_tw;
				 case ELanguage.enEn:
					return Des_en;
				 case ELanguage.enJa_JP:
					return Des_jp;
				}
				// Languages other than the four listed fall back to Des_cn, which is filled only
				// under simplified Chinese.
				return Des_cn;
            }
        }
        public string Des2
        {
            get
            {
				switch ( CommonUseConfig.m_Language )
				{
				 case ELanguage.enZh_cn:
					return Des2_cn;
				 case ELanguage.enZh_TW:
					return Des2_tw;
				 case ELanguage.enEn:
					return Des2_en;
				 case ELanguage.enJa_JP:
					return Des2_jp;
				}
				return Des2_cn;
            }
        }

        public override void Init(Row row)
        {
			ID = row.GetField(0).GetInt();
			state = row.GetField(1).GetInt();
			// Exactly one branch in each group of four can match, leaving the other three fields
			// of that group empty. For example, enEn fills Des_en from column 5 and Des2_en from
			// column 9.
			if( CommonUseConfig.m_Language == ELanguage.enZh_cn )
			{
				Des_cn = row.GetField(2).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_TW )
			{
				Des_tw = row.GetField(3).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enJa_JP )
			{
				Des_jp = row.GetField(4).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enEn )
			{
				Des_en = row.GetField(5).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_cn )
			{
				Des2_cn = row.GetField(6).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_TW )
			{
				Des2_tw = row.GetField(7).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enJa_JP )
			{
				Des2_jp = row.GetField(8).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enEn )
			{
				Des2_en = row.GetField(9).GetString();
			}
			// Positions continue at 10 whatever the language, since skipped localized columns
			// still occupy their slots.
			ActivityType = row.GetField(10).GetInt();
			ActivityValue = row.GetField(11).GetInt();
			NormalReword = row.GetField(12).GetInt();
			ContinuityReword = row.GetField(13).GetString();
			beizhu = row.GetField(14).GetString();
        }
    }
}
