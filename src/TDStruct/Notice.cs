/*
 * Holds one row of a notice table: ID, TypeId and Value_1 from columns 0–2, Text in four languages
 * from columns 3–6 and Des in two languages from columns 7–8. Init stores only the columns for the
 * language in CommonUseConfig.m_Language at that time.
 */
using Tuner;
using Tuner.Data;

namespace TDStruct
{
    public class Notice : ITDStruct
    {
        public int ID;
        public int TypeId;
        public int Value_1;
        public string Text_cn = string.Empty;
        public string Text_tw = string.Empty;
        public string Text_jp = string.Empty;
        public string Text_en = string.Empty;
        public string Des_cn = string.Empty;
        public string Des_tw = string.Empty;
        public string Text{
        		get{
        			switch(CommonUseConfig.m_Language)
        			{
        				case ELanguage.enZh_cn:
        					return Text_cn;
        				case ELanguage.enZh_TW:
        					return Text_tw;
        				case ELanguage.enEn:
        					return Text_en;
        				case ELanguage.enJa_JP:
        					return Text_jp;
        				default :
        					return Text_cn;
        			}
        		}
        	}
        /// <summary>
        /// Des has only cn and tw fields. Under enEn or enJa_JP the default case returns Des_cn,
        /// which Init fills only under enZh_cn, so Des is empty for those languages while Text is
        /// filled.
        /// </summary>
        public string Des{
        		get{
        			switch(CommonUseConfig.m_Language)
        			{
        				case ELanguage.enZh_cn:
        					return Des_cn;
        				case ELanguage.enZh_TW:
        					return Des_tw;
        				default :
        					return Des_cn;
        			}
        		}
        	}
        public override void Init(Row row)
        {
            this.ID = row.GetField(0).GetInt();
            this.TypeId = row.GetField(1).GetInt();
            this.Value_1 = row.GetField(2).GetInt();
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.Text_cn = row.GetField(3).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.Text_tw = row.GetField(4).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enJa_JP){
            this.Text_jp = row.GetField(5).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enEn){
            this.Text_en = row.GetField(6).GetString();
            }
            // Column 8 is the last one read, so any later column in the table is not stored by
            // this class.
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.Des_cn = row.GetField(7).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.Des_tw = row.GetField(8).GetString();
            }
        }
    }
}
