/*
 * Holds one row of a globe arena award table, filled column by column by Init from a Tuner.Data
 * Row. The integer and list columns are always copied. The description has four per-language
 * fields, and Init fills only the one matching CommonUseConfig.m_Language. The Decribe property
 * picks among them by that same setting each time it is read.
 */
using System.Collections.Generic;
using Tuner.Data;
namespace TDStruct
{
		public class GLobeArenaAward: Tuner.Data.ITDStruct
		{
				public int ID;
				public int Phase;
				public int Awardtype;
				public List<int> AwardRank = new List<int>();
				public List<int> ItemID = new List<int>();
				public string Decribe_cn = string.Empty;
				public string Decribe_tw = string.Empty;
				public string Decribe_jp = string.Empty;
				public string Decribe_en = string.Empty;
				/// <summary>
				/// Falls back to Decribe_cn for any language outside the four cases, and returns
				/// string.Empty for any field Init skipped.
				/// </summary>
				public  string  Decribe
				{
						get
						{
								switch (CommonUseConfig.m_Language)
								{
										case ELanguage.enZh_cn:
												return  Decribe_cn;
										case ELanguage.enZh_TW:
												return  Decribe_tw;
										case ELanguage.enEn:
												return  Decribe_en;
										case ELanguage.enJa_JP:
												return  Decribe_jp;
										default:
												return  Decribe_cn;
								}
						}
				}

				public override void Init (Row row)
				{




						this.ID = row.GetField(0).GetInt();
						this.Phase = row.GetField(1).GetInt();
						this.Awardtype = row.GetField(2).GetInt();
						AwardRank = row.GetField(3).GetIntList();
						ItemID = row.GetField(4).GetIntList();
																														// Columns 5 to 8 hold cn, tw, jp and en text and
																														// only one is read, so a language matching no case
																														// leaves all four fields empty.
																														switch (CommonUseConfig.m_Language)
														{
															case ELanguage.enZh_cn:
																			this.Decribe_cn = row.GetField(5).GetString();
																			break;
															case ELanguage.enZh_TW:
																			this.Decribe_tw = row.GetField(6).GetString();
																			break;
															case ELanguage.enJa_JP:
																			this.Decribe_jp = row.GetField(7).GetString();
																			break;
															case ELanguage.enEn:
																			this.Decribe_en = row.GetField(8).GetString();
																			break;
														}
												}
		}
}
