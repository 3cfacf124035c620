/*
 * Holds one exchange row with no ID column. Init reads five integers and the icon from columns 0
 * to 5, then only the description column for the current CommonUseConfig.m_Language. The descripe
 * property returns that variant.
 */
using Tuner.Data;
 
namespace TDStruct
{
    public class back_score_exchange : ITDStruct
    {
        public int sore_type;
        public int expend;
        public int sore_get;
        public int type1;
        public int diao1;
        public string icon = string.Empty;
        public string descripe_cn = string.Empty;
        public string descripe_tw = string.Empty;
        public string descripe_jp = string.Empty;
        public string descripe_en = string.Empty;

		/// <summary>
		/// An unlisted language falls back to descripe_cn, which Init fills only under enZh_cn. Any
		/// other variant stays string.Empty unless its language was set during Init.
		/// </summary>
		public string descripe
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
				case TDCommon.ELanguage.enZh_cn:
					return descripe_cn;
				case TDCommon.ELanguage.enZh_TW:
					return descripe_tw;
				case TDCommon.ELanguage.enEn:
					return descripe_en;
				case TDCommon.ELanguage.enJa_JP:
					return descripe_jp;
				default:
					return descripe_cn;
				}
			}
		}
        public override void Init(Row row)
        {  
            sore_type = row.GetField(0).GetInt();
            expend = row.GetField(1).GetInt();
            sore_get = row.GetField(2).GetInt();
            type1 = row.GetField(3).GetInt();
            diao1 = row.GetField(4).GetInt();
            icon = row.GetField(5).GetString();
            // Columns 6 to 9 are cn, tw, jp and en, and at most one is read. For example, under
            // enJa_JP column 8 goes into descripe_jp.
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_cn)
            {
                descripe_cn = row.GetField(6).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_TW)
            {
                descripe_tw = row.GetField(7).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enJa_JP)
            {
                descripe_jp = row.GetField(8).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enEn)
            {
                descripe_en = row.GetField(9).GetString();
            }
        }
    }
}
