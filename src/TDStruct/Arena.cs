using Tuner.Data;
using UnityEngine;

namespace TDStruct
{
    public class Arena : ITDStruct
    {
        public int ID;
        public string Dan_cn = string.Empty;
        public string Dan_tw = string.Empty;
        public string Dan_jp = string.Empty;
        public string Dan_en = string.Empty;
        public string Mark = string.Empty;
        /// <summary>
        /// Returns the slot for the current language, falling back to Dan_cn for any other value.
        /// Only the slot chosen during Init holds text, so if m_Language changes after loading,
        /// this returns string.Empty.
        /// </summary>
        public string Dan
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return Dan_cn;
		                case ELanguage.enZh_TW:
			                return Dan_tw;
		                case ELanguage.enEn:
			                return Dan_en;
		                case ELanguage.enJa_JP:
			                return Dan_jp;
		                default:
			                return Dan_cn;
                }

            }
        }
        public int NeedScore;
        public int TotalScore;
        public int PromotionReward;
        public int VictoryIntegral;
        public int FailIntegral;
        public int Reward_id1;
        public int Reward_id2;
        public int Reward_id3;
        public int Reward_id4;
        public int Reward_id5;
        public int Reward_id6;
        public int DropLevel;
        public string Robrt = string.Empty;

        public override void Init(Row row)
        {
            ID = row.GetField(0).GetInt();
            // The four checks are independent ifs, not else-ifs, but at most one matches. Columns
            // 1–4 for the other languages are skipped, leaving their fields empty.
            if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            Dan_cn = row.GetField(1).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            Dan_tw = row.GetField(2).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            Dan_jp = row.GetField(3).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            Dan_en = row.GetField(4).GetString();
          }
            // Columns 5 onward are read whatever the language.
            Mark = row.GetField(5).GetString();
            NeedScore = row.GetField(6).GetInt();
            TotalScore = row.GetField(7).GetInt();
            PromotionReward = row.GetField(8).GetInt();
            VictoryIntegral = row.GetField(9).GetInt();
            FailIntegral = row.GetField(10).GetInt();
            Reward_id1 = row.GetField(11).GetInt();
            Reward_id2 = row.GetField(12).GetInt();
            Reward_id3 = row.GetField(13).GetInt();
            Reward_id4 = row.GetField(14).GetInt();
            Reward_id5 = row.GetField(15).GetInt();
            Reward_id6 = row.GetField(16).GetInt();
            DropLevel = row.GetField(17).GetInt();
            Robrt = row.GetField(18).GetString();
        }
    }
}
