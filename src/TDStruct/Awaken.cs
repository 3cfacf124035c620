using Tuner.Data;
using UnityEngine;

namespace TDStruct
{
    public class Awaken : ITDStruct
    {
        public int LeaderID;
        public string LeaderName_cn = string.Empty;
        public string LeaderName_tw = string.Empty;
        public string LeaderName_jp = string.Empty;
        public string LeaderName_en = string.Empty;
        /// <summary>
        /// Returns LeaderName_en, _tw or _jp for those languages and LeaderName_cn otherwise,
        /// reading m_Language on each call.
        /// </summary>
        public string LeaderName
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return LeaderName_cn;
		                case ELanguage.enZh_TW:
			                return LeaderName_tw;
		                case ELanguage.enEn:
			                return LeaderName_en;
		                case ELanguage.enJa_JP:
			                return LeaderName_jp;
		                default:
			                return LeaderName_cn;
                }

            }
        }
        public int ExclusivePreciousID;
        /// <summary>
        /// Declared before NewLeaderID, but Init reads NewLeaderID from column 6 and this field
        /// from column 7. Column order, not declaration order, decides which cell lands where.
        /// </summary>
        public string AwakenMaterialID = string.Empty;
        public int NewLeaderID;
        /// <summary>
        /// Eight material name strings, taken as raw cell text from columns 8 through 15, one each.
        /// </summary>
        public string AwakenMaterialName1 = string.Empty;
        public string AwakenMaterialName2 = string.Empty;
        public string AwakenMaterialName3 = string.Empty;
        public string AwakenMaterialName4 = string.Empty;
        public string AwakenMaterialName5 = string.Empty;
        public string AwakenMaterialName6 = string.Empty;
        public string AwakenMaterialName7 = string.Empty;
        public string AwakenMaterialName8 = string.Empty;
        public string AwakenCharacteristic_cn = string.Empty;
        public string AwakenCharacteristic_tw = string.Empty;
        public string AwakenCharacteristic_jp = string.Empty;
        public string AwakenCharacteristic_en = string.Empty;
        public string AwakenCharacteristic
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return AwakenCharacteristic_cn;
		                case ELanguage.enZh_TW:
			                return AwakenCharacteristic_tw;
		                case ELanguage.enEn:
			                return AwakenCharacteristic_en;
		                case ELanguage.enJa_JP:
			                return AwakenCharacteristic_jp;
		                default:
			                return AwakenCharacteristic_cn;
                }

            }
        }
        public int NeedLevel;
        public int NeedStar;
        /// <summary>
        /// These per-language values are integers, not strings. The slots Init does not fill stay
        /// 0, so Show returns 0 after a language change rather than an empty string.
        /// </summary>
        public int Show_cn;
        public int Show_tw;
        public int Show_jp;
        public int Show_en;
        /// <summary>
        /// Example: loaded under enJa_JP, Show_jp gets column 24. Read under enJa_JP it returns
        /// that value; read under enZh_TW it returns Show_tw, which is 0.
        /// </summary>
        public int Show
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return Show_cn;
		                case ELanguage.enZh_TW:
			                return Show_tw;
		                case ELanguage.enEn:
			                return Show_en;
		                case ELanguage.enJa_JP:
			                return Show_jp;
		                default:
			                return Show_cn;
                }

            }
        }

        /// <summary>
        /// The four language checks around each localized group are separate ifs. Only one matches
        /// a given language, so each group costs one column read and skips the other three.
        /// </summary>
        public override void Init(Row row)
        {
            LeaderID = row.GetField(0).GetInt();
            if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            LeaderName_cn = row.GetField(1).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            LeaderName_tw = row.GetField(2).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            LeaderName_jp = row.GetField(3).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            LeaderName_en = row.GetField(4).GetString();
          }
            // ExclusivePreciousID at column 5 and NewLeaderID at column 6 sit between the name
            // block (1–4) and the material id at column 7.
            ExclusivePreciousID = row.GetField(5).GetInt();
            NewLeaderID = row.GetField(6).GetInt();
            AwakenMaterialID = row.GetField(7).GetString();
            AwakenMaterialName1 = row.GetField(8).GetString();
            AwakenMaterialName2 = row.GetField(9).GetString();
            AwakenMaterialName3 = row.GetField(10).GetString();
            AwakenMaterialName4 = row.GetField(11).GetString();
            AwakenMaterialName5 = row.GetField(12).GetString();
            AwakenMaterialName6 = row.GetField(13).GetString();
            AwakenMaterialName7 = row.GetField(14).GetString();
            AwakenMaterialName8 = row.GetField(15).GetString();
            if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            AwakenCharacteristic_cn = row.GetField(16).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            AwakenCharacteristic_tw = row.GetField(17).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            AwakenCharacteristic_jp = row.GetField(18).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            AwakenCharacteristic_en = row.GetField(19).GetString();
          }
            // NeedLevel and NeedStar are read for every language, from columns 20 and 21, between
            // the two localized blocks.
            NeedLevel = row.GetField(20).GetInt();
            NeedStar = row.GetField(21).GetInt();
            if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            Show_cn = row.GetField(22).GetInt();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            Show_tw = row.GetField(23).GetInt();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            Show_jp = row.GetField(24).GetInt();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            Show_en = row.GetField(25).GetInt();
          }
        }
    }
}
