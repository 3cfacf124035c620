/*
 * Maps one row of a default value table: an ID, a type string, and the value in several forms, as
 * an int, a localized string, a float, and int, string and float lists. Only the value2 column for
 * the load-time language is read. The value2 getter returns that column, falling back to
 * value2_cn.
 */
using System.Collections.Generic;
using System.Text;

namespace TDStruct
{
	public partial class default_value : Tuner.Data.ITDStruct
	{
		public int ID;
		public string type = string.Empty;
		public int value;
		public string value2_cn = string.Empty;
		public string value2_jp = string.Empty;
		public string value2_tw = string.Empty;
		public string value2_en = string.Empty;
		public float value3;
		public List<int> value4 = new List<int>();
		public List<string> value5 = new List<string>();
		public List<float> value6 = new List<float>();


		public string value2
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
					case ELanguage.enZh_cn:
						return value2_cn;
					case ELanguage.enZh_TW:
						return value2_tw;
					case ELanguage.enEn:
						return value2_en;
					case ELanguage.enJa_JP:
						return value2_jp;
				}

				return value2_cn;
			}
		}
		/// <summary>
		/// The localized columns here run cn, jp, tw, en at indexes 3-6, unlike the cn, tw, jp, en
		/// order of the other tables, so their indexes cannot be copied from elsewhere.
		/// </summary>
		public override void Init(Tuner.Data.Row row)
		{
			 ID = row.GetField(0).GetInt();
			 type = row.GetField(1).GetString();
			 value = row.GetField(2).GetInt();
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {value2_cn = row.GetField(3).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enJa_JP) {value2_jp = row.GetField(4).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {value2_tw = row.GetField(5).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enEn) {value2_en = row.GetField(6).GetString();}}
			 value3 = row.GetField(7).GetFloat();
			 value4 = row.GetField(8).GetIntList();
			 value5 = row.GetField(9).GetStrList();
			 value6 = row.GetField(10).GetFloatList();
		}
	}
}
