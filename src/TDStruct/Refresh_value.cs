/*
 * Holds one thirteen-column row read by position in Init. Two localized text groups, Des in
 * columns 2 to 5 and Refresh_Des in columns 6 to 9, each have one column per language. Init reads
 * only the column for the current CommonUseConfig.m_Language, and both getters return the field
 * for that same language. Columns 11 and 12 give a float range.
 */
using Tuner.Data;
using System.Text;

namespace TDStruct
{
    public class Refresh_value : ITDStruct
    {
		public int Id;
		public int inbattle;
		public string Des_cn = string.Empty;
		public string Des_tw = string.Empty;
		public string Des_jp = string.Empty;
		public string Des_en = string.Empty;
		public string Refresh_Des_cn = string.Empty;
		public string Refresh_Des_tw = string.Empty;
		public string Refresh_Des_jp = string.Empty;
		public string Refresh_Des_en = string.Empty;
		public int type;
		public float AttributeMin;
		public float AttributeMax;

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
				// Any language outside these four returns Des_cn; Refresh_Des below uses the same
				// fallback.
				return Des_cn;
            }
        }
        public string Refresh_Des
        {
            get
            {
				switch ( CommonUseConfig.m_Language )
				{
				 case ELanguage.enZh_cn:
					return Refresh_Des_cn;
				 case ELanguage.enZh_TW:
					return Refresh_Des_tw;
				 case ELanguage.enEn:
					return Refresh_Des_en;
				 case ELanguage.enJa_JP:
					return Refresh_Des_jp;
				}
				return Refresh_Des_cn;
            }
        }

        public override void Init(Row row)
        {
			Id = row.GetField(0).GetInt();
			inbattle = row.GetField(1).GetInt();
			// Each if tests the language separately, so exactly one of columns 2 to 5 is read for
			// a supported language, and the rest keep their empty-string defaults. Example: with
			// enJa_JP, only column 4 is read, into Des_jp.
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
				Refresh_Des_cn = row.GetField(6).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_TW )
			{
				Refresh_Des_tw = row.GetField(7).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enJa_JP )
			{
				Refresh_Des_jp = row.GetField(8).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enEn )
			{
				Refresh_Des_en = row.GetField(9).GetString();
			}
			// Column positions are fixed whichever localized columns were read, so type is always
			// column 10.
			type = row.GetField(10).GetInt();
			AttributeMin = row.GetField(11).GetFloat();
			AttributeMax = row.GetField(12).GetFloat();
        }
    }
}
