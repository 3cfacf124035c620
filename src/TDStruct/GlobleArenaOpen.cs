/*
 * Holds one arena open row read by Init from columns 0 to 14. The name (columns 2 to 5) and
 * description (7 to 10) each have four language fields. Only the one for
 * CommonUseConfig.m_Language at load time is filled. Name and Descripe select by that setting on
 * each read and fall back to the cn field. BeginTime and EndTime are kept as raw strings from
 * columns 13 and 14, with no parsing here.
 */
using System.Collections.Generic;
using Tuner.Data;
namespace TDStruct
{
		public class GlobleArenaOpen: Tuner.Data.ITDStruct
		{
				public int ID;
				public int PhaseID;
				public string Name_cn = string.Empty;
				public string Name_tw = string.Empty;
				public string Name_jp = string.Empty;
				public string Name_en = string.Empty;
				/// <summary>
				/// Returns Name_cn for a language outside the four cases, and string.Empty for a
				/// language whose field was skipped at load.
				/// </summary>
				public  string  Name
				{
						get
						{
								switch (CommonUseConfig.m_Language)
								{
										case ELanguage.enZh_cn:
												return  Name_cn;
										case ELanguage.enZh_TW:
												return  Name_tw;
										case ELanguage.enEn:
												return  Name_en;
										case ELanguage.enJa_JP:
												return  Name_jp;
										default:
												return  Name_cn;
								}
						}
				}
				public string Picture = string.Empty;
				public string Descripe_cn = string.Empty;
				public string Descripe_tw = string.Empty;
				public string Descripe_jp = string.Empty;
				public string Descripe_en = string.Empty;
				public  string  Descripe
				{
						get
						{
								switch (CommonUseConfig.m_Language)
								{
										case ELanguage.enZh_cn:
												return  Descripe_cn;
										case ELanguage.enZh_TW:
												return  Descripe_tw;
										case ELanguage.enEn:
												return  Descripe_en;
										case ELanguage.enJa_JP:
												return  Descripe_jp;
										default:
												return  Descripe_cn;
								}
						}
				}
				public int Type1;
				public List<int> Type2 = new List<int>();
				public string BeginTime = string.Empty;
				public string EndTime = string.Empty;

				public override void Init (Row row)
				{
						this.ID = row.GetField(0).GetInt();
						this.PhaseID = row.GetField(1).GetInt();
														// Picks one of columns 2 to 5; no branch runs for
														// other language values, leaving every Name field
														// empty.
														switch (CommonUseConfig.m_Language)
														{
															case ELanguage.enZh_cn:
																			this.Name_cn = row.GetField(2).GetString();
																			break;
															case ELanguage.enZh_TW:
																			this.Name_tw = row.GetField(3).GetString();
																			break;
															case ELanguage.enJa_JP:
																			this.Name_jp = row.GetField(4).GetString();
																			break;
															case ELanguage.enEn:
																			this.Name_en = row.GetField(5).GetString();
																			break;
														}
												// Picture sits at column 6, between the two
												// four-column text blocks.
												this.Picture = row.GetField(6).GetString();
														switch (CommonUseConfig.m_Language)
														{
															case ELanguage.enZh_cn:
																			this.Descripe_cn = row.GetField(7).GetString();
																			break;
															case ELanguage.enZh_TW:
																			this.Descripe_tw = row.GetField(8).GetString();
																			break;
															case ELanguage.enJa_JP:
																			this.Descripe_jp = row.GetField(9).GetString();
																			break;
															case ELanguage.enEn:
																			this.Descripe_en = row.GetField(10).GetString();
																			break;
														}
												// Type1 is a single int from column 11 and Type2 an
												// int list from column 12.
												this.Type1 = row.GetField(11).GetInt();
						Type2 = row.GetField(12).GetIntList();
						this.BeginTime = row.GetField(13).GetString();
						this.EndTime = row.GetField(14).GetString();
				}
		}
}
