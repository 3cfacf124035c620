/*
 * Holds one row of a league science table, copied by Init from a Row in a fixed column order.
 * Integer settings come from columns 0–6, four localized names from 7–10, four descriptions from
 * 11–14, then display text, icon, four float bonuses and two integers from 15–22. Only the text
 * columns that match CommonUseConfig.m_Language when Init runs are read; the rest keep
 * string.Empty. The Name and Des properties pick a field by the language current when they are
 * read, so the language must be set before Init and left unchanged for text to appear.
 */
using Tuner;
using Tuner.Data;
namespace TDStruct
{
    public class LeagueScience : ITDStruct
    {
        public int ID;
        public int seq;
        public int ScienceType;
        public int level;
        public int NeedPlayLevel;
        public int LeagueLevel;
        public int NeedKey;
        public string Name_cn = string.Empty;
        public string Name_tw = string.Empty;
        public string Name_jp = string.Empty;
        public string Name_en = string.Empty;
        public string Des_cn = string.Empty;
        public string Des_tw = string.Empty;
        public string Des_jp = string.Empty;
        public string Des_en = string.Empty;
        public string showValue = string.Empty;
        public string Icon = string.Empty;
        public float AddFood;
        public float AddWood;
        public float AddIron;
        public float AddLeagueExp;
        public int giftId;
        public int AddPower;
        /// <summary>
        /// Returns the name for the active language. Any language outside the four cases falls back
        /// to Name_cn, which Init fills only under enZh_cn, so in that case the result is empty.
        /// Des below follows the same rule with the Des_ fields.
        /// </summary>
        public string Name{
        		get{
        			switch(CommonUseConfig.m_Language)
        			{
        				case ELanguage.enZh_cn:
        					return Name_cn;
        				case ELanguage.enZh_TW:
        					return Name_tw;
        				case ELanguage.enEn:
        					return Name_en;
        				case ELanguage.enJa_JP:
        					return Name_jp;
        				default :
        					return Name_cn;
        			}
        		}
        	}
        public string Des{
        		get{
        			switch(CommonUseConfig.m_Language)
        			{
        				case ELanguage.enZh_cn:
        					return Des_cn;
        				case ELanguage.enZh_TW:
        					return Des_tw;
        				case ELanguage.enEn:
        					return Des_en;
        				case ELanguage.enJa_JP:
        					return Des_jp;
        				default :
        					return Des_cn;
        			}
        		}
        	}
        /// <summary>
        /// Reads each column by position, so inserting or reordering a table column shifts every
        /// later field. Because of the language checks, at most one Name_ field and one Des_ field
        /// get filled per row.
        /// </summary>
        public override void Init(Row row)
        {
            this.ID = row.GetField(0).GetInt();
            this.seq = row.GetField(1).GetInt();
            this.ScienceType = row.GetField(2).GetInt();
            this.level = row.GetField(3).GetInt();
            this.NeedPlayLevel = row.GetField(4).GetInt();
            this.LeagueLevel = row.GetField(5).GetInt();
            this.NeedKey = row.GetField(6).GetInt();
            // Example: with m_Language set to enZh_TW, only columns 8 and 12 are read among 7–14,
            // and Name_cn, Name_jp, Name_en and the matching Des_ fields stay empty.
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.Name_cn = row.GetField(7).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.Name_tw = row.GetField(8).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enJa_JP){
            this.Name_jp = row.GetField(9).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enEn){
            this.Name_en = row.GetField(10).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.Des_cn = row.GetField(11).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.Des_tw = row.GetField(12).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enJa_JP){
            this.Des_jp = row.GetField(13).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enEn){
            this.Des_en = row.GetField(14).GetString();
            }
            // Columns 15 to 22 are read for every language, whatever m_Language holds.
            this.showValue = row.GetField(15).GetString();
            this.Icon = row.GetField(16).GetString();
            this.AddFood = row.GetField(17).GetFloat();
            this.AddWood = row.GetField(18).GetFloat();
            this.AddIron = row.GetField(19).GetFloat();
            this.AddLeagueExp = row.GetField(20).GetFloat();
            this.giftId = row.GetField(21).GetInt();
            this.AddPower = row.GetField(22).GetInt();
        }
    }
}
