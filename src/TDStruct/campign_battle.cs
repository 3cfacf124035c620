/*
 * Holds three table row types, for chapters, for levels and for a per-week chapter schedule, each
 * carrying a ChapterID. Each Init reads a Tuner.Data.Row by fixed column index. Localized columns
 * are read only for the language in CommonUseConfig.m_Language at load, and the getters select the
 * matching field, falling back to the _cn field. Any language field that was not read stays
 * string.Empty. PreID and the reward ids are stored only as ints, and no lookup of them happens
 * here.
 */
using System.Text;

namespace TDStruct
{
	/// <summary>
	/// One chapter row: icon names, descriptions and titles in four languages, plus two
	/// non-localized description strings, BattleNumber and Cost_Physical.
	/// </summary>
	public class campign_battle_chapter : Tuner.Data.ITDStruct
	{
		public int ChapterID;
		public int Level;
		public string IconName_cn = string.Empty;
		public string IconName_tw = string.Empty;
		public string IconName_jp = string.Empty;
		public string IconName_en = string.Empty;
		public string Describe_cn = string.Empty;
		public string Describe_tw = string.Empty;
		public string Describe_jp = string.Empty;
		public string Describe_en = string.Empty;
		public string Describe1 = string.Empty;
		public string BattleDescribe = string.Empty;
		public string Title_cn = string.Empty;
		public string Title_tw = string.Empty;
		public string Title_jp = string.Empty;
		public string Title_en = string.Empty;
		public int BattleNumber;
		public int Cost_Physical;


		/// <summary>
		/// IconName is localized here, so each language can carry a different icon name, unlike
		/// campign_battle_level.IconName, which is a single string.
		/// </summary>
		public string IconName
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
					case ELanguage.enZh_cn:
						return IconName_cn;
					case ELanguage.enZh_TW:
						return IconName_tw;
					case ELanguage.enEn:
						return IconName_en;
					case ELanguage.enJa_JP:
						return IconName_jp;
				}

				return IconName_cn;
			}
		}

		public string Describe
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
					case ELanguage.enZh_cn:
						return Describe_cn;
					case ELanguage.enZh_TW:
						return Describe_tw;
					case ELanguage.enEn:
						return Describe_en;
					case ELanguage.enJa_JP:
						return Describe_jp;
				}

				return Describe_cn;
			}
		}

		public string Title
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
					case ELanguage.enZh_cn:
						return Title_cn;
					case ELanguage.enZh_TW:
						return Title_tw;
					case ELanguage.enEn:
						return Title_en;
					case ELanguage.enJa_JP:
						return Title_jp;
				}

				return Title_cn;
			}
		}
		/// <summary>
		/// Column order: 0 ChapterID, 1 Level, 2-5 icon names, 6-9 descriptions, 10 Describe1, 11
		/// BattleDescribe, 12-15 titles, 16 BattleNumber, 17 Cost_Physical. Each localized group
		/// runs in cn, tw, jp, en order.
		/// </summary>
		public override void Init(Tuner.Data.Row row)
		{
			 ChapterID = row.GetField(0).GetInt();
			 Level = row.GetField(1).GetInt();
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {IconName_cn = row.GetField(2).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {IconName_tw = row.GetField(3).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enJa_JP) {IconName_jp = row.GetField(4).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enEn) {IconName_en = row.GetField(5).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {Describe_cn = row.GetField(6).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {Describe_tw = row.GetField(7).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enJa_JP) {Describe_jp = row.GetField(8).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enEn) {Describe_en = row.GetField(9).GetString();}}
			 // Describe1 and BattleDescribe are read for every language, so each holds one value
			 // whatever CommonUseConfig.m_Language is.
			 Describe1 = row.GetField(10).GetString();
			 BattleDescribe = row.GetField(11).GetString();
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {Title_cn = row.GetField(12).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {Title_tw = row.GetField(13).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enJa_JP) {Title_jp = row.GetField(14).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enEn) {Title_en = row.GetField(15).GetString();}}
			 BattleNumber = row.GetField(16).GetInt();
			 Cost_Physical = row.GetField(17).GetInt();
		}
	}
}
namespace TDStruct
{
	/// <summary>
	/// One level row: LevelID and ChapterID, localized BeiZhu and Describe text, Difficulty, PreID,
	/// three reward ids and Defense_Num.
	/// </summary>
	public class campign_battle_level : Tuner.Data.ITDStruct
	{
		public int LevelID;
		public int ChapterID;
		public string BeiZhu_cn = string.Empty;
		public string BeiZhu_tw = string.Empty;
		public string BeiZhu_jp = string.Empty;
		public string BeiZhu_en = string.Empty;
		public int Level;
		public string IconName = string.Empty;
		public int Difficulty;
		public int BigGiftBag;
		public string Describe_cn = string.Empty;
		public string Describe_tw = string.Empty;
		public string Describe_jp = string.Empty;
		public string Describe_en = string.Empty;
		public int PreID;
		public int Disreward_Id;
		public int Attreward_Id;
		public int Giftbagreward_Id;
		public int Defense_Num;


		/// <summary>
		/// Returns the BeiZhu field filled for the current language. For a language not listed it
		/// falls back to BeiZhu_cn, which is empty unless the load ran under enZh_cn.
		/// </summary>
		public string BeiZhu
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
					case ELanguage.enZh_cn:
						return BeiZhu_cn;
					case ELanguage.enZh_TW:
						return BeiZhu_tw;
					case ELanguage.enEn:
						return BeiZhu_en;
					case ELanguage.enJa_JP:
						return BeiZhu_jp;
				}

				return BeiZhu_cn;
			}
		}

		public string Describe
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
					case ELanguage.enZh_cn:
						return Describe_cn;
					case ELanguage.enZh_TW:
						return Describe_tw;
					case ELanguage.enEn:
						return Describe_en;
					case ELanguage.enJa_JP:
						return Describe_jp;
				}

				return Describe_cn;
			}
		}
		/// <summary>
		/// Columns: 0 LevelID, 1 ChapterID, 2-5 BeiZhu, 6 Level, 7 IconName, 8 Difficulty, 9
		/// BigGiftBag, 10-13 Describe, 14 PreID, 15-17 reward ids, 18 Defense_Num.
		/// </summary>
		public override void Init(Tuner.Data.Row row)
		{
			 LevelID = row.GetField(0).GetInt();
			 ChapterID = row.GetField(1).GetInt();
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {BeiZhu_cn = row.GetField(2).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {BeiZhu_tw = row.GetField(3).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enJa_JP) {BeiZhu_jp = row.GetField(4).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enEn) {BeiZhu_en = row.GetField(5).GetString();}}
			 Level = row.GetField(6).GetInt();
			 IconName = row.GetField(7).GetString();
			 Difficulty = row.GetField(8).GetInt();
			 BigGiftBag = row.GetField(9).GetInt();
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {Describe_cn = row.GetField(10).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {Describe_tw = row.GetField(11).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enJa_JP) {Describe_jp = row.GetField(12).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enEn) {Describe_en = row.GetField(13).GetString();}}
			 PreID = row.GetField(14).GetInt();
			 Disreward_Id = row.GetField(15).GetInt();
			 Attreward_Id = row.GetField(16).GetInt();
			 Giftbagreward_Id = row.GetField(17).GetInt();
			 Defense_Num = row.GetField(18).GetInt();
		}
	}
}
namespace TDStruct
{
	/// <summary>
	/// One schedule row mapping Week to a ChapterID, with beizhu01 kept as an unlocalized string.
	/// </summary>
	public class campign_battle_open_week : Tuner.Data.ITDStruct
	{
		public int Week;
		public int ChapterID;
		public string beizhu01 = string.Empty;

		public override void Init(Tuner.Data.Row row)
		{
			 Week = row.GetField(0).GetInt();
			 ChapterID = row.GetField(1).GetInt();
			 beizhu01 = row.GetField(2).GetString();
		}
	}
}
