/*
 * Holds one seven-column row, filled by Init from fixed column positions. The name getter picks
 * one of two localized strings by CommonUseConfig.m_Language, so that language must be set before
 * Init runs.
 */
using Tuner.Data;
using System.Text;

namespace TDStruct
{
    public class PartConvert : ITDStruct
    {
		public int ID;
		public int targetId;
		public string name_cn = string.Empty;
		public string name_tw = string.Empty;
		public int NeedID;
		public string yanzheng = string.Empty;
		public int NeedNum;

        public string name
        {
            get
            {
				// Only the simplified and traditional Chinese cases are handled. Any other
				// language falls through to name_cn, which Init fills only under simplified
				// Chinese.
				switch ( CommonUseConfig.m_Language )
				{
				 case ELanguage.enZh_cn:
					return name_cn;
				 case ELanguage.enZh_TW:
					return name_tw;
				}
				return name_cn;
            }
        }

        public override void Init(Row row)
        {
			ID = row.GetField(0).GetInt();
			targetId = row.GetField(1).GetInt();
			if( CommonUseConfig.m_Language == ELanguage.enZh_cn )
			{
				name_cn = row.GetField(2).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_TW )
			{
				name_tw = row.GetField(3).GetString();
			}
			NeedID = row.GetField(4).GetInt();
			yanzheng = row.GetField(5).GetString();
			NeedNum = row.GetField(6).GetInt();
        }
    }
}
