using Tuner.Data;
using UnityEngine;

namespace TDStruct
{
    public class ArenaBuy : ITDStruct
    {
        public int MainID;
        public int id;
        public string name_cn = string.Empty;
        public string name_tw = string.Empty;
        public string name_jp = string.Empty;
        public string name_en = string.Empty;
        /// <summary>
        /// Falls back to name_cn for an unlisted language. Returns string.Empty if the language
        /// differs from the one used in Init.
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
        public int Type;
        public float Price;
        public int NumMin;
        public int NumMax;
        public int Probability;
        public int BuyTimes;
        public int TrueAppear;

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
            Type = row.GetField(6).GetInt();
            // Price is the only float in this row and is read with GetFloat; the other numeric
            // columns are ints.
            Price = row.GetField(7).GetFloat();
            NumMin = row.GetField(8).GetInt();
            NumMax = row.GetField(9).GetInt();
            Probability = row.GetField(10).GetInt();
            BuyTimes = row.GetField(11).GetInt();
            TrueAppear = row.GetField(12).GetInt();
        }
    }
}
