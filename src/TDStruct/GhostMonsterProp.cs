/*
 * Holds one property row read by Init from 22 columns (0 to 21). These are four integer keys,
 * twelve float stats in columns 4 to 15, a note, a description spread over four language columns,
 * and a second note. Only the description column matching CommonUseConfig.m_Language at load time
 * is stored, and the Des getter selects by the same setting, falling back to Des_cn.
 */
using System;
using Tuner.Data;
namespace TDStruct
{
		public class GhostMonsterProp: Tuner.Data.ITDStruct
		{
				public int ID;
				public int PropExchangeID;
				public int Type;
				public int PropID;
				public float HP;
				public float ATK;
				public float Defense;
				public float SpellATK;
				public float SpellDefense;
				public float Crit;
				public float Miss;
				public float Hit;
				public float SpellCrit;
				public float SpellResist;
				public float SpellPenetration;
				public float CritHurtValue;
				public string note = string.Empty;
				public string Des_cn = string.Empty;
				public string Des_tw = string.Empty;
				public string Des_jp = string.Empty;
				public string Des_en = string.Empty;
				/// <summary>
				/// Returns string.Empty for any language whose field Init did not fill, including
				/// all four when the load-time language matched no case.
				/// </summary>
				public  string  Des
				{
						get
						{
								switch (CommonUseConfig.m_Language)
								{
										case ELanguage.enZh_cn:
												return  Des_cn;
										case ELanguage.enZh_TW:
												return  Des_tw;
										case ELanguage.enEn:
												return  Des_en;
										case ELanguage.enJa_JP:
												return  Des_jp;
										default:
												return  Des_cn;
								}
						}
				}
				public string note2 = string.Empty;

				public override void Init (Row row)
				{
						this.ID = row.GetField(0).GetInt();
						this.PropExchangeID = row.GetField(1).GetInt();
						this.Type = row.GetField(2).GetInt();
						this.PropID = row.GetField(3).GetInt();
						HP  = row.GetField(4).GetFloat();
						ATK  = row.GetField(5).GetFloat();
						Defense  = row.GetField(6).GetFloat();
						SpellATK  = row.GetField(7).GetFloat();
						SpellDefense  = row.GetField(8).GetFloat();
						Crit  = row.GetField(9).GetFloat();
						Miss  = row.GetField(10).GetFloat();
						Hit  = row.GetField(11).GetFloat();
						SpellCrit  = row.GetField(12).GetFloat();
						SpellResist  = row.GetField(13).GetFloat();
						SpellPenetration  = row.GetField(14).GetFloat();
						CritHurtValue  = row.GetField(15).GetFloat();
						this.note = row.GetField(16).GetString();
														// Columns 17 to 20 hold cn, tw, jp and en; only one
														// is read.
														switch (CommonUseConfig.m_Language)
														{
															case ELanguage.enZh_cn:
																			this.Des_cn = row.GetField(17).GetString();
																			break;
															case ELanguage.enZh_TW:
																			this.Des_tw = row.GetField(18).GetString();
																			break;
															case ELanguage.enJa_JP:
																			this.Des_jp = row.GetField(19).GetString();
																			break;
															case ELanguage.enEn:
																			this.Des_en = row.GetField(20).GetString();
																			break;
														}
												// note2 is read from column 21 whatever language
												// branch ran, since the description block always
												// occupies four columns.
												this.note2 = row.GetField(21).GetString();
				}
		}
}
