using Tuner.Data;
using UnityEngine;

namespace TDStruct
{
    public class BingoTask : ITDStruct
    {
        public int id;
        public int task_type;
        public int task_condition;
        public int task_num;
        public string des_cn = string.Empty;
        public string des_tw = string.Empty;
        public string des_jp = string.Empty;
        public string des_en = string.Empty;
        /// <summary>
        /// Falls back to des_cn for an unlisted language. If m_Language changed after Init, the
        /// chosen slot was never filled and string.Empty comes back.
        /// </summary>
        public string des
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return des_cn;
		                case ELanguage.enZh_TW:
			                return des_tw;
		                case ELanguage.enEn:
			                return des_en;
		                case ELanguage.enJa_JP:
			                return des_jp;
		                default:
			                return des_cn;
                }

            }
        }

        public override void Init(Row row)
        {
            id = row.GetField(0).GetInt();
            task_type = row.GetField(1).GetInt();
            task_condition = row.GetField(2).GetInt();
            task_num = row.GetField(3).GetInt();
            if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            des_cn = row.GetField(4).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            des_tw = row.GetField(5).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            des_jp = row.GetField(6).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            des_en = row.GetField(7).GetString();
          }
        }
    }
}
