/*
 * Holds one row of a battle dialog table, filled by Init from a Tuner.Data.Row by fixed column
 * index. Localized text columns are read only for the language in CommonUseConfig.m_Language at
 * load time, so the matching _cn, _tw, _jp or _en field is filled and the others keep
 * string.Empty. The LeaderName, Content and Content_Female properties then pick the field for the
 * current language. The language must therefore be set before Init and left unchanged afterwards,
 * or the getters return empty strings.
 */
using System.Text;

namespace TDStruct
{
	public class battleLevelDialog : Tuner.Data.ITDStruct
	{
		public int Id;
		public int DialogId;
		public int SeedId;
		public int Location;
		public int LeaderId;
		public int Dialogue_speed;
		public string LeaderName_cn = string.Empty;
		public string LeaderName_tw = string.Empty;
		public string LeaderName_jp = string.Empty;
		public string Content_cn = string.Empty;
		public string Content_tw = string.Empty;
		public string Content_jp = string.Empty;
		public string Content_en = string.Empty;
		public string Content_Female_cn = string.Empty;
		public string Content_Female_tw = string.Empty;
		public string Content_Female_jp = string.Empty;
		public string Content_Female_en = string.Empty;


		/// <summary>
		/// There is no enEn case and no _en field here, so in English the default branch returns
		/// LeaderName_cn. Init fills that field only when the language is enZh_cn, so an English
		/// load yields string.Empty.
		/// </summary>
		public string LeaderName
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
					case ELanguage.enZh_cn:
						return LeaderName_cn;
					case ELanguage.enZh_TW:
						return LeaderName_tw;
					case ELanguage.enJa_JP:
						return LeaderName_jp;
				}

				return LeaderName_cn;
			}
		}

		public string Content
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
					case ELanguage.enZh_cn:
						return Content_cn;
					case ELanguage.enZh_TW:
						return Content_tw;
					case ELanguage.enEn:
						return Content_en;
					case ELanguage.enJa_JP:
						return Content_jp;
				}

				return Content_cn;
			}
		}

		public string Content_Female
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
					case ELanguage.enZh_cn:
						return Content_Female_cn;
					case ELanguage.enZh_TW:
						return Content_Female_tw;
					case ELanguage.enEn:
						return Content_Female_en;
					case ELanguage.enJa_JP:
						return Content_Female_jp;
				}

				return Content_Female_cn;
			}
		}
		/// <summary>
		/// Column layout: 0-3 are ints, 4-6 leader names, 7 LeaderId, 8-11 content, 12-15 female
		/// content, 16 Dialogue_speed. Inserting or reordering a table column means shifting every
		/// later index here.
		/// </summary>
		public override void Init(Tuner.Data.Row row)
		{
			 Id = row.GetField(0).GetInt();
			 DialogId = row.GetField(1).GetInt();
			 SeedId = row.GetField(2).GetInt();
			 Location = row.GetField(3).GetInt();
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {LeaderName_cn = row.GetField(4).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {LeaderName_tw = row.GetField(5).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enJa_JP) {LeaderName_jp = row.GetField(6).GetString();}}
			 LeaderId = row.GetField(7).GetInt();
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {Content_cn = row.GetField(8).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {Content_tw = row.GetField(9).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enJa_JP) {Content_jp = row.GetField(10).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enEn) {Content_en = row.GetField(11).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {Content_Female_cn = row.GetField(12).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {Content_Female_tw = row.GetField(13).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enJa_JP) {Content_Female_jp = row.GetField(14).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enEn) {Content_Female_en = row.GetField(15).GetString();}}
			 Dialogue_speed = row.GetField(16).GetInt();
		}
	}
}
