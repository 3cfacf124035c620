using Tuner.Data;
using UnityEngine;

namespace TDStruct
{
    public class AspireActivity : ITDStruct
    {
        public int MainID;
        public int Type;
        public string Title_cn = string.Empty;
        public string Title_tw = string.Empty;
        public string Title_jp = string.Empty;
        public string Title_en = string.Empty;
        /// <summary>
        /// Example: loaded with enEn, Title_en holds column 5. If m_Language later becomes enZh_cn,
        /// this returns Title_cn, which is still string.Empty.
        /// </summary>
        public string Title
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return Title_cn;
		                case ELanguage.enZh_TW:
			                return Title_tw;
		                case ELanguage.enEn:
			                return Title_en;
		                case ELanguage.enJa_JP:
			                return Title_jp;
		                default:
			                return Title_cn;
                }

            }
        }
        public int id;
        public string Leader_Des_cn = string.Empty;
        public string Leader_Des_tw = string.Empty;
        public string Leader_Des_jp = string.Empty;
        public string Leader_Des_en = string.Empty;
        /// <summary>
        /// Uses the same selection rule as Title: the current language's slot, or Leader_Des_cn by
        /// default.
        /// </summary>
        public string Leader_Des
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return Leader_Des_cn;
		                case ELanguage.enZh_TW:
			                return Leader_Des_tw;
		                case ELanguage.enEn:
			                return Leader_Des_en;
		                case ELanguage.enJa_JP:
			                return Leader_Des_jp;
		                default:
			                return Leader_Des_cn;
                }

            }
        }
        /// <summary>
        /// These four fields are declared in the order cn, tw, en, jp, matching columns 11–14 as
        /// read in Init. The other texts here run cn, tw, jp, en.
        /// </summary>
        public string GoTo_Des_cn = string.Empty;
        public string GoTo_Des_tw = string.Empty;
        public string GoTo_Des_en = string.Empty;
        public string GoTo_Des_jp = string.Empty;
        public string GoTo_Des
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return GoTo_Des_cn;
		                case ELanguage.enZh_TW:
			                return GoTo_Des_tw;
		                case ELanguage.enEn:
			                return GoTo_Des_en;
		                case ELanguage.enJa_JP:
			                return GoTo_Des_jp;
		                default:
			                return GoTo_Des_cn;
                }

            }
        }
        public string maincity_Des_cn = string.Empty;
        public string maincity_Des_tw = string.Empty;
        public string maincity_Des_jp = string.Empty;
        public string maincity_Des_en = string.Empty;
        public string maincity_Des
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return maincity_Des_cn;
		                case ELanguage.enZh_TW:
			                return maincity_Des_tw;
		                case ELanguage.enEn:
			                return maincity_Des_en;
		                case ELanguage.enJa_JP:
			                return maincity_Des_jp;
		                default:
			                return maincity_Des_cn;
                }

            }
        }

        /// <summary>
        /// Reads in column order: MainID and Type, the title block at 2–5, id at 6, then the three
        /// description blocks at 7–10, 11–14 and 15–18.
        /// </summary>
        public override void Init(Row row)
        {
            MainID = row.GetField(0).GetInt();
            Type = row.GetField(1).GetInt();
            // Each block is a run of separate if statements. For the active language exactly one
            // fires per block; for a language outside the four, none does, leaving every slot
            // empty.
            if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            Title_cn = row.GetField(2).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            Title_tw = row.GetField(3).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            Title_jp = row.GetField(4).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            Title_en = row.GetField(5).GetString();
          }
            // id sits between the title and description blocks, so it is read from column 6
            // regardless of language.
            id = row.GetField(6).GetInt();
            if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            Leader_Des_cn = row.GetField(7).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            Leader_Des_tw = row.GetField(8).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            Leader_Des_jp = row.GetField(9).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            Leader_Des_en = row.GetField(10).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            GoTo_Des_cn = row.GetField(11).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            // In this block the English column (13) comes before the Japanese one (14). Swapping
            // these indices would give each language the other's text.
            GoTo_Des_tw = row.GetField(12).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            GoTo_Des_en = row.GetField(13).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            GoTo_Des_jp = row.GetField(14).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            maincity_Des_cn = row.GetField(15).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            maincity_Des_tw = row.GetField(16).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            maincity_Des_jp = row.GetField(17).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            maincity_Des_en = row.GetField(18).GetString();
          }
        }
    }
}
