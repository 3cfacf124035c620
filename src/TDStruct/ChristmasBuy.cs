using Tuner.Data;
using UnityEngine;

namespace TDStruct
{
    public class ChristmasBuy : ITDStruct
    {
        public int MainID;
        public int id;
        public string name_cn = string.Empty;
        public string name_tw = string.Empty;
        public string name_jp = string.Empty;
        public string name_en = string.Empty;
        /// <summary>
        /// Returns name_cn for languages other than the four listed. A slot not filled by Init
        /// returns string.Empty.
        /// </summary>
        public string name
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return name_cn;
		                case ELanguage.enZh_TW:
			                return name_tw;
		                case ELanguage.enEn:
			                return name_en;
		                case ELanguage.enJa_JP:
			                return name_jp;
		                default:
			                return name_cn;
                }

            }
        }
        public int Price;
        public int Num;
        public int BuyTimes;

        public override void Init(Row row)
        {
            MainID = row.GetField(0).GetInt();
            id = row.GetField(1).GetInt();
            if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            name_cn = row.GetField(2).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            name_tw = row.GetField(3).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            name_jp = row.GetField(4).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            name_en = row.GetField(5).GetString();
          }
            // Price is an int here, read with GetInt from column 6.
            Price = row.GetField(6).GetInt();
            Num = row.GetField(7).GetInt();
            BuyTimes = row.GetField(8).GetInt();
        }
    }
}
