/*
 * Holds one ten-column row read by position in Init. Of the four localized name columns (4 to 7),
 * only the one matching CommonUseConfig.m_Language is read. RefreshName returns the field for that
 * same language, so the language must be set before Init and left unchanged for the getter to
 * return loaded text.
 */
using Tuner.Data;
using System.Text;

namespace TDStruct
{
    public class Refresh : ITDStruct
    {
		public int RefreshID;
		public int RefreshGoodsID;
		public int RefreshGoodsNum;
		public string AttributeLibrary = string.Empty;
		public string RefreshName_cn = string.Empty;
		public string RefreshName_tw = string.Empty;
		public string RefreshName_jp = string.Empty;
		public string RefreshName_en = string.Empty;
		public string RefreshPic = string.Empty;
		public string beizhu = string.Empty;

        public string RefreshName
        {
            get
            {
				switch ( CommonUseConfig.m_Language )
				{
				 case ELanguage.enZh_cn:
					return RefreshName_cn;
				 case ELanguage.enZh_TW:
					return RefreshName_tw;
				 case ELanguage.enEn:
					return RefreshName_en;
				 case ELanguage.enJa_JP:
					return RefreshName_jp;
				}
				// Languages outside the four cases fall back to the simplified Chinese field,
				// which is empty unless Init ran under simplified Chinese.
				return RefreshName_cn;
            }
        }

        public override void Init(Row row)
        {
			RefreshID = row.GetField(0).GetInt();
			RefreshGoodsID = row.GetField(1).GetInt();
			RefreshGoodsNum = row.GetField(2).GetInt();
			AttributeLibrary = row.GetField(3).GetString();
			if( CommonUseConfig.m_Language == ELanguage.enZh_cn )
			{
				RefreshName_cn = row.GetField(4).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_TW )
			{
				RefreshName_tw = row.GetField(5).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enJa_JP )
			{
				RefreshName_jp = row.GetField(6).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enEn )
			{
				RefreshName_en = row.GetField(7).GetString();
			}
			RefreshPic = row.GetField(8).GetString();
			beizhu = row.GetField(9).GetString();
        }
    }
}
