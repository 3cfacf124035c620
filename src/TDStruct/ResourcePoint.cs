/*
 * Holds one 28-column row read by position in Init. Integer columns 0 to 9 come first. Then, for
 * each of Name (10 to 13), Des (14 to 17) and BattleName (18 to 21), Init reads only the column
 * for CommonUseConfig.m_Language. The three getters select the field for that same language and
 * fall back to the simplified Chinese field for other values. A picture, a power value, a list of
 * formation strings, a map number, a note and a difficulty follow.
 */
using Tuner.Data;
using System.Collections.Generic;
using System.Text;

namespace TDStruct
{
    public class ResourcePoint : ITDStruct
    {
		public int ID;
		public int Formationlv;
		public int ResourceType;
		public int Coin;
		public int Food;
		public int Iron;
		public int Wood;
		public int Level;
		public int Durable;
		public int AiDurable;
		public string Name_cn = string.Empty;
		public string Name_tw = string.Empty;
		public string Name_jp = string.Empty;
		public string Name_en = string.Empty;
		public string Des_cn = string.Empty;
		public string Des_tw = string.Empty;
		public string Des_jp = string.Empty;
		public string Des_en = string.Empty;
		public string BattleName_cn = string.Empty;
		public string BattleName_tw = string.Empty;
		public string BattleName_jp = string.Empty;
		public string BattleName_en = string.Empty;
		public string Picture = string.Empty;
		public int Power;
		/// <summary>
		/// Holds only until Init assigns the list read from column 24.
		/// </summary>
		public List<string> AiFormation = new List<string>();
		public int BattleMap;
		public string note1 = string.Empty;
		public int Difficulty;

        public string Name
        {
            get
            {
				switch ( CommonUseConfig.m_Language )
				{
				 case ELanguage.enZh_cn:
					return Name_cn;
				 case ELanguage.enZh_TW:
					return Name_tw;
				 case ELanguage.enEn:
					return Name_en;
				 case ELanguage.enJa_JP:
					return Name_jp;
				}
				// Languages other than the four listed return Name_cn, which is empty unless Init
				// ran under simplified Chinese.
				return Name_cn;
            }
        }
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
        public string BattleName
        {
            get
            {
				switch ( CommonUseConfig.m_Language )
				{
				 case ELanguage.enZh_cn:
					return BattleName_cn;
				 case ELanguage.enZh_TW:
					return BattleName_tw;
				 case ELanguage.enEn:
					return BattleName_en;
				 case ELanguage.enJa_JP:
					return BattleName_jp;
				}
				return BattleName_cn;
            }
        }

        public override void Init(Row row)
        {
			ID = row.GetField(0).GetInt();
			Formationlv = row.GetField(1).GetInt();
			ResourceType = row.GetField(2).GetInt();
			Coin = row.GetField(3).GetInt();
			Food = row.GetField(4).GetInt();
			Iron = row.GetField(5).GetInt();
			Wood = row.GetField(6).GetInt();
			Level = row.GetField(7).GetInt();
			Durable = row.GetField(8).GetInt();
			AiDurable = row.GetField(9).GetInt();
			// Only one branch in each group of four matches, so after Init three of the four Name
			// fields stay empty; a language outside the four leaves all four empty. Example: under
			// enEn, Name_en comes from column 13 and Name_cn stays empty.
			if( CommonUseConfig.m_Language == ELanguage.enZh_cn )
			{
				Name_cn = row.GetField(10).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_TW )
			{
				Name_tw = row.GetField(11).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enJa_JP )
			{
				Name_jp = row.GetField(12).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enEn )
			{
				Name_en = row.GetField(13).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_cn )
			{
				Des_cn = row.GetField(14).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_TW )
			{
				Des_tw = row.GetField(15).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enJa_JP )
			{
				Des_jp = row.GetField(16).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enEn )
			{
				Des_en = row.GetField(17).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_cn )
			{
				BattleName_cn = row.GetField(18).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_TW )
			{
				BattleName_tw = row.GetField(19).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enJa_JP )
			{
				BattleName_jp = row.GetField(20).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enEn )
			{
				BattleName_en = row.GetField(21).GetString();
			}
			// Positions after the localized groups stay fixed, so Picture is always column 22
			// whatever the language.
			Picture = row.GetField(22).GetString();
			Power = row.GetField(23).GetInt();
			// Column 24 holds a list, read as strings by GetStrList.
			AiFormation = row.GetField(24).GetStrList();
			BattleMap = row.GetField(25).GetInt();
			note1 = row.GetField(26).GetString();
			Difficulty = row.GetField(27).GetInt();
        }
    }
}
