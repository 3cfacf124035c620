/*
 * Holds one row of a mall table: an id, localized names in columns 1–4, item and task numbers in
 * 5–9, an icon in 10 and localized descriptions in 11–14. The name and des columns are read only
 * for the language set in CommonUseConfig.m_Language when Init runs; all other columns are read
 * for every language. The name and des properties switch on the language at read time, so the
 * language must be fixed before Init for them to return text.
 */
using Tuner;
using Tuner.Data;
using System.Collections.Generic;
namespace TDStruct
{
    public class NewyearMall : ITDStruct
    {
        public int id;
        public string name_cn = string.Empty;
        public string name_tw = string.Empty;
        public string name_jp = string.Empty;
        public string name_en = string.Empty;
        public int item_id;
        public int item_num;
        public int task_type;
        /// <summary>
        /// task_num starts empty and is replaced by the integer list parsed from column 8, while
        /// task_type is a single integer from column 7.
        /// </summary>
        public List<int> task_num = new List<int>();
        public int item_time;
        public string icon = string.Empty;
        public string des_cn = string.Empty;
        public string des_tw = string.Empty;
        public string des_jp = string.Empty;
        public string des_en = string.Empty;
        /// <summary>
        /// Any language outside the four cases falls back to name_cn, which Init fills only under
        /// enZh_cn; des behaves the same way with des_cn.
        /// </summary>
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
        public string des{
        		get{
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
        				default :
        					return des_cn;
        			}
        		}
        	}
        public override void Init(Row row)
        {
            this.id = row.GetField(0).GetInt();
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.name_cn = row.GetField(1).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.name_tw = row.GetField(2).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enJa_JP){
            this.name_jp = row.GetField(3).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enEn){
            this.name_en = row.GetField(4).GetString();
            }
            this.item_id = row.GetField(5).GetInt();
            this.item_num = row.GetField(6).GetInt();
            this.task_type = row.GetField(7).GetInt();
            this.task_num = row.GetField(8).GetIntList();
            this.item_time = row.GetField(9).GetInt();
            this.icon = row.GetField(10).GetString();
            // The description columns come after the icon column, so their indexes start at 11 and
            // are not next to the name columns 1–4.
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.des_cn = row.GetField(11).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.des_tw = row.GetField(12).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enJa_JP){
            this.des_jp = row.GetField(13).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enEn){
            this.des_en = row.GetField(14).GetString();
            }
        }
    }
}
