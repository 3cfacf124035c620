/*
 * Holds one guide entry with a title and a description, each stored as four per-language fields.
 * Init reads ID and Type first. From columns 2 to 5 and 6 to 9 it reads only the title and
 * description matching CommonUseConfig.m_Language, then note from column 10. The Title and Des
 * getters choose by that setting again on each read, so fields for other languages stay
 * string.Empty unless that language was active at load.
 */
using System;
using Tuner.Data;
namespace TDStruct
{
		public class GlobalWarGuide: Tuner.Data.ITDStruct
		{
				public int ID;
				public int Type;
				public string Title_cn = string.Empty;
				public string Title_tw = string.Empty;
				public string Title_jp = string.Empty;
				public string Title_en = string.Empty;
				/// <summary>
				/// Falls back to Title_cn for any language value outside the four cases.
				/// </summary>
				public  string  Title
				{
						get
						{
								switch (CommonUseConfig.m_Language)
								{
										case ELanguage.enZh_cn:
												return  Title_cn;
										case ELanguage.enZh_TW:
												return  Title_tw;
										case ELanguage.enEn:
												return  Title_en;
										case ELanguage.enJa_JP:
												return  Title_jp;
										default:
												return  Title_cn;
								}
						}
				}
				public string Des_cn = string.Empty;
				public string Des_tw = string.Empty;
				public string Des_jp = string.Empty;
				public string Des_en = string.Empty;
				/// <summary>
				/// Same selection as Title, over the Des fields.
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
				public string note = string.Empty;

				public override void Init (Row row)
				{
						this.ID = row.GetField(0).GetInt();
						this.Type = row.GetField(1).GetInt();
														// Each localized block spans four columns in cn, tw,
														// jp, en order; the other columns are never read.
														switch (CommonUseConfig.m_Language)
														{
															case ELanguage.enZh_cn:
																			this.Title_cn = row.GetField(2).GetString();
																			break;
															case ELanguage.enZh_TW:
																			this.Title_tw = row.GetField(3).GetString();
																			break;
															case ELanguage.enJa_JP:
																			this.Title_jp = row.GetField(4).GetString();
																			break;
															case ELanguage.enEn:
																			this.Title_en = row.GetField(5).GetString();
																			break;
														}
												switch (CommonUseConfig.m_Language)
														{
															case ELanguage.enZh_cn:
																			this.Des_cn = row.GetField(6).GetString();
																			break;
															case ELanguage.enZh_TW:
																			this.Des_tw = row.GetField(7).GetString();
																			break;
															case ELanguage.enJa_JP:
																			this.Des_jp = row.GetField(8).GetString();
																			break;
															case ELanguage.enEn:
																			this.Des_en = row.GetField(9).GetString();
																			break;
														}
												// Column 10 follows both four-column blocks
												// regardless of which branches ran.
												this.note = row.GetField(10).GetString();
				}
		}
}
