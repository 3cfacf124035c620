/*
 * Holds one row of a month card table: an item id, four localized names and three integers, read
 * by Init from columns 0–7. Only the name column for the language set in
 * CommonUseConfig.m_Language when Init runs is stored. The name property picks a field by the
 * current language and falls back to name_cn for other languages.
 */
using Tuner;
using Tuner.Data;
namespace TDStruct
{
    public class MonthCard : ITDStruct
    {
        public int itemid;
        public string name_cn = string.Empty;
        public string name_tw = string.Empty;
        public string name_en = string.Empty;
        public string name_jp = string.Empty;
        public int time_reward;
        public int day_reward;
        public int time;
        public string name{
        		get{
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
        				default :
        					return name_cn;
        			}
        		}
        	}
        public override void Init(Row row)
        {
            this.itemid = row.GetField(0).GetInt();
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.name_cn = row.GetField(1).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.name_tw = row.GetField(2).GetString();
            }
            // Here the en column (3) comes before the jp column (4). This is the opposite of the
            // other localized tables in these files, so any change to the column layout must keep
            // these indexes matched.
            if (CommonUseConfig.m_Language == ELanguage.enEn){
            this.name_en = row.GetField(3).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enJa_JP){
            this.name_jp = row.GetField(4).GetString();
            }
            // The three integer columns, 5 to 7, are read for every language.
            this.time_reward = row.GetField(5).GetInt();
            this.day_reward = row.GetField(6).GetInt();
            this.time = row.GetField(7).GetInt();
        }
    }
}
