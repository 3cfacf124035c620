/*
 * Maps one campaign target row: an ID, a description in four languages, and an int type in column
 * 5. Init reads only the description column for the language set at load, and the des getter
 * returns that field. The language therefore must not change between Init and reading des, or des
 * returns string.Empty.
 */
using System.Text;

namespace TDStruct
{
	public class campaignTarget : Tuner.Data.ITDStruct
	{
		public int ID;
		public string des_cn = string.Empty;
		public string des_tw = string.Empty;
		public string des_jp = string.Empty;
		public string des_en = string.Empty;
		public int type;


		public string des
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
					case ELanguage.enZh_cn:
						return des_cn;
					case ELanguage.enZh_TW:
						return des_tw;
					case ELanguage.enEn:
						return des_en;
					case ELanguage.enJa_JP:
						return des_jp;
				}

				return des_cn;
			}
		}
		public override void Init(Tuner.Data.Row row)
		{
			 ID = row.GetField(0).GetInt();
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {des_cn = row.GetField(1).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {des_tw = row.GetField(2).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enJa_JP) {des_jp = row.GetField(3).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enEn) {des_en = row.GetField(4).GetString();}}
			 type = row.GetField(5).GetInt();
		}
	}
}
