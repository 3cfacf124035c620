/*
 * Maps one building type row: names and descriptions in four languages, unlock levels and growth
 * values, and camera and upgrade-effect settings kept as raw strings. Init reads only the name and
 * description columns for CommonUseConfig.m_Language and leaves the other language fields empty.
 * The BuildName and Des getters return the field for the current language, falling back to the _cn
 * field for any language not listed.
 */
using System.Text;

namespace TDStruct
{
	public class buildType : Tuner.Data.ITDStruct
	{
		public int Id;
		public string BuildName_cn = string.Empty;
		public string BuildName_tw = string.Empty;
		public string BuildName_jp = string.Empty;
		public string BuildName_en = string.Empty;
		public string Des_cn = string.Empty;
		public string Des_tw = string.Empty;
		public string Des_jp = string.Empty;
		public string Des_en = string.Empty;
		public int MaxLevel;
		public int IsDefaultBuild;
		public int DefaultBuildLevel;
		public int UnLockMainPlayerLevel;
		public int UnLockMainBuildLevel;
		public int Growth_exp;
		public int zongjingyan;
		public string NearCameraPos = string.Empty;
		public string NearCameraEuler = string.Empty;
		public int NearCameraFov;
		public string UpgradeEffectEuler = string.Empty;
		public string UpgradeEffectScale = string.Empty;
		public string UpgradeEffectPos = string.Empty;


		/// <summary>
		/// For any ELanguage value that matches no case, the default returns BuildName_cn. That
		/// field is empty unless the load ran under enZh_cn.
		/// </summary>
		public string BuildName
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
					case ELanguage.enZh_cn:
						return BuildName_cn;
					case ELanguage.enZh_TW:
						return BuildName_tw;
					case ELanguage.enEn:
						return BuildName_en;
					case ELanguage.enJa_JP:
						return BuildName_jp;
				}

				return BuildName_cn;
			}
		}

		public string Des
		{
			get
			{
				switch (CommonUseConfig.m_Language)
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
		/// <summary>
		/// Columns 1-4 hold names and 5-8 descriptions in cn, tw, jp, en order, while the getters
		/// check en before jp. The indexes here follow the table's order, not the switch's.
		/// </summary>
		public override void Init(Tuner.Data.Row row)
		{
			 Id = row.GetField(0).GetInt();
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {BuildName_cn = row.GetField(1).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {BuildName_tw = row.GetField(2).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enJa_JP) {BuildName_jp = row.GetField(3).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enEn) {BuildName_en = row.GetField(4).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {Des_cn = row.GetField(5).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {Des_tw = row.GetField(6).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enJa_JP) {Des_jp = row.GetField(7).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enEn) {Des_en = row.GetField(8).GetString();}}
			 MaxLevel = row.GetField(9).GetInt();
			 IsDefaultBuild = row.GetField(10).GetInt();
			 DefaultBuildLevel = row.GetField(11).GetInt();
			 UnLockMainPlayerLevel = row.GetField(12).GetInt();
			 UnLockMainBuildLevel = row.GetField(13).GetInt();
			 Growth_exp = row.GetField(14).GetInt();
			 zongjingyan = row.GetField(15).GetInt();
			 // NearCameraPos, NearCameraEuler and the three UpgradeEffect values are stored as
			 // unparsed strings; only NearCameraFov between them is parsed as an int.
			 NearCameraPos = row.GetField(16).GetString();
			 NearCameraEuler = row.GetField(17).GetString();
			 NearCameraFov = row.GetField(18).GetInt();
			 UpgradeEffectEuler = row.GetField(19).GetString();
			 UpgradeEffectScale = row.GetField(20).GetString();
			 UpgradeEffectPos = row.GetField(21).GetString();
		}
	}
}
