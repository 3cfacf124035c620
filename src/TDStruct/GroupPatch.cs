/*
 * Holds one group patch row with a localized name, a People count and a localized description.
 * Init reads ID from column 0, one name column from 1 to 4, People from column 5 and one
 * description column from 6 to 9. It chooses each text column by CommonUseConfig.m_Language at
 * load time. The Name and description getters choose by the same setting on each read and fall
 * back to the cn field.
 */
using Tuner.Data;
namespace TDStruct
{
		public class GroupPatch: Tuner.Data.ITDStruct
		{
				public int ID;
				public string Name_cn = string.Empty;
				public string Name_tw = string.Empty;
				public string Name_jp = string.Empty;
				public string Name_en = string.Empty;
				/// <summary>
				/// Fields for languages other than the one active during Init keep their
				/// string.Empty default.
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
				public int People;
				public string description_cn = string.Empty;
				public string description_tw = string.Empty;
				public string description_jp = string.Empty;
				public string description_en = string.Empty;
				/// <summary>
				/// Same selection as Name, over the description fields.
				/// </summary>
				public  string  description
				{
						get
						{
								switch (CommonUseConfig.m_Language)
								{
										case ELanguage.enZh_cn:
												return  description_cn;
										case ELanguage.enZh_TW:
												return  description_tw;
										case ELanguage.enEn:
												return  description_en;
										case ELanguage.enJa_JP:
												return  description_jp;
										default:
												return  description_cn;
								}
						}
				}

				public override void Init (Row row)
				{
						this.ID = row.GetField(0).GetInt();
														// A language value matching none of the cases reads
														// no name, yet People is still taken from column 5
														// because offsets are fixed.
														switch (CommonUseConfig.m_Language)
														{
															case ELanguage.enZh_cn:
																			this.Name_cn = row.GetField(1).GetString();
																			break;
															case ELanguage.enZh_TW:
																			this.Name_tw = row.GetField(2).GetString();
																			break;
															case ELanguage.enJa_JP:
																			this.Name_jp = row.GetField(3).GetString();
																			break;
															case ELanguage.enEn:
																			this.Name_en = row.GetField(4).GetString();
																			break;
														}
												this.People = row.GetField(5).GetInt();
														// Description columns follow in cn, tw, jp, en
														// order; only one is read.
														switch (CommonUseConfig.m_Language)
														{
															case ELanguage.enZh_cn:
																			this.description_cn = row.GetField(6).GetString();
																			break;
															case ELanguage.enZh_TW:
																			this.description_tw = row.GetField(7).GetString();
																			break;
															case ELanguage.enJa_JP:
																			this.description_jp = row.GetField(8).GetString();
																			break;
															case ELanguage.enEn:
																			this.description_en = row.GetField(9).GetString();
																			break;
												}
										}
		}
}
