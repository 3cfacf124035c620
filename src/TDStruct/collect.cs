/*
 * Maps one collection row: a localized name and description, collect_NUM, sort, picture, the
 * items_ID list and reward_ID. Init reads only the name and DES columns that match
 * CommonUseConfig.m_Language. The name and DES getters return those fields, falling back to the
 * _cn field.
 */
using System.Collections.Generic;
using System.Text;

namespace TDStruct
{
	public class collect : Tuner.Data.ITDStruct
	{
		public int ID;
		public string name_cn = string.Empty;
		public string name_tw = string.Empty;
		public string name_jp = string.Empty;
		public string name_en = string.Empty;
		public int collect_NUM;
		public int sort;
		public string picture = string.Empty;
		public string DES_cn = string.Empty;
		public string DES_tw = string.Empty;
		public string DES_jp = string.Empty;
		public string DES_en = string.Empty;
		public List<int> items_ID = new List<int>();
		public int reward_ID;


		/// <summary>
		/// Under a language that no case matches, this returns name_cn, which holds text only if
		/// Init ran under enZh_cn.
		/// </summary>
		public string name
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
					case ELanguage.enZh_cn:
						return name_cn;
					case ELanguage.enZh_TW:
						return name_tw;
					case ELanguage.enEn:
						return name_en;
					case ELanguage.enJa_JP:
						return name_jp;
				}

				return name_cn;
			}
		}

		public string DES
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
					case ELanguage.enZh_cn:
						return DES_cn;
					case ELanguage.enZh_TW:
						return DES_tw;
					case ELanguage.enEn:
						return DES_en;
					case ELanguage.enJa_JP:
						return DES_jp;
				}

				return DES_cn;
			}
		}
		/// <summary>
		/// Columns 1-4 are names and 8-11 descriptions, each in cn, tw, jp, en order, with
		/// collect_NUM, sort and picture between them at 5-7.
		/// </summary>
		public override void Init(Tuner.Data.Row row)
		{
			 ID = row.GetField(0).GetInt();
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {name_cn = row.GetField(1).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {name_tw = row.GetField(2).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enJa_JP) {name_jp = row.GetField(3).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enEn) {name_en = row.GetField(4).GetString();}}
			 collect_NUM = row.GetField(5).GetInt();
			 sort = row.GetField(6).GetInt();
			 picture = row.GetField(7).GetString();
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {DES_cn = row.GetField(8).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {DES_tw = row.GetField(9).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enJa_JP) {DES_jp = row.GetField(10).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enEn) {DES_en = row.GetField(11).GetString();}}
			 // items_ID replaces the field's initial empty list with whatever GetIntList returns
			 // for column 12.
			 items_ID = row.GetField(12).GetIntList();
			 reward_ID = row.GetField(13).GetInt();
		}
	}
}
