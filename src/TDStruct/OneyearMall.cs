/*
 * Holds one row of a mall task table, which Init reads from columns 0–14. Unlike NewyearMall, the
 * name is a single string from column 1 that is read for every language. Only the descriptions in
 * columns 11–14 depend on CommonUseConfig.m_Language when Init runs, and the des property picks
 * among them at read time.
 */
using Tuner;
using Tuner.Data;
using System.Collections.Generic;
namespace TDStruct
{
    public class OneyearMall : ITDStruct
    {
        public int id;
        public string name = string.Empty;
        public int item_id;
        public int item_num;
        public int task_type;
        /// <summary>
        /// task_condition and task_num each start empty and are replaced by the integer lists
        /// parsed from columns 5 and 6.
        /// </summary>
        public List<int> task_condition = new List<int>();
        public List<int> task_num = new List<int>();
        public string task_pic = string.Empty;
        public int LoopTask;
        public int Des_Help;
        public string icon = string.Empty;
        public string des_cn = string.Empty;
        public string des_tw = string.Empty;
        public string des_jp = string.Empty;
        public string des_en = string.Empty;
        /// <summary>
        /// Any language outside the four cases falls back to des_cn. Init fills des_cn only under
        /// enZh_cn, so in that case the fallback is empty.
        /// </summary>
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
            this.name = row.GetField(1).GetString();
            this.item_id = row.GetField(2).GetInt();
            this.item_num = row.GetField(3).GetInt();
            this.task_type = row.GetField(4).GetInt();
            this.task_condition = row.GetField(5).GetIntList();
            this.task_num = row.GetField(6).GetIntList();
            // task_pic (7) and icon (10) are separate string columns, with the integers LoopTask
            // and Des_Help from columns 8 and 9 between them.
            this.task_pic = row.GetField(7).GetString();
            this.LoopTask = row.GetField(8).GetInt();
            this.Des_Help = row.GetField(9).GetInt();
            this.icon = row.GetField(10).GetString();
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
