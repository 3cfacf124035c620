/*
 * Holds one title row read from a data table. Init copies columns by fixed index into the fields,
 * and the TitleName and TitleColor properties pick the variant for the current
 * CommonUseConfig.m_Language. Init loads only the localized columns for the language set at load
 * time, so the other variants stay string.Empty. The getters read the same setting, so both must
 * see the same language to return loaded text.
 */
using Tuner.Data;
 
namespace TDStruct
{
    public class Title : ITDStruct
    {
        public int ID;
        public int TitleLv;
        public string TitleName_cn = string.Empty;
        public string TitleName_tw = string.Empty;
        public string TitleName_jp = string.Empty;
        public string TitleName_en = string.Empty;
        public string TitleColor_cn = string.Empty;
        public string TitleColor_tw = string.Empty;
        public string TitleColor_jp = string.Empty;
        public string TitleColor_en = string.Empty;
        public string TitlePic = string.Empty;

		/// <summary>
		/// Maps the language to its TitleName_ variant. Any value not listed falls back to
		/// TitleName_cn, which Init fills only under enZh_cn.
		/// </summary>
		public string TitleName
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
				case TDCommon.ELanguage.enZh_cn:
					return TitleName_cn;
				case TDCommon.ELanguage.enZh_TW:
					return TitleName_tw;
				case TDCommon.ELanguage.enEn:
					return TitleName_en;
				case TDCommon.ELanguage.enJa_JP:
					return TitleName_jp;
				default:
					return TitleName_cn;
				}
			}
		}

		public string TitleColor
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
				case TDCommon.ELanguage.enZh_cn:
					return TitleColor_cn;
				case TDCommon.ELanguage.enZh_TW:
					return TitleColor_tw;
				case TDCommon.ELanguage.enEn:
					return TitleColor_en;
				case TDCommon.ELanguage.enJa_JP:
					return TitleColor_jp;
				default:
					return TitleColor_cn;
				}
			}
		}
        /// <summary>
        /// Reads columns 0 to 10 by position, so the indexes must match the table layout. Example:
        /// with enJa_JP set, column 3 goes into TitleName_jp and column 7 into TitleColor_jp.
        /// Columns 1, 2, 4, 5, 6 and 8 are skipped.
        /// </summary>
        public override void Init(Row row)
        {
            this.ID = row.GetField(0).GetInt();
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_cn)
            {
                this.TitleName_cn = row.GetField(1).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_TW)
            {
                this.TitleName_tw = row.GetField(2).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enJa_JP)
            {
                this.TitleName_jp = row.GetField(3).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enEn)
            {
                this.TitleName_en = row.GetField(4).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_cn)
            {
                this.TitleColor_cn = row.GetField(5).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_TW)
            {
                this.TitleColor_tw = row.GetField(6).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enJa_JP)
            {
                this.TitleColor_jp = row.GetField(7).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enEn)
            {
                this.TitleColor_en = row.GetField(8).GetString();
            }
            // TitlePic and TitleLv are read for every language. TitleLv comes from the last
            // column, 10, even though it is declared second.
            this.TitlePic = row.GetField(9).GetString();
            this.TitleLv = row.GetField(10).GetInt();
        }
    }
}
