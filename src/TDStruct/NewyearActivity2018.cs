/*
 * Holds one row with an ID, four localized activity names in columns 1–4 and a string list from
 * column 5. Init stores only the name column for the language in CommonUseConfig.m_Language at
 * that moment. ActivityName switches on the language each time it is read, so it returns a filled
 * value only while that language is unchanged. Any other language falls back to the _cn field.
 */
using Tuner;
using Tuner.Data;
using System.Collections.Generic;
namespace TDStruct
{
    public class NewyearActivity2018 : ITDStruct
    {
        public int ID;
        public string ActivityName_cn = string.Empty;
        public string ActivityName_tw = string.Empty;
        public string ActivityName_jp = string.Empty;
        public string ActivityName_en = string.Empty;
        /// <summary>
        /// Starts as an empty list; Init replaces it with the list GetStrList returns for column 5
        /// and does not parse the entries.
        /// </summary>
        public List<string> ActivityTime = new List<string>();
        public string ActivityName{
        		get{
        			switch(CommonUseConfig.m_Language)
        			{
        				case ELanguage.enZh_cn:
        					return ActivityName_cn;
        				case ELanguage.enZh_TW:
        					return ActivityName_tw;
        				case ELanguage.enEn:
        					return ActivityName_en;
        				case ELanguage.enJa_JP:
        					return ActivityName_jp;
        				default :
        					return ActivityName_cn;
        			}
        		}
        	}
        public override void Init(Row row)
        {
            this.ID = row.GetField(0).GetInt();
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.ActivityName_cn = row.GetField(1).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.ActivityName_tw = row.GetField(2).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enJa_JP){
            this.ActivityName_jp = row.GetField(3).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enEn){
            this.ActivityName_en = row.GetField(4).GetString();
            }
            this.ActivityTime = row.GetField(5).GetStrList();
        }
    }
}
