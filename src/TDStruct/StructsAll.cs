/*
 * Holds one plain data class per configuration table, and each fills its public fields from a
 * Tuner.Data.Row by fixed column index inside an overridden Init. Init is the only code here that
 * assigns the fields. A loader must call it once per row before anything is read; until then
 * numbers are zero, strings are empty and lists are empty. Localized text is handled in two steps:
 * Init checks CommonUseConfig.m_Language and copies only the column for that language, and a
 * read-only property checks the same setting again at each read to pick the matching variant. So
 * the language must be set before rows are loaded. If it changes afterwards, the properties return
 * variants that were never filled.
 */
using System;
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using Tuner.Data;
using System.ComponentModel;
namespace TDStruct
{
    /// <summary>
    /// Row keyed by LeaderId, with three localized texts and six list columns. Its localized texts
    /// cover only enZh_cn, enZh_TW and enJa_JP. Under enEn or any other value, Init fills none of
    /// them, and each getter falls to its default and returns the _cn field, which then stays
    /// empty.
    /// </summary>
    public class leader_LG : Tuner.Data.ITDStruct
    {
        /// <summary>
        /// Columns 0 and 1, both read with GetInt and not localized, so they are filled whatever
        /// the language.
        /// </summary>
        public int LeaderId;
        public int LeaderId_LG;
        /// <summary>
        /// Init fills at most one of these three per load, chosen by the language at load time. The
        /// other two keep their string.Empty initializer, so a variant is never null but may be
        /// empty.
        /// </summary>
        public string Card_Preview_cn = string.Empty;
		public string Card_Preview_jp = string.Empty;
		public string Card_Preview_tw = string.Empty;
		/// <summary>
		/// Resolves against CommonUseConfig.m_Language at every read, not at load. Example: loaded
		/// under enJa_JP, only Card_Preview_jp holds column 3. If the setting later becomes
		/// enZh_cn, this returns Card_Preview_cn, which is still empty.
		/// </summary>
		public string Card_Preview{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return Card_Preview_cn;
					break;
				case ELanguage.enZh_TW:
					return Card_Preview_tw;
					break;
				case ELanguage.enJa_JP:
					return Card_Preview_jp;
					break;
				default:
					return Card_Preview_cn;
				}
			}
		}
		/// <summary>
		/// Columns 5, 6 and 7 hold the cn, jp and tw variants in that order, the same order as
		/// columns 2 to 4 for Card_Preview and 8 to 10 for Card_Effcet. Most other tables below
		/// order their variants cn, tw, jp, en instead, so a column index cannot be carried from
		/// one table to another.
		/// </summary>
		public string LG_Skill_Picture_cn = string.Empty;
		public string LG_Skill_Picture_jp = string.Empty;
		public string LG_Skill_Picture_tw = string.Empty;
		/// <summary>
		/// Same selection as Card_Preview. enZh_TW and enJa_JP pick their own variant, and every
		/// other value returns the cn variant.
		/// </summary>
		public string LG_Skill_Picture{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return LG_Skill_Picture_cn;
					break;
				case ELanguage.enZh_TW:
					return LG_Skill_Picture_tw;
					break;
				case ELanguage.enJa_JP:
					return LG_Skill_Picture_jp;
					break;
				default:
					return LG_Skill_Picture_cn;
				}
			}
		}
		/// <summary>
		/// Read from columns 8 (cn), 9 (jp) and 10 (tw). As with the other texts in this class,
		/// only the variant for the load-time language is filled.
		/// </summary>
		public string Card_Effcet_cn = string.Empty;
		public string Card_Effcet_jp = string.Empty;
		public string Card_Effcet_tw = string.Empty;
		/// <summary>
		/// Any language not matched by a case, including enEn, returns Card_Effcet_cn, which Init
		/// filled only if the load ran under enZh_cn.
		/// </summary>
		public string Card_Effcet{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return Card_Effcet_cn;
					break;
				case ELanguage.enZh_TW:
					return Card_Effcet_tw;
					break;
				case ELanguage.enJa_JP:
					return Card_Effcet_jp;
					break;
				default:
					return Card_Effcet_cn;
				}
			}
		}
        /// <summary>
        /// Each list starts empty and is replaced outright in Init by the list the row returns. The
        /// initializer therefore matters only for an instance whose Init has not run.
        /// </summary>
        public List<int> TalentSkill_LG = new List<int>();
        /// <summary>
        /// Material ids and their counts sit in separate columns, 12 with 13 and 14 with 15.
        /// Nothing here checks that each pair has the same length, so code that indexes one list by
        /// positions in the other depends on the table data matching.
        /// </summary>
        public List<int> Break_First_MaterialID = new List<int>();
        public List<int> Counts_1 = new List<int>();
        public List<int> Break_Second_MaterialID = new List<int>();
        public List<int> Counts_2 = new List<int>();
        /// <summary>
        /// Column 16, the only float list in this row, read with GetFloatList.
        /// </summary>
        public List<float> Break_star = new List<float>();
        /// <summary>
        /// Reads columns 0 to 16 by fixed position. The localized columns keep their indices
        /// whatever the language, so each row must carry all three variants' columns even though
        /// only one of each triple is read. The list columns start at 11 in every case.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.LeaderId = row.GetField(0).GetInt();
            this.LeaderId_LG = row.GetField(1).GetInt();
          
			// These checks are separate ifs rather than else-if. Because m_Language has one value
			// during the call, at most one block in each triple runs, and the three triples cover
			// Card_Preview, LG_Skill_Picture and Card_Effcet in turn.
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				Card_Preview_cn = row.GetField(2).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enJa_JP)
			{
				Card_Preview_jp = row.GetField(3).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				Card_Preview_tw = row.GetField(4).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				LG_Skill_Picture_cn = row.GetField(5).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enJa_JP)
			{
				LG_Skill_Picture_jp = row.GetField(6).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				LG_Skill_Picture_tw = row.GetField(7).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				Card_Effcet_cn = row.GetField(8).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enJa_JP)
			{
				Card_Effcet_jp = row.GetField(9).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				Card_Effcet_tw = row.GetField(10).GetString();
			}
			
			
            // Columns 11 to 16 follow the nine text columns and are read for every language.
            this.TalentSkill_LG = row.GetField(11).GetIntList();
            this.Break_First_MaterialID = row.GetField(12).GetIntList();
            this.Counts_1 = row.GetField(13).GetIntList();
            this.Break_Second_MaterialID = row.GetField(14).GetIntList();
            this.Counts_2 = row.GetField(15).GetIntList();
            this.Break_star = row.GetField(16).GetFloatList();
        }

    }

    /// <summary>
    /// Flat row of ten columns, read in declaration order: seven ints in columns 0 to 6, two int
    /// lists in columns 7 and 8, and a float in column 9. It has no localized text, so its contents
    /// do not depend on the language.
    /// </summary>
    public class leader_coin : Tuner.Data.ITDStruct
    {
        public int MainID;
        public int Lv;
        public int Quality;
        public int Coin;
        public int ID;
        public int Num;
        public int BreakLv;
        /// <summary>
        /// Columns 7 and 8 come from separate list columns. Their lengths are not compared here, so
        /// any pairing of item and count by position relies on the data.
        /// </summary>
        public List<int> BreakLvItems = new List<int>();
        public List<int> BreakLvItemsNum = new List<int>();
        /// <summary>
        /// Column 9, the only float in this row, read with GetFloat.
        /// </summary>
        public float DefenseLimit;
        /// <summary>
        /// Each assignment reads the column whose index matches the field's position in the class,
        /// from 0 for MainID to 9 for DefenseLimit.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.MainID = row.GetField(0).GetInt();
            this.Lv = row.GetField(1).GetInt();
            this.Quality = row.GetField(2).GetInt();
            this.Coin = row.GetField(3).GetInt();
            this.ID = row.GetField(4).GetInt();
            this.Num = row.GetField(5).GetInt();
            this.BreakLv = row.GetField(6).GetInt();
            this.BreakLvItems = row.GetField(7).GetIntList();
            this.BreakLvItemsNum = row.GetField(8).GetIntList();
            this.DefenseLimit = row.GetField(9).GetFloat();
        }

    }

    /// <summary>
    /// Ten int columns, 0 to 9, read in the same order the fields are declared, with no lists,
    /// floats or localized text.
    /// </summary>
    public class leader_star_new : Tuner.Data.ITDStruct
    {
        public int id;
        public int star_level;
        public int leader_quality;
        public int Guide;
        public int Force;
        public int Ploy;
        public int ADD;
        public int material_id;
        public int counts;
        public int cardcost;
        /// <summary>
        /// Every field here goes through GetInt, so a reordered table must keep all ten columns
        /// integral and in this order.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.id = row.GetField(0).GetInt();
            this.star_level = row.GetField(1).GetInt();
            this.leader_quality = row.GetField(2).GetInt();
            this.Guide = row.GetField(3).GetInt();
            this.Force = row.GetField(4).GetInt();
            this.Ploy = row.GetField(5).GetInt();
            this.ADD = row.GetField(6).GetInt();
            this.material_id = row.GetField(7).GetInt();
            this.counts = row.GetField(8).GetInt();
            this.cardcost = row.GetField(9).GetInt();
        }

    }

    /// <summary>
    /// Shop entry row. name and item_des have four language variants, but equip_des has only two.
    /// The column order in Init differs from the order in which the fields are declared, so the
    /// declarations do not show the row layout.
    /// </summary>
    public class mall : Tuner.Data.ITDStruct
    {
        public int id;
        public int type;
        public int item;
        /// <summary>
        /// Columns 3 to 6 hold cn, tw, jp and en in that order. Only the one matching the load-time
        /// language is filled.
        /// </summary>
        public string name_cn = string.Empty;
		public string name_tw = string.Empty;
		public string name_jp = string.Empty;
        public string name_en = string.Empty;

		/// <summary>
		/// Covers four languages. Any other ELanguage value returns name_cn, which is empty unless
		/// the load ran under enZh_cn.
		/// </summary>
		public string name{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return name_cn;
					break;
				case ELanguage.enZh_TW:
					return name_tw;
					break;
                case ELanguage.enEn:
                    return name_en;
                    break;
                case ELanguage.enJa_JP:
                    return name_jp;
                    break;
				default:
					return name_cn;
				}
			}
		}
        /// <summary>
        /// Columns 7, 8 and 9, read directly after the four name columns.
        /// </summary>
        public int item_id;
        public int item_num;
        public int item_qulity;
        /// <summary>
        /// Declared here but read from column 15, after item_time in column 14. It is not
        /// localized, so it is filled for every language.
        /// </summary>
        public string icon = string.Empty;
        /// <summary>
        /// Only cn and tw variants exist, in columns 16 and 17. Under enJa_JP or enEn, Init fills
        /// neither, and the getter's default returns equip_des_cn, which stays empty for that load.
        /// </summary>
        public string equip_des_cn = string.Empty;
		public string equip_des_tw = string.Empty;
		/// <summary>
		/// Has no enEn or enJa_JP case, so those languages fall to the default branch.
		/// </summary>
		public string equip_des{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return equip_des_cn;
					break;
				case ELanguage.enZh_TW:
					return equip_des_tw;
					break;
				default:
					return equip_des_cn;
				}
			}
		}
        /// <summary>
        /// Columns 19 to 22 in the order cn, tw, jp, en. They are read after isWorldBattle, so
        /// their block is split from the name columns by the numeric and equip_des columns.
        /// </summary>
        public string item_des_cn = string.Empty;
		public string item_des_tw = string.Empty;
		public string item_des_jp = string.Empty;
        public string item_des_en = string.Empty;

		/// <summary>
		/// Same four-way selection as name. Only the variant filled at load time is non-empty.
		/// </summary>
		public string item_des{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return item_des_cn;
					break;
				case ELanguage.enZh_TW:
					return item_des_tw;
					break;
                case ELanguage.enEn:
                    return item_des_en;
                    break;
				case ELanguage.enJa_JP:
					return item_des_jp;
					break;
				default:
					return item_des_cn;
				}
			}
		}
        /// <summary>
        /// Columns 10 to 14, read before icon even though they are declared after it.
        /// </summary>
        public int resource_type;
        public int price;
        public int item_limit;
        public int limit_type;
        public int item_time;
        /// <summary>
        /// Column 18, which sits between the equip_des columns 16 and 17 and the item_des columns
        /// 19 to 22.
        /// </summary>
        public int isWorldBattle;
        /// <summary>
        /// Reads columns 0 to 22. Under enEn, for example, it reads 0 to 2, 6, 7 to 15, 18 and 22.
        /// It skips the other languages' text columns 3 to 5, 16, 17 and 19 to 21, and it fills no
        /// equip_des variant at all.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.id = row.GetField(0).GetInt();
            this.type = row.GetField(1).GetInt();
            this.item = row.GetField(2).GetInt();
			// Independent ifs keyed on one language value, so exactly one of the four name columns
			// is read when m_Language is one of the four listed values, and none otherwise.
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				name_cn = row.GetField(3).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				name_tw = row.GetField(4).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enJa_JP)
			{
				name_jp = row.GetField(5).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enEn)
			{
				name_en = row.GetField(6).GetString();
			}
            this.item_id = row.GetField(7).GetInt();
            this.item_num = row.GetField(8).GetInt();
            this.item_qulity = row.GetField(9).GetInt();
            this.resource_type = row.GetField(10).GetInt();
            this.price = row.GetField(11).GetInt();
            this.item_limit = row.GetField(12).GetInt();
            this.limit_type = row.GetField(13).GetInt();
            this.item_time = row.GetField(14).GetInt();
            this.icon = row.GetField(15).GetString();
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				equip_des_cn = row.GetField(16).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				equip_des_tw = row.GetField(17).GetString();
			}
            this.isWorldBattle = row.GetField(18).GetInt();
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				item_des_cn = row.GetField(19).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				item_des_tw = row.GetField(20).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enJa_JP)
			{
				item_des_jp = row.GetField(21).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enEn)
			{
				item_des_en = row.GetField(22).GetString();
			}
        }

    }

    /// <summary>
    /// Row of nine columns, two ints and seven strings, none localized. They are read in
    /// declaration order from column 0 to column 8.
    /// </summary>
    public class mapmodeldata : Tuner.Data.ITDStruct
    {
        public int ID;
        public string Model = string.Empty;
        public int HP;
        public int Def;
        public string AttackModeleffect = string.Empty;
        public string DestroyModeleffect = string.Empty;
        public string DestroyModel = string.Empty;
        public string Model2 = string.Empty;
        public string DestroyModel2 = string.Empty;
        /// <summary>
        /// Model2 and DestroyModel2 come last, in columns 7 and 8, after the first model's three
        /// string columns.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.ID = row.GetField(0).GetInt();
            this.Model = row.GetField(1).GetString();
            this.HP = row.GetField(2).GetInt();
            this.Def = row.GetField(3).GetInt();
            this.AttackModeleffect = row.GetField(4).GetString();
            this.DestroyModeleffect = row.GetField(5).GetString();
            this.DestroyModel = row.GetField(6).GetString();
            this.Model2 = row.GetField(7).GetString();
            this.DestroyModel2 = row.GetField(8).GetString();
        }

    }

    /// <summary>
    /// Twenty columns in declaration order. Column 0 and columns 2 to 8 are ints, column 1 is a
    /// string, columns 9 to 15 are floats, column 16 is an int list and columns 17 to 19 are
    /// floats.
    /// </summary>
    public class member : Tuner.Data.ITDStruct
    {
        public int MemberId;
        public string MemberGift = string.Empty;
        public int AttackType;
        public int Hp;
        public int ATK;
        public int Defense;
        public int Spell;
        public int SpellDefense;
        public int Cure_Per_second;
        /// <summary>
        /// Columns 9 to 15 are floats, read with GetFloat, while the base values above them are
        /// ints.
        /// </summary>
        public float ATKSpeed;
        public float Guide2HPRatio;
        public float Force2ATKRatio;
        public float Force2DefenseRatio;
        public float Ploy2SpellRatio;
        public float Ploy2ApellDefenseRatio;
        public float MoveSpeed;
        /// <summary>
        /// Column 16 replaces the initial empty list when Init runs.
        /// </summary>
        public List<int> WarRecruit = new List<int>();
        public float WarMove;
        public float WarWounded;
        public float WarConscription;
        /// <summary>
        /// Reads every column regardless of language, since this row has no localized text.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.MemberId = row.GetField(0).GetInt();
            this.MemberGift = row.GetField(1).GetString();
            this.AttackType = row.GetField(2).GetInt();
            this.Hp = row.GetField(3).GetInt();
            this.ATK = row.GetField(4).GetInt();
            this.Defense = row.GetField(5).GetInt();
            this.Spell = row.GetField(6).GetInt();
            this.SpellDefense = row.GetField(7).GetInt();
            this.Cure_Per_second = row.GetField(8).GetInt();
            this.ATKSpeed = row.GetField(9).GetFloat();
            this.Guide2HPRatio = row.GetField(10).GetFloat();
            this.Force2ATKRatio = row.GetField(11).GetFloat();
            this.Force2DefenseRatio = row.GetField(12).GetFloat();
            this.Ploy2SpellRatio = row.GetField(13).GetFloat();
            this.Ploy2ApellDefenseRatio = row.GetField(14).GetFloat();
            this.MoveSpeed = row.GetField(15).GetFloat();
            this.WarRecruit = row.GetField(16).GetIntList();
            this.WarMove = row.GetField(17).GetFloat();
            this.WarWounded = row.GetField(18).GetFloat();
            this.WarConscription = row.GetField(19).GetFloat();
        }

    }

    /// <summary>
    /// Eight int columns, 0 to 7, read in declaration order, with no localized text or lists.
    /// </summary>
    public class memberGiftLv : Tuner.Data.ITDStruct
    {
        public int Id;
        public int MemberId;
        public int GiftId;
        public int GiftType;
        public int Level;
        public int MemberLevel;
        public int Hammer;
        public int Coin;
        public override void Init(Tuner.Data.Row row)
        {
            this.Id = row.GetField(0).GetInt();
            this.MemberId = row.GetField(1).GetInt();
            this.GiftId = row.GetField(2).GetInt();
            this.GiftType = row.GetField(3).GetInt();
            this.Level = row.GetField(4).GetInt();
            this.MemberLevel = row.GetField(5).GetInt();
            this.Hammer = row.GetField(6).GetInt();
            this.Coin = row.GetField(7).GetInt();
        }

    }

    /// <summary>
    /// Twelve columns. The stat values in columns 3 to 7 are floats, while ids, levels, costs and
    /// Group are ints.
    /// </summary>
    public class memberLv : Tuner.Data.ITDStruct
    {
        public int Id;
        public int MemberId;
        public int Level;
        /// <summary>
        /// Hp through SpellDefence are read with GetFloat from columns 3 to 7, unlike member, where
        /// fields with similar names are ints.
        /// </summary>
        public float Hp;
        public float ATK;
        public float Defense;
        public float Spell;
        public float SpellDefence;
        public int BuildLevel;
        public int Hammer;
        public int Coin;
        public int Group;
        /// <summary>
        /// Columns 8 to 11 are ints that follow the float stats.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.Id = row.GetField(0).GetInt();
            this.MemberId = row.GetField(1).GetInt();
            this.Level = row.GetField(2).GetInt();
            this.Hp = row.GetField(3).GetFloat();
            this.ATK = row.GetField(4).GetFloat();
            this.Defense = row.GetField(5).GetFloat();
            this.Spell = row.GetField(6).GetFloat();
            this.SpellDefence = row.GetField(7).GetFloat();
            this.BuildLevel = row.GetField(8).GetInt();
            this.Hammer = row.GetField(9).GetInt();
            this.Coin = row.GetField(10).GetInt();
            this.Group = row.GetField(11).GetInt();
        }

    }

    /// <summary>
    /// Five columns: three ints, the string CharacterId in column 3 and the float scale in column
    /// 4.
    /// </summary>
    public class memberModel : Tuner.Data.ITDStruct
    {
        public int ID;
        public int MemberId;
        public int Modeltype;
        public string CharacterId = string.Empty;
        public float scale;
        /// <summary>
        /// Reads columns 0 to 4 in declaration order.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.ID = row.GetField(0).GetInt();
            this.MemberId = row.GetField(1).GetInt();
            this.Modeltype = row.GetField(2).GetInt();
            this.CharacterId = row.GetField(3).GetString();
            this.scale = row.GetField(4).GetFloat();
        }

    }

    /// <summary>
    /// Row with one four-language text, LevelDes1. The other strings, Icon, BeforDes and AfterDes,
    /// are single columns read for every language.
    /// </summary>
    public class memberTalent : Tuner.Data.ITDStruct
    {
        public int Id;
        public int MemberId;
        public int GiftLayer;
        public int GiftType;
        public int Level;
        public int MemberLevel;
        public int Hammer;
        public int Coin;
        public string Icon = string.Empty;
        /// <summary>
        /// Columns 9 to 12 in the order cn, tw, jp, en.
        /// </summary>
        public string LevelDes1_cn = string.Empty;
		public string LevelDes1_tw = string.Empty;
		public string LevelDes1_jp = string.Empty;
        public string LevelDes1_en = string.Empty;

		/// <summary>
		/// Any language not listed returns LevelDes1_cn, which is empty unless the load ran under
		/// enZh_cn.
		/// </summary>
		public string LevelDes1{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return LevelDes1_cn;
					break;
				case ELanguage.enZh_TW:
					return LevelDes1_tw;
					break;
                case ELanguage.enEn:
                    return LevelDes1_en;
                    break;
                case ELanguage.enJa_JP:
                    return LevelDes1_jp;
                    break;
				default:
					return LevelDes1_cn;
				}
			}
		}
        /// <summary>
        /// Columns 13 and 14 are not localized, so they keep the same index and are read for every
        /// language.
        /// </summary>
        public string BeforDes = string.Empty;
        public string AfterDes = string.Empty;
        /// <summary>
        /// Reads columns 0 to 8 unconditionally, one of 9 to 12 by language, then 13 and 14.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.Id = row.GetField(0).GetInt();
            this.MemberId = row.GetField(1).GetInt();
            this.GiftLayer = row.GetField(2).GetInt();
            this.GiftType = row.GetField(3).GetInt();
            this.Level = row.GetField(4).GetInt();
            this.MemberLevel = row.GetField(5).GetInt();
            this.Hammer = row.GetField(6).GetInt();
            this.Coin = row.GetField(7).GetInt();
            this.Icon = row.GetField(8).GetString();
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				LevelDes1_cn = row.GetField(9).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				LevelDes1_tw = row.GetField(10).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enJa_JP)
			{
				LevelDes1_jp = row.GetField(11).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enEn)
			{
				LevelDes1_en = row.GetField(12).GetString();
			}
            this.BeforDes = row.GetField(13).GetString();
            this.AfterDes = row.GetField(14).GetString();
        }

    }

    /// <summary>
    /// Four int columns, 0 to 3, read in declaration order.
    /// </summary>
    public class meritorious : Tuner.Data.ITDStruct
    {
        public int Id;
        public int Min_Meritorious;
        public int Reward_ID;
        public int LeagueReward_ID;
        public override void Init(Tuner.Data.Row row)
        {
            this.Id = row.GetField(0).GetInt();
            this.Min_Meritorious = row.GetField(1).GetInt();
            this.Reward_ID = row.GetField(2).GetInt();
            this.LeagueReward_ID = row.GetField(3).GetInt();
        }

    }

    /// <summary>
    /// Twenty-five columns read in declaration order with no localized text. MoveSpeed and ATKSpeed
    /// are ints here, read with GetInt, whereas member declares fields of the same names as floats.
    /// </summary>
    public class monster : Tuner.Data.ITDStruct
    {
        public int Monster;
        public int Leaderid;
        public string beizhu = string.Empty;
        public int Type;
        public int SideId;
        public int Gather;
        public int Level;
        public int HP;
        public int ATK;
        public int Defense;
        public int SpellATK;
        public int SpellDefense;
        /// <summary>
        /// Columns 12 to 19 are floats. Everything from column 3 to column 11 is read as an int.
        /// </summary>
        public float Crit;
        public float Miss;
        public float Hit;
        public float SpellCrit;
        public float SpellResist;
        public float SpellPenetration;
        public float CritHurtValue;
        public float GrowCurve;
        /// <summary>
        /// Columns 20 and 21 are kept as raw strings; nothing here parses them.
        /// </summary>
        public string extra_talent_skill = string.Empty;
        public string aaa = string.Empty;
        public int Power;
        /// <summary>
        /// Columns 23 and 24 end the row, and Power in column 22 comes just before them.
        /// </summary>
        public int MoveSpeed;
        public int ATKSpeed;
        /// <summary>
        /// Reads columns 0 to 24 with no conditions, so every row must provide all twenty-five.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.Monster = row.GetField(0).GetInt();
            this.Leaderid = row.GetField(1).GetInt();
            this.beizhu = row.GetField(2).GetString();
            this.Type = row.GetField(3).GetInt();
            this.SideId = row.GetField(4).GetInt();
            this.Gather = row.GetField(5).GetInt();
            this.Level = row.GetField(6).GetInt();
            this.HP = row.GetField(7).GetInt();
            this.ATK = row.GetField(8).GetInt();
            this.Defense = row.GetField(9).GetInt();
            this.SpellATK = row.GetField(10).GetInt();
            this.SpellDefense = row.GetField(11).GetInt();
            this.Crit = row.GetField(12).GetFloat();
            this.Miss = row.GetField(13).GetFloat();
            this.Hit = row.GetField(14).GetFloat();
            this.SpellCrit = row.GetField(15).GetFloat();
            this.SpellResist = row.GetField(16).GetFloat();
            this.SpellPenetration = row.GetField(17).GetFloat();
            this.CritHurtValue = row.GetField(18).GetFloat();
            this.GrowCurve = row.GetField(19).GetFloat();
            this.extra_talent_skill = row.GetField(20).GetString();
            this.aaa = row.GetField(21).GetString();
            this.Power = row.GetField(22).GetInt();
            this.MoveSpeed = row.GetField(23).GetInt();
            this.ATKSpeed = row.GetField(24).GetInt();
        }

    }

    /// <summary>
    /// Three four-language texts in columns 1 to 4, 5 to 8 and 9 to 12. Each group is ordered cn,
    /// tw, jp, en after the int ID in column 0.
    /// </summary>
    public class name : Tuner.Data.ITDStruct
    {
        public int ID;
        /// <summary>
        /// Init fills at most one of these per load. The rest stay string.Empty.
        /// </summary>
        public string Firstname_cn = string.Empty;
		public string Firstname_tw = string.Empty;
		public string Firstname_jp = string.Empty;
        public string Firstname_en = string.Empty;

		/// <summary>
		/// A language value outside the four cases returns Firstname_cn, which is empty for any
		/// load not made under enZh_cn.
		/// </summary>
		public string Firstname{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return Firstname_cn;
					break;
				case ELanguage.enZh_TW:
					return Firstname_tw;
					break;
                case ELanguage.enEn:
                    return Firstname_en;
                    break;
                case ELanguage.enJa_JP:
                    return Firstname_jp;
                    break;
				default:
					return Firstname_cn;
				}
			}
		}
        /// <summary>
        /// Columns 5 to 8, with the same language order as Firstname.
        /// </summary>
        public string MaleSecondname_cn = string.Empty;
		public string MaleSecondname_tw = string.Empty;
		public string MaleSecondname_jp = string.Empty;
        public string MaleSecondname_en = string.Empty;

		public string MaleSecondname{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return MaleSecondname_cn;
					break;
				case ELanguage.enZh_TW:
					return MaleSecondname_tw;
					break;
                case ELanguage.enEn:
                    return MaleSecondname_en;
                    break;
                case ELanguage.enJa_JP:
                    return MaleSecondname_jp;
                    break;
				default:
					return MaleSecondname_cn;
				}
			}
		}
        /// <summary>
        /// Columns 9 to 12, the last group in the row.
        /// </summary>
        public string FemaleSecondname_cn = string.Empty;
		public string FemaleSecondname_tw = string.Empty;
		public string FemaleSecondname_jp = string.Empty;
        public string FemaleSecondname_en = string.Empty;

		public string FemaleSecondname{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return FemaleSecondname_cn;
					break;
				case ELanguage.enZh_TW:
					return FemaleSecondname_tw;
					break;
                case ELanguage.enEn:
                    return FemaleSecondname_en;
                    break;
                case ELanguage.enJa_JP:
                    return FemaleSecondname_jp;
                    break;
				default:
					return FemaleSecondname_cn;
				}
			}
		}
        /// <summary>
        /// For a given language it reads exactly one column from each group. Under enZh_TW, for
        /// example, it reads columns 2, 6 and 10, and the cn, jp and en variants stay empty.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.ID = row.GetField(0).GetInt();
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				Firstname_cn = row.GetField(1).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				Firstname_tw = row.GetField(2).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enJa_JP)
			{
				Firstname_jp = row.GetField(3).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enEn)
			{
				Firstname_en = row.GetField(4).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				MaleSecondname_cn = row.GetField(5).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				MaleSecondname_tw = row.GetField(6).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enJa_JP)
			{
				MaleSecondname_jp = row.GetField(7).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enEn)
			{
				MaleSecondname_en = row.GetField(8).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				FemaleSecondname_cn = row.GetField(9).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				FemaleSecondname_tw = row.GetField(10).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enJa_JP)
			{
				FemaleSecondname_jp = row.GetField(11).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enEn)
			{
				FemaleSecondname_en = row.GetField(12).GetString();
			}
        }

    }

    /// <summary>
    /// ID in column 0 and one four-language message in columns 1 to 4, ordered cn, tw, jp, en.
    /// </summary>
    public class netErrorMsg : Tuner.Data.ITDStruct
    {
        public int ID;
        public string msg_cn = string.Empty;
		public string msg_tw = string.Empty;
		public string msg_jp = string.Empty;
        public string msg_en = string.Empty;

		/// <summary>
		/// Returns the variant for the current language. An unlisted value falls back to msg_cn.
		/// </summary>
		public string msg{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return msg_cn;
					break;
				case ELanguage.enZh_TW:
					return msg_tw;
					break;
                case ELanguage.enEn:
                    return msg_en;
                    break;
                case ELanguage.enJa_JP:
                    return msg_jp;
                    break;
				default:
					return msg_cn;
				}
			}
		}
        /// <summary>
        /// Reads ID, then the single msg column that matches the load-time language.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.ID = row.GetField(0).GetInt();
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				msg_cn = row.GetField(1).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				msg_tw = row.GetField(2).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enJa_JP)
			{
				msg_jp = row.GetField(3).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enEn)
			{
				msg_en = row.GetField(4).GetString();
			}
        }

    }

    /// <summary>
    /// Row with a non-localized note in column 1 and a four-language description in columns 2 to 5.
    /// </summary>
    public class newskill_Autotype : Tuner.Data.ITDStruct
    {
        public int ID;
        /// <summary>
        /// Read for every language, unlike the Auto_Descripe variants below.
        /// </summary>
        public string note = string.Empty;
        public string Auto_Descripe_cn = string.Empty;
		public string Auto_Descripe_tw = string.Empty;
		public string Auto_Descripe_jp = string.Empty;
        public string Auto_Descripe_en = string.Empty;

		public string Auto_Descripe{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return Auto_Descripe_cn;
					break;
				case ELanguage.enZh_TW:
					return Auto_Descripe_tw;
					break;
                case ELanguage.enEn:
                    return Auto_Descripe_en;
                    break;
                case ELanguage.enJa_JP:
                    return Auto_Descripe_jp;
                    break;
				default:
					return Auto_Descripe_cn;
				}
			}
		}
        /// <summary>
        /// Columns 0 and 1 are always read. Exactly one of columns 2 to 5 is read when m_Language
        /// is one of the four listed values.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.ID = row.GetField(0).GetInt();
            this.note = row.GetField(1).GetString();
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				Auto_Descripe_cn = row.GetField(2).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				Auto_Descripe_tw = row.GetField(3).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enJa_JP)
			{
				Auto_Descripe_jp = row.GetField(4).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enEn)
			{
				Auto_Descripe_en = row.GetField(5).GetString();
			}
        }

    }

    /// <summary>
    /// Two four-language texts, description in columns 3 to 6 and backup in columns 9 to 12,
    /// separated by the int message in column 7 and the string icon in column 8.
    /// </summary>
    public class openfuction_func : Tuner.Data.ITDStruct
    {
        public int id;
        public int level;
        public int label;
        public string description_cn = string.Empty;
		public string description_tw = string.Empty;
		public string description_jp = string.Empty;
        public string description_en = string.Empty;

		public string description{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return description_cn;
					break;
				case ELanguage.enZh_TW:
					return description_tw;
					break;
                case ELanguage.enEn:
                    return description_en;
                    break;
                case ELanguage.enJa_JP:
                    return description_jp;
                    break;
				default:
					return description_cn;
				}
			}
		}
        /// <summary>
        /// Columns 7 and 8 are not localized, so they sit between the two language groups and are
        /// read every time.
        /// </summary>
        public int message;
        public string icon = string.Empty;
        /// <summary>
        /// Same four-variant shape as backup in openfuction_lv, but here it starts at column 9
        /// instead of column 2.
        /// </summary>
        public string backup_cn = string.Empty;
		public string backup_tw = string.Empty;
		public string backup_jp = string.Empty;
        public string backup_en = string.Empty;

		public string backup{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return backup_cn;
					break;
				case ELanguage.enZh_TW:
					return backup_tw;
					break;
                case ELanguage.enEn:
                    return backup_en;
                    break;
                case ELanguage.enJa_JP:
                    return backup_jp;
                    break;
				default:
					return backup_cn;
				}
			}
		}
        /// <summary>
        /// Reads columns 0 to 2, one of 3 to 6, columns 7 and 8, then one of 9 to 12. Under
        /// enJa_JP, for example, it reads 0, 1, 2, 5, 7, 8 and 11.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.id = row.GetField(0).GetInt();
            this.level = row.GetField(1).GetInt();
            this.label = row.GetField(2).GetInt();
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				description_cn = row.GetField(3).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				description_tw = row.GetField(4).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enJa_JP)
			{
				description_jp = row.GetField(5).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enEn)
			{
				description_en = row.GetField(6).GetString();
			}
            this.message = row.GetField(7).GetInt();
            this.icon = row.GetField(8).GetString();
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				backup_cn = row.GetField(9).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				backup_tw = row.GetField(10).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enJa_JP)
			{
				backup_jp = row.GetField(11).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enEn)
			{
				backup_en = row.GetField(12).GetString();
			}
        }

    }

    /// <summary>
    /// level and fuction in columns 0 and 1, then a four-language backup text in columns 2 to 5.
    /// </summary>
    public class openfuction_lv : Tuner.Data.ITDStruct
    {
        public int level;
        public int fuction;
        public string backup_cn = string.Empty;
		public string backup_tw = string.Empty;
		public string backup_jp = string.Empty;
        public string backup_en = string.Empty;

		public string backup{
			get{
				switch(CommonUseConfig.m_Language)
				{
				case ELanguage.enZh_cn:
					return backup_cn;
					break;
				case ELanguage.enZh_TW:
					return backup_tw;
					break;
                case ELanguage.enEn:
                    return backup_en;
                    break;
                case ELanguage.enJa_JP:
                    return backup_jp;
                    break;
				default:
					return backup_cn;
				}
			}
		}
        /// <summary>
        /// Only one backup column is read per load, so the backup property is non-empty only for
        /// the language active at load time.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.level = row.GetField(0).GetInt();
            this.fuction = row.GetField(1).GetInt();
			if(CommonUseConfig.m_Language == ELanguage.enZh_cn)
			{
				backup_cn = row.GetField(2).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enZh_TW)
			{
				backup_tw = row.GetField(3).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enJa_JP)
			{
				backup_jp = row.GetField(4).GetString();
			}
			if(CommonUseConfig.m_Language == ELanguage.enEn)
			{
				backup_en = row.GetField(5).GetString();
			}
        }

    }

    /// <summary>
    /// Ten int columns, 0 to 9, read in declaration order, with no lists or text.
    /// </summary>
    public class player_exp : Tuner.Data.ITDStruct
    {
        public int Lv;
        public int Exp;
        public int cost;
        public int Massif;
        public int City;
        public int SentryPost;
        public int Marching;
        public int WoodCeiling;
        public int IronCeiling;
        public int ReserveMax;
        /// <summary>
        /// Every field goes through GetInt, in the same order as the declarations.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.Lv = row.GetField(0).GetInt();
            this.Exp = row.GetField(1).GetInt();
            this.cost = row.GetField(2).GetInt();
            this.Massif = row.GetField(3).GetInt();
            this.City = row.GetField(4).GetInt();
            this.SentryPost = row.GetField(5).GetInt();
            this.Marching = row.GetField(6).GetInt();
            this.WoodCeiling = row.GetField(7).GetInt();
            this.IronCeiling = row.GetField(8).GetInt();
            this.ReserveMax = row.GetField(9).GetInt();
        }

    }

    /// <summary>
    /// Six columns: ints in 0 and 2, strings in 1, 3 and 5, and a float in 4. None are localized.
    /// </summary>
    public class pose_animation : Tuner.Data.ITDStruct
    {
        public int AnimationId;
        public string AnimationName = string.Empty;
        /// <summary>
        /// Read with GetInt, so the flag is stored as an int rather than a bool.
        /// </summary>
        public int Loop;
        public string Description = string.Empty;
        public float IntervalTime;
        public string MeshName = string.Empty;
        /// <summary>
        /// Reads columns 0 to 5 in declaration order, with no conditions.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            this.AnimationId = row.GetField(0).GetInt();
            this.AnimationName = row.GetField(1).GetString();
            this.Loop = row.GetField(2).GetInt();
            this.Description = row.GetField(3).GetString();
            this.IntervalTime = row.GetField(4).GetFloat();
            this.MeshName = row.GetField(5).GetString();
        }
    }
}
