/*
 * Holds one seventeen-column row read by position in Init. The Des text has one column per
 * language (4 to 7), and only the one matching CommonUseConfig.m_Language is read. The Des getter
 * returns the field for that same language and falls back to Des_cn otherwise. Columns 12 to 16
 * each become a separate list of strings.
 */
using Tuner.Data;
using System;
using System.Collections.Generic;
using System.Text;

namespace TDStruct
{
    public class Sweep : ITDStruct
    {
		public int Id;
		public int Type;
		public int Level_Min;
		public int Level_Max;
		public string Des_cn = string.Empty;
		public string Des_tw = string.Empty;
		public string Des_jp = string.Empty;
		public string Des_en = string.Empty;
		public int RewardIdorItemId;
		public string UI_Pic = string.Empty;
		public string Monster_Pic = string.Empty;
		public string note1 = string.Empty;
		public List<string> AiFormation1 = new List<string>();
		public List<string> AiFormation2 = new List<string>();
		public List<string> AiFormation3 = new List<string>();
		public List<string> AiFormation4 = new List<string>();
		public List<string> AiFormation5 = new List<string>();

        public string Des
        {
            get
            {
				switch ( CommonUseConfig.m_Language )
				{
				 case ELanguage.enZh_cn:
					return Des_cn;
				 case ELanguage.enZh_TW:
					return Des_tw;
				 case ELanguage.enEn:
					return Des_en;
				 case ELanguage.enJa_JP:
					return Des_jp;
				}
				return Des_cn;
            }
        }

        public override void Init(Row row)
        {
			Id = row.GetField(0).GetInt();
			Type = row.GetField(1).GetInt();
			Level_Min = row.GetField(2).GetInt();
			Level_Max = row.GetField(3).GetInt();
			// One of these four branches runs for a supported language. Example: under enZh_cn,
			// only column 4 is read, so Des_tw, Des_jp and Des_en stay empty.
			if( CommonUseConfig.m_Language == ELanguage.enZh_cn )
			{
				Des_cn = row.GetField(4).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_TW )
			{
				Des_tw = row.GetField(5).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enJa_JP )
			{
				Des_jp = row.GetField(6).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enEn )
			{
				Des_en = row.GetField(7).GetString();
			}
			RewardIdorItemId = row.GetField(8).GetInt();
			UI_Pic = row.GetField(9).GetString();
			Monster_Pic = row.GetField(10).GetString();
			note1 = row.GetField(11).GetString();
			// Each formation field gets its own list from its own column, and these replace the
			// empty initial lists.
			AiFormation1 = row.GetField(12).GetStrList();
			AiFormation2 = row.GetField(13).GetStrList();
			AiFormation3 = row.GetField(14).GetStrList();
			AiFormation4 = row.GetField(15).GetStrList();
			AiFormation5 = row.GetField(16).GetStrList();
        }
    }
}
