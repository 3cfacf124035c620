/*
 * Holds one god soul row read by Init from columns 0 to 23. The name, description and
 * activeCondition texts each span four language columns (1 to 4, 5 to 8, 20 to 23). Init keeps
 * only the column matching CommonUseConfig.m_Language at load time, and the three getters read the
 * same setting and fall back to the cn field for other values. Between the text blocks come the
 * icon, position, equipType, quality, a float growth list, five integer stats and one passive
 * skill id. If the language changes after loading, the getters return the empty defaults of fields
 * Init skipped.
 */
using System.Collections.Generic;
using Tuner.Data;
namespace TDStruct
{
		public class GodSoul: Tuner.Data.ITDStruct
		{
				public int id;
				public string name_cn = string.Empty;
				public string name_tw = string.Empty;
				public string name_jp = string.Empty;
				public string name_en = string.Empty;
				/// <summary>
				/// Maps enZh_cn, enZh_TW, enEn and enJa_JP to their fields; any other value returns
				/// name_cn.
				/// </summary>
				public  string  name
				{
						get
						{
								switch (CommonUseConfig.m_Language)
								{
										case ELanguage.enZh_cn:
												return  name_cn;
										case ELanguage.enZh_TW:
												return  name_tw;
										case ELanguage.enEn:
												return  name_en;
										case ELanguage.enJa_JP:
												return  name_jp;
										default:
												return  name_cn;
								}
						}
				}
				public string description_cn = string.Empty;
				public string description_tw = string.Empty;
				public string description_jp = string.Empty;
				public string description_en = string.Empty;
				/// <summary>
				/// Same selection over the description fields.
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
				public string icon = string.Empty;
				public int position;
				public int equipType;
				public int quality;
				/// <summary>
				/// Loaded from column 13 as floats; its length is whatever the cell holds.
				/// </summary>
				public List<float> growth = new List<float>();
				/// <summary>
				/// Hp, ATK, Spell, Defense and SpellDefense are ints from columns 14 to 18, unlike
				/// the float stats of GhostMonsterProp.
				/// </summary>
				public int Hp;
				public int ATK;
				public int Spell;
				public int Defense;
				public int SpellDefense;
				public int passiveSkill1;
				public string activeCondition_cn = string.Empty;
				public string activeCondition_tw = string.Empty;
				public string activeCondition_jp = string.Empty;
				public string activeCondition_en = string.Empty;
				/// <summary>
				/// activeCondition is the last block; nothing is read past column 23.
				/// </summary>
				public  string  activeCondition
				{
						get
						{
								switch (CommonUseConfig.m_Language)
								{
										case ELanguage.enZh_cn:
												return  activeCondition_cn;
										case ELanguage.enZh_TW:
												return  activeCondition_tw;
										case ELanguage.enEn:
												return  activeCondition_en;
										case ELanguage.enJa_JP:
												return  activeCondition_jp;
										default:
												return  activeCondition_cn;
								}
						}
				}

				public override void Init (Row row)
				{
						this.id = row.GetField(0).GetInt();
														// Only one of columns 1 to 4 is read, and the
														// description block still starts at column 5.
														switch (CommonUseConfig.m_Language)
														{
															case ELanguage.enZh_cn:
																			this.name_cn = row.GetField(1).GetString();
																			break;
															case ELanguage.enZh_TW:
																			this.name_tw = row.GetField(2).GetString();
																			break;
															case ELanguage.enJa_JP:
																			this.name_jp = row.GetField(3).GetString();
																			break;
															case ELanguage.enEn:
																			this.name_en = row.GetField(4).GetString();
																			break;
														}
												switch (CommonUseConfig.m_Language)
														{
															case ELanguage.enZh_cn:
																			this.description_cn = row.GetField(5).GetString();
																			break;
															case ELanguage.enZh_TW:
																			this.description_tw = row.GetField(6).GetString();
																			break;
															case ELanguage.enJa_JP:
																			this.description_jp = row.GetField(7).GetString();
																			break;
															case ELanguage.enEn:
																			this.description_en = row.GetField(8).GetString();
																			break;
														}
												// icon at column 9 follows the description block in
												// columns 5 to 8.
												this.icon = row.GetField(9).GetString();
						this.position = row.GetField(10).GetInt();
						this.equipType = row.GetField(11).GetInt();
						this.quality = row.GetField(12).GetInt();
						growth = row.GetField(13).GetFloatList();
						this.Hp = row.GetField(14).GetInt();
						this.ATK = row.GetField(15).GetInt();
						this.Spell = row.GetField(16).GetInt();
						this.Defense = row.GetField(17).GetInt();
						this.SpellDefense = row.GetField(18).GetInt();
						// passiveSkill1 at column 19 is the last field before the activeCondition
						// columns.
						this.passiveSkill1 = row.GetField(19).GetInt();
														// Reads one of columns 20 to 23 for activeCondition.
														switch (CommonUseConfig.m_Language)
														{
															case ELanguage.enZh_cn:
																			this.activeCondition_cn = row.GetField(20).GetString();
																			break;
															case ELanguage.enZh_TW:
																			this.activeCondition_tw = row.GetField(21).GetString();
																			break;
															case ELanguage.enJa_JP:
																			this.activeCondition_jp = row.GetField(22).GetString();
																			break;
															case ELanguage.enEn:
																			this.activeCondition_en = row.GetField(23).GetString();
																			break;
														}
												}
		}
}
