/*
 * Maps one 44-column row (indexes 0 to 43) of the ghost monster table onto public fields through
 * Init. The name, Feature and des texts each take four consecutive columns in cn, tw, jp, en
 * order. Init stores only the column for the language in CommonUseConfig.m_Language at load time,
 * and the getters read that same setting. The language therefore has to be set before rows are
 * loaded and stay unchanged while the texts are read. List columns such as model names, star seal
 * skills and camera vectors replace the empty lists the fields start with.
 */
using System;
using System.Collections.Generic;
using Tuner.Data;
namespace TDStruct
{
		public class GhostMonster: Tuner.Data.ITDStruct
		{
				public int GhostMonsterId;
				public string GhostMonsterName_cn = string.Empty;
				public string GhostMonsterName_tw = string.Empty;
				public string GhostMonsterName_jp = string.Empty;
				public string GhostMonsterName_en = string.Empty;
				/// <summary>
				/// Returns the name field for the current language and GhostMonsterName_cn for any
				/// other value; a field Init did not fill returns string.Empty.
				/// </summary>
				public  string  GhostMonsterName
				{
						get
						{
								switch (CommonUseConfig.m_Language)
								{
										case ELanguage.enZh_cn:
												return  GhostMonsterName_cn;
										case ELanguage.enZh_TW:
												return  GhostMonsterName_tw;
										case ELanguage.enEn:
												return  GhostMonsterName_en;
										case ELanguage.enJa_JP:
												return  GhostMonsterName_jp;
										default:
												return  GhostMonsterName_cn;
								}
						}
				}
				public List<string> GhostMonstermode = new List<string>();
				public int GhostMonstertype;
				public float starRatio;
				public float GhostMonsterSize;
				public float bossSize;
				public int Type;
				public int Quality;
				public int Tenacity;
				public int Mana;
				public int Phase;
				public int SkillId;
				public string Skillname_Note = string.Empty;
				public string CircularFaceId = string.Empty;
				public List<int> StarSealSkill = new List<int>();
				public string Feature_cn = string.Empty;
				public string Feature_tw = string.Empty;
				public string Feature_jp = string.Empty;
				public string Feature_en = string.Empty;
				/// <summary>
				/// Same language choice as GhostMonsterName, applied to the Feature fields.
				/// </summary>
				public  string  Feature
				{
						get
						{
								switch (CommonUseConfig.m_Language)
								{
										case ELanguage.enZh_cn:
												return  Feature_cn;
										case ELanguage.enZh_TW:
												return  Feature_tw;
										case ELanguage.enEn:
												return  Feature_en;
										case ELanguage.enJa_JP:
												return  Feature_jp;
										default:
												return  Feature_cn;
								}
						}
				}
				public int GrowthLevel;
				public int PropExchangeID;
				public string des_cn = string.Empty;
				public string des_tw = string.Empty;
				public string des_jp = string.Empty;
				public string des_en = string.Empty;
				/// <summary>
				/// Same selection over the des fields, with des_cn as fallback.
				/// </summary>
				public  string  des
				{
						get
						{
								switch (CommonUseConfig.m_Language)
								{
										case ELanguage.enZh_cn:
												return  des_cn;
										case ELanguage.enZh_TW:
												return  des_tw;
										case ELanguage.enEn:
												return  des_en;
										case ELanguage.enJa_JP:
												return  des_jp;
										default:
												return  des_cn;
								}
						}
				}
				public string Voice = string.Empty;
				public string CommonAttackEffectId = string.Empty;
				/// <summary>
				/// There are three camera setups, each a position list, a rotation list and one
				/// field-of-view float: columns 31 to 33, 34 to 36 for the Info set, and 40 to 42
				/// for the Pose set.
				/// </summary>
				public List<float> cameraPos = new List<float>();
				public List<float> cameraRot = new List<float>();
				public float comeraFov;
				public List<float> cameraPosInfo = new List<float>();
				public List<float> cameraRotInfo = new List<float>();
				public float comeraFovInfo;
				/// <summary>
				/// ModeSize, ModeAngle and ModePosition come from columns 37 to 39, between the
				/// Info and Pose camera sets.
				/// </summary>
				public int ModeSize;
				public List<int> ModeAngle = new List<int>();
				public List<int> ModePosition = new List<int>();
				public List<float> cameraPosPose = new List<float>();
				public List<float> cameraRotPose = new List<float>();
				public float comeraFovPose;
				public float showTime;

				/// <summary>
				/// Column indexes are fixed, so inserting a column in the source table shifts every
				/// later read, and the indexes below have to move with it.
				/// </summary>
				public override void Init (Row row)
				{
						this.GhostMonsterId = row.GetField(0).GetInt();
														// Reads exactly one of columns 1 to 4; for a
														// language outside these four cases no name is read
														// and all four fields stay empty.
														switch (CommonUseConfig.m_Language)
														{
															case ELanguage.enZh_cn:
																			this.GhostMonsterName_cn = row.GetField(1).GetString();
																			break;
															case ELanguage.enZh_TW:
																			this.GhostMonsterName_tw = row.GetField(2).GetString();
																			break;
															case ELanguage.enJa_JP:
																			this.GhostMonsterName_jp = row.GetField(3).GetString();
																			break;
															case ELanguage.enEn:
																			this.GhostMonsterName_en = row.GetField(4).GetString();
																			break;
														}
									// Column 5 is the first read after the name block, which
									// always spans four columns whichever one was used.
									GhostMonstermode = row.GetField(5).GetStrList();
						this.GhostMonstertype = row.GetField(6).GetInt();
						starRatio  = row.GetField(7).GetFloat();
						GhostMonsterSize  = row.GetField(8).GetFloat();
						bossSize  = row.GetField(9).GetFloat();
						this.Type = row.GetField(10).GetInt();
						this.Quality = row.GetField(11).GetInt();
						this.Tenacity = row.GetField(12).GetInt();
						this.Mana = row.GetField(13).GetInt();
						this.Phase = row.GetField(14).GetInt();
						this.SkillId = row.GetField(15).GetInt();
						this.Skillname_Note = row.GetField(16).GetString();
						this.CircularFaceId = row.GetField(17).GetString();
						StarSealSkill = row.GetField(18).GetIntList();
														// Feature text lives in columns 19 to 22 in cn, tw,
														// jp, en order.
														switch (CommonUseConfig.m_Language)
														{
															case ELanguage.enZh_cn:
																			this.Feature_cn = row.GetField(19).GetString();
																			break;
															case ELanguage.enZh_TW:
																			this.Feature_tw = row.GetField(20).GetString();
																			break;
															case ELanguage.enJa_JP:
																			this.Feature_jp = row.GetField(21).GetString();
																			break;
															case ELanguage.enEn:
																			this.Feature_en = row.GetField(22).GetString();
																			break;
														}
												this.GrowthLevel = row.GetField(23).GetInt();
						this.PropExchangeID = row.GetField(24).GetInt();
														// des text uses columns 25 to 28, after GrowthLevel
														// and PropExchangeID at 23 and 24.
														switch (CommonUseConfig.m_Language)
														{
															case ELanguage.enZh_cn:
																			this.des_cn = row.GetField(25).GetString();
																			break;
															case ELanguage.enZh_TW:
																			this.des_tw = row.GetField(26).GetString();
																			break;
															case ELanguage.enJa_JP:
																			this.des_jp = row.GetField(27).GetString();
																			break;
															case ELanguage.enEn:
																			this.des_en = row.GetField(28).GetString();
																			break;
														}
												this.Voice = row.GetField(29).GetString();
						this.CommonAttackEffectId = row.GetField(30).GetString();
						this.cameraPos = row.GetField(31).GetFloatList();
						this.cameraRot = row.GetField(32).GetFloatList();
						this.comeraFov  = row.GetField(33).GetFloat();
						this.cameraPosInfo = row.GetField(34).GetFloatList();
						this.cameraRotInfo = row.GetField(35).GetFloatList();
						this.comeraFovInfo  = row.GetField(36).GetFloat();
						this.ModeSize = row.GetField(37).GetInt();
						ModeAngle = row.GetField(38).GetIntList();
						ModePosition = row.GetField(39).GetIntList();
						this.cameraPosPose = row.GetField(40).GetFloatList();
						this.cameraRotPose = row.GetField(41).GetFloatList();
						this.comeraFovPose  = row.GetField(42).GetFloat();
						// showTime at column 43 is the last column this struct reads.
						this.showTime  = row.GetField(43).GetFloat();
				}
		}
}
