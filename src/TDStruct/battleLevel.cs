/*
 * Holds one stage row of 34 columns with five localized texts: name, level number text,
 * description, win condition and general. Init reads the numeric and note columns for every
 * language but only the text column of the language set in CommonUseConfig.m_Language, leaving the
 * other variants string.Empty. The five properties switch on that same setting and fall back to
 * the _cn field for unlisted languages. They return loaded text only while the language matches
 * the one used in Init.
 */
using Tuner.Data;
 
namespace TDStruct
{
    public class battleLevel : ITDStruct
    {
        public int LevelId;
        public int ForeLevel;
        public int Levelmap;
        public string LevelName_cn = string.Empty;
        public string LevelName_tw = string.Empty;
        public string LevelName_jp = string.Empty;
        public string LevelName_en = string.Empty;
        public string note1111 = string.Empty;
        /// <summary>
        /// LevelNums has no _tw variant, so its group spans three columns, 8 to 10, not four.
        /// </summary>
        public string LevelNums_cn = string.Empty;
        public string LevelNums_jp = string.Empty;
        public string LevelNums_en = string.Empty;
        public string LevelDes_cn = string.Empty;
        public string LevelDes_tw = string.Empty;
        public string LevelDes_jp = string.Empty;
        public string LevelDes_en = string.Empty;
        public string WinCondition_cn = string.Empty;
        public string WinCondition_tw = string.Empty;
        public string WinCondition_jp = string.Empty;
        public string WinCondition_en = string.Empty;
        public int WinCondition_id;
        public int WinCondition_value;
        public int LastLevel;
        public string General_cn = string.Empty;
        public string General_tw = string.Empty;
        public string General_jp = string.Empty;
        public string General_en = string.Empty;
        /// <summary>
        /// General_id comes from column 26, right after the four General text columns.
        /// </summary>
        public int General_id;
        public int DialogId;
        public int EndDialogId;
        public int DialogOver;
        public int ChapterId;
        public int Cost_Physical;
        public int Limit_times;
        public int Reward_id;

		/// <summary>
		/// Selects the LevelName_ variant. Any unlisted language falls back to LevelName_cn, which
		/// Init fills only under enZh_cn.
		/// </summary>
		public string LevelName
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
				case TDCommon.ELanguage.enZh_cn:
					return LevelName_cn;
				case TDCommon.ELanguage.enZh_TW:
					return LevelName_tw;
				case TDCommon.ELanguage.enEn:
					return LevelName_en;
				case TDCommon.ELanguage.enJa_JP:
					return LevelName_jp;
				default:
					return LevelName_cn;
				}
			}
		}
		/// <summary>
		/// Has no enZh_TW case, so under enZh_TW it falls to the default and returns LevelNums_cn.
		/// Init fills LevelNums_cn only when the language is enZh_cn.
		/// </summary>
		public string LevelNums
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
				case TDCommon.ELanguage.enZh_cn:
					return LevelNums_cn;
				case TDCommon.ELanguage.enEn:
					return LevelNums_en;
				case TDCommon.ELanguage.enJa_JP:
					return LevelNums_jp;
				default:
					return LevelNums_cn;
				}
			}
		}
		/// <summary>
		/// Same four-way selection for LevelDes with the _cn fallback.
		/// </summary>
		public string LevelDes
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
				case TDCommon.ELanguage.enZh_cn:
					return LevelDes_cn;
				case TDCommon.ELanguage.enZh_TW:
					return LevelDes_tw;
				case TDCommon.ELanguage.enEn:
					return LevelDes_en;
				case TDCommon.ELanguage.enJa_JP:
					return LevelDes_jp;
				default:
					return LevelDes_cn;
				}
			}
		}
		/// <summary>
		/// Same selection for the WinCondition text. The numeric WinCondition_id and
		/// WinCondition_value are separate fields.
		/// </summary>
		public string WinCondition
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
				case TDCommon.ELanguage.enZh_cn:
					return WinCondition_cn;
				case TDCommon.ELanguage.enZh_TW:
					return WinCondition_tw;
				case TDCommon.ELanguage.enEn:
					return WinCondition_en;
				case TDCommon.ELanguage.enJa_JP:
					return WinCondition_jp;
				default:
					return WinCondition_cn;
				}
			}
		}

		/// <summary>
		/// Same selection for General; General_id is a separate integer column.
		/// </summary>
		public string General
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
				case TDCommon.ELanguage.enZh_cn:
					return General_cn;
				case TDCommon.ELanguage.enZh_TW:
					return General_tw;
				case TDCommon.ELanguage.enEn:
					return General_en;
				case TDCommon.ELanguage.enJa_JP:
					return General_jp;
				default:
					return General_cn;
				}
			}
		}
 
        /// <summary>
        /// Reads columns 0 to 33 by fixed index. Example with enEn set: columns 6, 10, 14, 18 and
        /// 25 fill LevelName_en, LevelNums_en, LevelDes_en, WinCondition_en and General_en, and the
        /// other text columns are skipped.
        /// </summary>
        public override void Init(Row row)
        {  
            LevelId = row.GetField(0).GetInt();
            ForeLevel = row.GetField(1).GetInt();
            Levelmap = row.GetField(2).GetInt();
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_cn)
            {
                LevelName_cn = row.GetField(3).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_TW)
            {
                LevelName_tw = row.GetField(4).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enJa_JP)
            {
                LevelName_jp = row.GetField(5).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enEn)
            {
                LevelName_en = row.GetField(6).GetString();
            }
            // Column 7 sits between the name and number groups and is stored for every language.
            note1111 = row.GetField(7).GetString();
            // The number group has three columns: 8 for cn, 9 for jp and 10 for en.
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_cn)
            {
                LevelNums_cn = row.GetField(8).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enJa_JP)
            {
                LevelNums_jp = row.GetField(9).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enEn)
            {
                LevelNums_en = row.GetField(10).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_cn)
            {
                LevelDes_cn = row.GetField(11).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_TW)
            {
                LevelDes_tw = row.GetField(12).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enJa_JP)
            {
                LevelDes_jp = row.GetField(13).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enEn)
            {
                LevelDes_en = row.GetField(14).GetString();
            }
            // Win condition text uses columns 15 to 18 in cn, tw, jp, en order.
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_cn)
            {
                WinCondition_cn = row.GetField(15).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_TW)
            {
                WinCondition_tw = row.GetField(16).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enJa_JP)
            {
                WinCondition_jp = row.GetField(17).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enEn)
            {
                WinCondition_en = row.GetField(18).GetString();
            }
            // Columns 19 to 21 are integers read regardless of language.
            WinCondition_id = row.GetField(19).GetInt();
            WinCondition_value = row.GetField(20).GetInt();
            LastLevel = row.GetField(21).GetInt();
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_cn)
            {
                General_cn = row.GetField(22).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_TW)
            {
                General_tw = row.GetField(23).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enJa_JP)
            {
                General_jp = row.GetField(24).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enEn)
            {
                General_en = row.GetField(25).GetString();
            }
            // Columns 26 to 33, from General_id to Reward_id, are integers read for every language
            // and end the row.
            General_id = row.GetField(26).GetInt();
            DialogId = row.GetField(27).GetInt();
            EndDialogId = row.GetField(28).GetInt();
            DialogOver = row.GetField(29).GetInt();
            ChapterId = row.GetField(30).GetInt();
            Cost_Physical = row.GetField(31).GetInt();
            Limit_times = row.GetField(32).GetInt();
            Reward_id = row.GetField(33).GetInt();
        }
    }
}
