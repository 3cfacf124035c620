/*
 * Holds one 22-column row read by position in Init. Four localized text groups each keep one
 * column per language: GodsName (1 to 4), GodsEffect (5 to 8), GodsTalks (9 to 12) and GodsTask
 * (13 to 16). Init reads only the column for the current CommonUseConfig.m_Language, and the four
 * getters return the field for that same language, so the language must be set before Init and
 * stay unchanged for them to return loaded text. Columns 17 to 21 hold integers, a float list and
 * a float.
 */
using Tuner.Data;
using System.Collections.Generic;
using System.Text;

namespace TDStruct
{
    public class SevenGods : ITDStruct
    {
		public int ID;
		public string GodsName_cn = string.Empty;
		public string GodsName_tw = string.Empty;
		public string GodsName_jp = string.Empty;
		public string GodsName_en = string.Empty;
		public string GodsEffect_cn = string.Empty;
		public string GodsEffect_tw = string.Empty;
		public string GodsEffect_jp = string.Empty;
		public string GodsEffect_en = string.Empty;
		public string GodsTalks_cn = string.Empty;
		public string GodsTalks_tw = string.Empty;
		public string GodsTalks_jp = string.Empty;
		public string GodsTalks_en = string.Empty;
		public string GodsTask_cn = string.Empty;
		public string GodsTask_tw = string.Empty;
		public string GodsTask_jp = string.Empty;
		public string GodsTask_en = string.Empty;
		public int RewardID;
		public int Pay;
		public int Goto;
		/// <summary>
		/// Filled from column 20 by GetFloatList; the empty initializer holds only until Init runs.
		/// </summary>
		public List<float> param1 = new List<float>();
		public float param2;

        public string GodsName
        {
            get
            {
				switch ( CommonUseConfig.m_Language )
				{
				 case ELanguage.enZh_cn:
					return GodsName_cn;
				 case ELanguage.enZh_TW:
					return GodsName_tw;
				 case ELanguage.enEn:
					return GodsName_en;
				 case ELanguage.enJa_JP:
					return GodsName_jp;
				}
				// Languages outside the four cases return GodsName_cn; the other three getters
				// follow the same fallback.
				return GodsName_cn;
            }
        }
        public string GodsEffect
        {
            get
            {
				switch ( CommonUseConfig.m_Language )
				{
				 case ELanguage.enZh_cn:
					return GodsEffect_cn;
				 case ELanguage.enZh_TW:
					return GodsEffect_tw;
				 case ELanguage.enEn:
					return GodsEffect_en;
				 case ELanguage.enJa_JP:
					return GodsEffect_jp;
				}
				return GodsEffect_cn;
            }
        }
        public string GodsTalks
        {
            get
            {
				switch ( CommonUseConfig.m_Language )
				{
				 case ELanguage.enZh_cn:
					return GodsTalks_cn;
				 case ELanguage.enZh_TW:
					return GodsTalks_tw;
				 case ELanguage.enEn:
					return GodsTalks_en;
				 case ELanguage.enJa_JP:
					return GodsTalks_jp;
				}
				return GodsTalks_cn;
            }
        }
        public string GodsTask
        {
            get
            {
				switch ( CommonUseConfig.m_Language )
				{
				 case ELanguage.enZh_cn:
					return GodsTask_cn;
				 case ELanguage.enZh_TW:
					return GodsTask_tw;
				 case ELanguage.enEn:
					return GodsTask_en;
				 case ELanguage.enJa_JP:
					return GodsTask_jp;
				}
				return GodsTask_cn;
            }
        }

        public override void Init(Row row)
        {
			ID = row.GetField(0).GetInt();
			// Each of the sixteen if blocks checks the language on its own, so one block per group
			// of four matches and twelve localized fields stay empty after Init. Example: under
			// enZh_TW, columns 2, 6, 10 and 14 are read, and nothing else in 1 to 16.
			if( CommonUseConfig.m_Language == ELanguage.enZh_cn )
			{
				GodsName_cn = row.GetField(1).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_TW )
			{
				GodsName_tw = row.GetField(2).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enJa_JP )
			{
				GodsName_jp = row.GetField(3).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enEn )
			{
				GodsName_en = row.GetField(4).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_cn )
			{
				GodsEffect_cn = row.GetField(5).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_TW )
			{
				GodsEffect_tw = row.GetField(6).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enJa_JP )
			{
				GodsEffect_jp = row.GetField(7).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enEn )
			{
				GodsEffect_en = row.GetField(8).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_cn )
			{
				GodsTalks_cn = row.GetField(9).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_TW )
			{
				GodsTalks_tw = row.GetField(10).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enJa_JP )
			{
				GodsTalks_jp = row.GetField(11).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enEn )
			{
				GodsTalks_en = row.GetField(12).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_cn )
			{
				GodsTask_cn = row.GetField(13).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enZh_TW )
			{
				GodsTask_tw = row.GetField(14).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enJa_JP )
			{
				GodsTask_jp = row.GetField(15).GetString();
			}
			if( CommonUseConfig.m_Language == ELanguage.enEn )
			{
				GodsTask_en = row.GetField(16).GetString();
			}
			// These positions do not depend on the language, so RewardID is column 17 for every
			// language.
			RewardID = row.GetField(17).GetInt();
			Pay = row.GetField(18).GetInt();
			Goto = row.GetField(19).GetInt();
			// Column 20 becomes a list of floats, while column 21 is a single float.
			param1 = row.GetField(20).GetFloatList();
			param2 = row.GetField(21).GetFloat();
        }
    }
}
