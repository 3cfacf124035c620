/*
 * Maps one row of 17 columns: door levels, HP and defense, several float percentages, HouseIdSet,
 * Needexp, CityAppearanceID and a two-language Prefix. Only the Prefix column for the language set
 * at load time is read, and the other Prefix field stays string.Empty.
 */
using System.Text;

namespace TDStruct
{
	public class buildTianshou : Tuner.Data.ITDStruct
	{
		public int ID;
		public int BigDoorLv;
		public int BigDoorHp;
		public int BigDoorDef;
		public int SmallDoorLv;
		public int SmallDoorHp;
		public int SmallDoorDef;
		public float defpercent;
		public float defpercent2;
		public float MoralePercentage;
		public float ArrayHp;
		public int ArrayAdd;
		public string HouseIdSet = string.Empty;
		public int Needexp;
		public int CityAppearanceID;
		public string Prefix_cn = string.Empty;
		public string Prefix_tw = string.Empty;

		/// <summary>
		/// Only Chinese and Traditional Chinese are handled. Every other language falls back to
		/// Prefix_cn, which Init fills only under enZh_cn, so an English or Japanese load yields
		/// string.Empty.
		/// </summary>
		public string Prefix
		{
			get
			{
				switch (CommonUseConfig.m_Language)
				{
					case ELanguage.enZh_cn:
						return Prefix_cn;
					case ELanguage.enZh_TW:
						return Prefix_tw;
				}

				return Prefix_cn;
			}
		}
		public override void Init(Tuner.Data.Row row)
		{
			 ID = row.GetField(0).GetInt();
			 BigDoorLv = row.GetField(1).GetInt();
			 BigDoorHp = row.GetField(2).GetInt();
			 BigDoorDef = row.GetField(3).GetInt();
			 SmallDoorLv = row.GetField(4).GetInt();
			 SmallDoorHp = row.GetField(5).GetInt();
			 SmallDoorDef = row.GetField(6).GetInt();
			 defpercent = row.GetField(7).GetFloat();
			 defpercent2 = row.GetField(8).GetFloat();
			 MoralePercentage = row.GetField(9).GetFloat();
			 ArrayHp = row.GetField(10).GetFloat();
			 ArrayAdd = row.GetField(11).GetInt();
			 HouseIdSet = row.GetField(12).GetString();
			 Needexp = row.GetField(13).GetInt();
			 // CityAppearanceID is the last column read for every language; columns 15 and 16
			 // after it are read only under their matching language.
			 CityAppearanceID = row.GetField(14).GetInt();
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_cn) {Prefix_cn = row.GetField(15).GetString();}}
			 { if(CommonUseConfig.m_Language ==ELanguage.enZh_TW) {Prefix_tw = row.GetField(16).GetString();}}
		}
	}
}
