/*
 * Holds one chapter row of 25 columns with four localized texts: name, story, story voice and
 * description. Init reads the numeric columns unconditionally. For each text it reads only the
 * column of the language set in CommonUseConfig.m_Language, so the other three variants stay
 * string.Empty. The four properties switch on the same setting, so they return loaded text only
 * while the language matches the one used at load time.
 */
using Tuner.Data;
 
namespace TDStruct
{
    public class battleChapter : ITDStruct
    {
        /// <summary>
        /// ChapterId, Limit_level, Unlock_leaderlv and Book are declared apart but occupy columns 0
        /// to 3, ahead of all localized text.
        /// </summary>
        public int ChapterId;
        public string ChapterlName_cn = string.Empty;
        public string ChapterlName_tw = string.Empty;
        public string ChapterlName_jp = string.Empty;
        public string ChapterlName_en = string.Empty;
        public int Limit_level;
        public int Unlock_leaderlv;
        public int Book;
        public string ChapterStory_cn = string.Empty;
        public string ChapterStory_tw = string.Empty;
        public string ChapterStory_jp = string.Empty;
        public string ChapterStory_en = string.Empty;
        public int Preface_speed;
        /// <summary>
        /// Preface_time is the only float in the row, read from column 13 with GetFloat.
        /// </summary>
        public float Preface_time;
        public string ChapterStoryVoice_cn = string.Empty;
        public string ChapterStoryVoice_tw = string.Empty;
        public string ChapterStoryVoice_jp = string.Empty;
        public string ChapterStoryVoice_en = string.Empty;
        public string ChapterDes_cn = string.Empty;
        public string ChapterDes_tw = string.Empty;
        public string ChapterDes_jp = string.Empty;
        public string ChapterDes_en = string.Empty;
        public int Difficulty;
        public int StarNum;
        public int OpenChapter;

		/// <summary>
		/// Selects the ChapterlName_ variant. An unlisted language falls back to ChapterlName_cn,
		/// which Init fills only for enZh_cn.
		/// </summary>
		public string ChapterlName
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
				case TDCommon.ELanguage.enZh_cn:
					return ChapterlName_cn;
				case TDCommon.ELanguage.enZh_TW:
					return ChapterlName_tw;
				case TDCommon.ELanguage.enEn:
					return ChapterlName_en;
				case TDCommon.ELanguage.enJa_JP:
					return ChapterlName_jp;
				default:
					return ChapterlName_cn;
				}
			}
		}

		/// <summary>
		/// Same selection for ChapterStory, falling back to ChapterStory_cn.
		/// </summary>
		public string ChapterStory
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
				case TDCommon.ELanguage.enZh_cn:
					return ChapterStory_cn;
				case TDCommon.ELanguage.enZh_TW:
					return ChapterStory_tw;
				case TDCommon.ELanguage.enEn:
					return ChapterStory_en;
				case TDCommon.ELanguage.enJa_JP:
					return ChapterStory_jp;
				default:
					return ChapterStory_cn;
				}
			}
		}

		/// <summary>
		/// ChapterStoryVoice variants are strings chosen per language like the texts, and the
		/// default again returns the _cn field.
		/// </summary>
		public string ChapterStoryVoice
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
				case TDCommon.ELanguage.enZh_cn:
					return ChapterStoryVoice_cn;
				case TDCommon.ELanguage.enZh_TW:
					return ChapterStoryVoice_tw;
				case TDCommon.ELanguage.enEn:
					return ChapterStoryVoice_en;
				case TDCommon.ELanguage.enJa_JP:
					return ChapterStoryVoice_jp;
				default:
					return ChapterStoryVoice_cn;
				}
			}
		}

		/// <summary>
		/// Same selection for ChapterDes with the _cn fallback.
		/// </summary>
		public string ChapterDes
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
				case TDCommon.ELanguage.enZh_cn:
					return ChapterDes_cn;
				case TDCommon.ELanguage.enZh_TW:
					return ChapterDes_tw;
				case TDCommon.ELanguage.enEn:
					return ChapterDes_en;
				case TDCommon.ELanguage.enJa_JP:
					return ChapterDes_jp;
				default:
					return ChapterDes_cn;
				}
			}
		}


 
        /// <summary>
        /// Indexes follow the table, not the field order. Each localized group takes four
        /// consecutive columns in cn, tw, jp, en order. Example: with enZh_TW set, Init reads
        /// columns 5, 9, 15 and 19 into the four _tw fields and skips the other twelve text
        /// columns.
        /// </summary>
        public override void Init(Row row)
        {  
            ChapterId = row.GetField(0).GetInt();
            Limit_level = row.GetField(1).GetInt();
            Unlock_leaderlv = row.GetField(2).GetInt();
            Book = row.GetField(3).GetInt();
            // The language ifs are independent checks on one value, so each group stores at most
            // one column. A value other than these four stores none.
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_cn)
            {
                ChapterlName_cn = row.GetField(4).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_TW)
            {
                ChapterlName_tw = row.GetField(5).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enJa_JP)
            {
                ChapterlName_jp = row.GetField(6).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enEn)
            {
                ChapterlName_en = row.GetField(7).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_cn)
            {
                ChapterStory_cn = row.GetField(8).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_TW)
            {
                ChapterStory_tw = row.GetField(9).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enJa_JP)
            {
                ChapterStory_jp = row.GetField(10).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enEn)
            {
                ChapterStory_en = row.GetField(11).GetString();
            }
            // Columns 12 and 13 sit between the story and voice groups and are read for every
            // language.
            Preface_speed = row.GetField(12).GetInt();
            Preface_time = row.GetField(13).GetFloat();
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_cn)
            {
                ChapterStoryVoice_cn = row.GetField(14).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_TW)
            {
                ChapterStoryVoice_tw = row.GetField(15).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enJa_JP)
            {
                ChapterStoryVoice_jp = row.GetField(16).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enEn)
            {
                ChapterStoryVoice_en = row.GetField(17).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_cn)
            {
                ChapterDes_cn = row.GetField(18).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_TW)
            {
                ChapterDes_tw = row.GetField(19).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enJa_JP)
            {
                ChapterDes_jp = row.GetField(20).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enEn)
            {
                ChapterDes_en = row.GetField(21).GetString();
            }
            // Columns 22 to 24 close the row and are read unconditionally.
            Difficulty = row.GetField(22).GetInt();
            StarNum = row.GetField(23).GetInt();
            OpenChapter = row.GetField(24).GetInt();
        }
    }
}
