/*
 * Builds static lookup caches from TDRoot data tables and serves reads from them. Init must run
 * once before any getter. It fills techMap, then each cache in turn, keying rows by composite
 * strings such as "id_level", by nested int dictionaries, or by an int formula. Most getters
 * return a fresh empty struct or list on a miss rather than null. GetSuiteLis and
 * GetFamilyWarBuffLis index directly and throw on unknown keys. Several caches and the meritorious
 * values are public fields.
 */
using System.Collections.Generic;
using Tuner.Data;
using UnityEngine;
using Msg;
using System;

public static class ComplexDataMgr
{
    /// <summary>
    /// The key is MemberId_Level_Group; member 101, level 3, group 2 gives "101_3_2". GetTech
    /// builds the same string.
    /// </summary>
    public static Dictionary<string, TDStruct.memberLv> techMap = new Dictionary<string, TDStruct.memberLv>();

    #region
    private static Dictionary<string, TDStruct.buildList> m_buildLevelData = new Dictionary<string, TDStruct.buildList>();
    private static Dictionary<string, TDStruct.talent_skill> m_talentSkillData = new Dictionary<string, TDStruct.talent_skill>();
    /// <summary>
    /// Keyed by the partId of debris items, filled by InitLeaderDebris.
    /// </summary>
    private static Dictionary<int, TDStruct.items> m_debrisToLeader = new Dictionary<int, TDStruct.items>();
    private static Dictionary<string, TDStruct.memberModel> m_memberModelDic = new Dictionary<string, TDStruct.memberModel>();
    private static Dictionary<string, TDStruct.vip_cost> m_vipCostDic = new Dictionary<string, TDStruct.vip_cost>();
    private static Dictionary<int, List<TDStruct.fate>> m_leaderFateDic = new Dictionary<int, List<TDStruct.fate>>();
    /// <summary>
    /// Nested as Position, then SuiteLevel. This field holds the Type 0 rows and the next one holds
    /// the Type 2 rows.
    /// </summary>
    private static Dictionary<int, Dictionary<int, TDStruct.suite>> m_SuiteAttackDic = new Dictionary<int, Dictionary<int, TDStruct.suite>>();
    private static Dictionary<int, Dictionary<int, TDStruct.suite>> m_SuiteArenakDic = new Dictionary<int, Dictionary<int, TDStruct.suite>>();
    private static Dictionary<int, Dictionary<int, TDStruct.FunctionBuildLv>> m_FunctionBuildLvDic = new Dictionary<int, Dictionary<int, TDStruct.FunctionBuildLv>>();
    private static Dictionary<int, Dictionary<int, TDStruct.familywarbuff>> m_FamilywarbuffDic = new Dictionary<int, Dictionary<int, TDStruct.familywarbuff>>();
    /// <summary>
    /// The raw FunctionBuildLv rows, null until Init. GetFunctinBuildLv returns this array itself.
    /// </summary>
    private static TDStruct.FunctionBuildLv[] m_functionBuildLvArray = null;
    private static HashSet<int> m_equipTalentSkill = new HashSet<int>();
    private static Dictionary<int, TDStruct.equip_group> m_equipGroupMap = new Dictionary<int, TDStruct.equip_group>();
    private static Dictionary<int, List<TDStruct.skillnew>> m_skillIdToSkillList = new Dictionary<int, List<TDStruct.skillnew>>();
    private static Dictionary<int, List<TDStruct.talent_skill>> m_giftIdTotalentList = new Dictionary<int, List<TDStruct.talent_skill>>();
    public static Dictionary<int, TDStruct.talent_skill_spDes> m_talentSkillSpDes = new Dictionary<int, TDStruct.talent_skill_spDes>();
    /// <summary>
    /// Used as a set: every stored value is 1.
    /// </summary>
    public static Dictionary<int, int> m_JunChenFenLuDic = new Dictionary<int, int>();
    /// <summary>
    /// These three are filled by InitMeritorousRankData and stay 0 until Init runs or when the
    /// table supplies nothing larger.
    /// </summary>
    public static int m_Meritorious_MinScore = 0;
    public static int m_MeritoriousLastRank = 0;
    public static int m_MeritoriousLeagueLastRank = 0;
    #endregion
    /// <summary>
    /// Not repeatable. techMap is never cleared and Dictionary.Add throws on a key already present,
    /// so a second call fails at the first row. The order of the calls below does not matter, since
    /// each fills its own cache from its own table.
    /// </summary>
    public static void Init()
    {
        TDStruct.memberLv[] lvs = TDRoot.getTable("memberLv").GetAllStruct<TDStruct.memberLv>();
        foreach (var lv in lvs)
        {
            // Add throws if two rows share member, level and group.
            techMap.Add(lv.MemberId + "_" + lv.Level + "_" + lv.Group, lv);
        }
        InitBuildLevelData();
        InitTalentSkillData();
        InitLeaderDebris();
        InitMemberModel();
        InitVipCost();
        InitFate();
        InitSuite();
        InitFunctionBuildLv();
        InitFamilyWarBuff();
        InitEquipTalentSkillData();
        InitEquipGroupData();
        InitSkillIdToSkillList();
        InitGiftIdToTalentList();
        InitJunChenFenLu();
        InitMeritorousRankData();
        InitTalentSkillSpDes();
    }

    public static void InitJunChenFenLu()
    {
        // Reads a single default_value row by the JunChenFenLu id. Every hero id in its value4
        // becomes a key, and duplicates are kept once.
        TDStruct.default_value df = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>((int)DefineDefaultValue.JunChenFenLu);
        foreach(int heroId in df.value4)
        {
            if(!m_JunChenFenLuDic.ContainsKey(heroId))
            {
                m_JunChenFenLuDic.Add(heroId,1);
            }
        }
    }

    /// <summary>
    /// Returns the cached list itself, so changes made by the caller alter the cache. An unknown
    /// giftId gets a new empty list.
    /// </summary>
    public static List<TDStruct.talent_skill> GetGiftIdToTalentList(int giftId)
    {
        if(m_giftIdTotalentList.ContainsKey(giftId))
        {
            List<TDStruct.talent_skill> list = m_giftIdTotalentList[giftId];
            return list;
        }
        return new List<TDStruct.talent_skill>();
    }

    /// <summary>
    /// Groups every talent_skill row by giftId in table order, keeping all levels in one list.
    /// m_talentSkillData instead holds one row per level.
    /// </summary>
    private static  void InitGiftIdToTalentList()
    {
        TDStruct.talent_skill[] TalentSkillList = TDRoot.getTable("talent_skill").GetAllStruct<TDStruct.talent_skill>();
        foreach(TDStruct.talent_skill talent  in TalentSkillList)
        {
            if(!m_giftIdTotalentList.ContainsKey(talent.giftId))
            {
                List<TDStruct.talent_skill> newList = new List<TDStruct.talent_skill>();
                newList.Add(talent);
                m_giftIdTotalentList.Add(talent.giftId, newList);
            }
            else
            {
                List<TDStruct.talent_skill> oldList = m_giftIdTotalentList[talent.giftId];
                oldList.Add(talent);
            }
        }
    }

    /// <summary>
    /// Same rules as GetGiftIdToTalentList: the cached list on a hit, a new empty list on a miss.
    /// </summary>
    public static List<TDStruct.skillnew> GetSkillIdToSkillList(int skillId)
    {
        if(m_skillIdToSkillList.ContainsKey(skillId))
        {
            List<TDStruct.skillnew> list = m_skillIdToSkillList[skillId];
            return list;
        }

        return new List<TDStruct.skillnew>();
    }

    private static void InitSkillIdToSkillList()
    {
        TDStruct.skillnew[] skillnewList = TDRoot.getTable("skillnew").GetAllStruct<TDStruct.skillnew>();
        foreach(TDStruct.skillnew skillnew in skillnewList)
        {
            if(!m_skillIdToSkillList.ContainsKey(skillnew.SkillId))
            {
                List<TDStruct.skillnew> newList = new List<TDStruct.skillnew>();
                newList.Add(skillnew);
                m_skillIdToSkillList.Add(skillnew.SkillId, newList);
            }
            else
            {
                List<TDStruct.skillnew> oldList = m_skillIdToSkillList[skillnew.SkillId];
                oldList.Add(skillnew);
            }
        }
    }

    /// <summary>
    /// Maps each of a row's five equip ids to that row, so any piece finds its group. When an id
    /// appears in several rows, the first row wins.
    /// </summary>
    static void InitEquipGroupData()
    {
        TDStruct.equip_group[] dataList = TDRoot.getTable("equip_group").GetAllStruct<TDStruct.equip_group>();
        foreach(TDStruct.equip_group data in dataList)
        {
            if(!m_equipGroupMap.ContainsKey(data.EquipId1))
            {
                m_equipGroupMap.Add(data.EquipId1, data);
            }

            if (!m_equipGroupMap.ContainsKey(data.EquipId2))
            {
                m_equipGroupMap.Add(data.EquipId2, data);
            }

            if (!m_equipGroupMap.ContainsKey(data.EquipId3))
            {
                m_equipGroupMap.Add(data.EquipId3, data);
            }

            if (!m_equipGroupMap.ContainsKey(data.EquipId4))
            {
                m_equipGroupMap.Add(data.EquipId4, data);
            }

            if (!m_equipGroupMap.ContainsKey(data.EquipId5))
            {
                m_equipGroupMap.Add(data.EquipId5, data);
            }
        }
    } 

    /// <summary>
    /// Collects both passive skill ids of every equip, and the HashSet drops repeats. Clearing
    /// first means this method can be rerun.
    /// </summary>
    private static void InitEquipTalentSkillData()
    {
        m_equipTalentSkill.Clear();

        TDStruct.equip[] equipList = TDRoot.getTable("equip").GetAllStruct<TDStruct.equip>();
        foreach(TDStruct.equip equip in equipList)
        {
            m_equipTalentSkill.Add(equip.passiveSkill1);
            m_equipTalentSkill.Add(equip.passiveSkill2);
        }
    }

    /// <summary>
    /// Keyed BuildType_Level. For a duplicate key the first row is kept and the duplicate is
    /// logged.
    /// </summary>
    private static void InitBuildLevelData()
    {
        m_buildLevelData.Clear();
        TDStruct.buildList[] list = TDRoot.getTable("buildList").GetAllStruct<TDStruct.buildList>();
        for (int i = 0; i < list.Length; i++)
        {
            string key = list[i].BuildType + "_" + list[i].Level;
            if(!m_buildLevelData.ContainsKey(key))
            {
                m_buildLevelData.Add(key, list[i]);
            }
            else
            {
                Debug.LogError("InitBuildLevelData " + list[i].BuildType + " " + list[i].Level);
            }
        }
    }

    /// <summary>
    /// Keyed giftId_level, with the same first-wins rule and error log as InitBuildLevelData.
    /// </summary>
    private static void InitTalentSkillData()
    {
        m_talentSkillData.Clear();
        TDStruct.talent_skill[] list = TDRoot.getTable("talent_skill").GetAllStruct<TDStruct.talent_skill>();
        for (int i = 0; i < list.Length; i++)
        {
            string key = list[i].giftId + "_" + list[i].level;
            if (!m_talentSkillData.ContainsKey(key))
            {
                m_talentSkillData.Add(key, list[i]);
            }
            else
            {
                Debug.LogError("InitTalentSkillData " + list[i].giftId + " " + list[i].level);
            }
        }
    }

    /// <summary>
    /// Keyed MemberId_Modeltype with the same first-wins rule. GetMemberModel builds this key after
    /// remapping the model type.
    /// </summary>
    private static void InitMemberModel()
    {
        m_memberModelDic.Clear();
        TDStruct.memberModel[] list = TDRoot.getTable("memberModel").GetAllStruct<TDStruct.memberModel>();
        for (int i = 0; i < list.Length; i++)
        {
            string key = list[i].MemberId + "_" + list[i].Modeltype;
            if (!m_memberModelDic.ContainsKey(key))
            {
                m_memberModelDic.Add(key, list[i]);
            }
            else
            {
                Debug.LogError("InitTalentSkillData " + list[i].MemberId + " " + list[i].Modeltype);
            }
        }
    }

    /// <summary>
    /// Keeps only items whose type is enDebris, keyed by partId. Later rows with the same partId
    /// are ignored without a log.
    /// </summary>
    private static void InitLeaderDebris()
    {
        TDStruct.items[] dataList = TDRoot.getTable("items").GetAllStruct<TDStruct.items>();
        foreach(TDStruct.items data in dataList)
        {
            if (data.type == (int)EItemType.enDebris
                && !m_debrisToLeader.ContainsKey(data.partId))
            {
                m_debrisToLeader.Add(data.partId, data);
            }
        }
    }

    public static bool EquipTalentSkillContains(int id)
    {
        return m_equipTalentSkill.Contains(id);
    }

    /// <summary>
    /// Keyed function_param. Duplicates are skipped silently and the first row wins.
    /// </summary>
    private static void InitVipCost()
    {
        TDStruct.vip_cost[] dataList = TDRoot.getTable("vip_cost").GetAllStruct<TDStruct.vip_cost>();
        foreach(TDStruct.vip_cost data in dataList)
        {
            string key = data.function + "_" + data.param;
            if(!m_vipCostDic.ContainsKey(key))
            {
                m_vipCostDic.Add(key, data);
            }
        }
    }
    /// <summary>
    /// Keeps only Type 1 rows, grouped per LeaderId in table order.
    /// </summary>
    private static void InitFate()
    {
        TDStruct.fate[] list = TDRoot.getTable("fate").GetAllStruct<TDStruct.fate>();
        for (int i = 0; i < list.Length; i++)
        {
            if (list[i].Type == 1)
            {
                TDStruct.fate f = list[i];
                if (m_leaderFateDic.ContainsKey(f.LeaderId))
                {
                    List<TDStruct.fate> tmpFateList = m_leaderFateDic[f.LeaderId];
                    tmpFateList.Add(f);
                }
                else
                {
                    List<TDStruct.fate> tmpFateList = new List<TDStruct.fate>();
                    tmpFateList.Add(f);
                    m_leaderFateDic.Add(f.LeaderId, tmpFateList);
                }
            }
        }
    }

    /// <summary>
    /// Splits rows into Type 0 and Type 2 and drops any other type. Each group is nested as
    /// Position, then SuiteLevel. A repeated level for one position throws from Add.
    /// </summary>
    private static void InitSuite()
    {
        TDStruct.suite[] list = TDRoot.getTable("suite").GetAllStruct<TDStruct.suite>();
        List<TDStruct.suite> attackSuite = new List<TDStruct.suite>();
        List<TDStruct.suite> arenakSuite = new List<TDStruct.suite>();

        for (int i = 0; i < list.Length; i++)
        {
            if (list[i].Type == 0)
            {
                attackSuite.Add(list[i]);
            }
            else if(list[i].Type == 2)
            {
                arenakSuite.Add(list[i]);
            }
        }

        for(int i=0;i< attackSuite.Count;i++)
        {
            if(!m_SuiteAttackDic.ContainsKey(attackSuite[i].Position))
            {
                Dictionary<int, TDStruct.suite> levelDic= new Dictionary<int, TDStruct.suite>();
                levelDic.Add(attackSuite[i].SuiteLevel, attackSuite[i]);
                m_SuiteAttackDic.Add(attackSuite[i].Position, levelDic);
            }
            else
            {
                Dictionary<int, TDStruct.suite> levelDic = m_SuiteAttackDic[attackSuite[i].Position];
                levelDic.Add(attackSuite[i].SuiteLevel, attackSuite[i]);
            }
        }

        for (int i = 0; i < arenakSuite.Count; i++)
        {
            if (!m_SuiteArenakDic.ContainsKey(arenakSuite[i].Position))
            {
                Dictionary<int, TDStruct.suite> levelDic = new Dictionary<int, TDStruct.suite>();
                levelDic.Add(arenakSuite[i].SuiteLevel, arenakSuite[i]);
                m_SuiteArenakDic.Add(arenakSuite[i].Position, levelDic);
            }
            else
            {
                Dictionary<int, TDStruct.suite> levelDic = m_SuiteArenakDic[arenakSuite[i].Position];
                levelDic.Add(arenakSuite[i].SuiteLevel, arenakSuite[i]);
            }
        }

        attackSuite.Clear();
        arenakSuite.Clear();
    }

    /// <summary>
    /// Nests rows as WarID, then TeamID. A repeated TeamID within one WarID throws from Add.
    /// </summary>
    private static void InitFamilyWarBuff()
    {
        TDStruct.familywarbuff[] fb = TDRoot.getTable("familywarbuff").GetAllStruct<TDStruct.familywarbuff>();
        for (int i = 0; i < fb.Length; i++)
        {
            if (!m_FamilywarbuffDic.ContainsKey(fb[i].WarID))
            {
                Dictionary<int, TDStruct.familywarbuff> list = new Dictionary<int, TDStruct.familywarbuff>();
                list.Add(fb[i].TeamID, fb[i]);
                m_FamilywarbuffDic.Add(fb[i].WarID, list);
            }
            else
            {
                Dictionary<int, TDStruct.familywarbuff> list = m_FamilywarbuffDic[fb[i].WarID];
                list.Add(fb[i].TeamID, fb[i]);
            }
        }
    }

    /// <summary>
    /// Keeps the raw array for GetFunctinBuildLv and nests rows as FunctionBuildID, then level. A
    /// repeated level is logged and the first row is kept.
    /// </summary>
    private static void InitFunctionBuildLv()
    {
        m_functionBuildLvArray = TDRoot.getTable("FunctionBuildLv").GetAllStruct<TDStruct.FunctionBuildLv>();

        for(int i=0;i< m_functionBuildLvArray.Length;i++)
        {
            if(!m_FunctionBuildLvDic.ContainsKey(m_functionBuildLvArray[i].FunctionBuildID))
            {
                Dictionary<int, TDStruct.FunctionBuildLv> list = new Dictionary<int, TDStruct.FunctionBuildLv>();
                list.Add(m_functionBuildLvArray[i].level,m_functionBuildLvArray[i]);
                m_FunctionBuildLvDic.Add(m_functionBuildLvArray[i].FunctionBuildID, list);
            }
            else
            {
                Dictionary<int, TDStruct.FunctionBuildLv> list = m_FunctionBuildLvDic[m_functionBuildLvArray[i].FunctionBuildID];
                if (!list.ContainsKey(m_functionBuildLvArray[i].level))
                {
                    list.Add(m_functionBuildLvArray[i].level, m_functionBuildLvArray[i]);
                }
                else
                {
                    Debug.LogError("TDStruct.FunctionBuildLv same level " + m_functionBuildLvArray[i].FunctionBuildID + " " + m_functionBuildLvArray[i].level);
                }
            }
        }
    }

    static void InitTalentSkillSpDes()
    {
        TDStruct.talent_skill_spDes[] dataList = TDRoot.getTable("talent_skill_spDes").GetAllStruct<TDStruct.talent_skill_spDes>();
        for(int i=0; i< dataList.Length; ++i)
        {
            // Packs giftid and level into one int; giftid 12 with level 3 gives 1203. Keys stay
            // distinct only while level is within 0 to 99. A repeated key throws from Add. Readers
            // of m_talentSkillSpDes must build the key the same way.
            int key = dataList[i].giftid * 100 + dataList[i].level;
            m_talentSkillSpDes.Add(key,dataList[i]);
        }
    }

    public static TDStruct.FunctionBuildLv[] GetFunctinBuildLv()
    {
        return m_functionBuildLvArray;
    }

    /// <summary>
    /// A miss returns a new memberLv rather than null. Callers can read its fields without a null
    /// check, but they get default values.
    /// </summary>
    public static TDStruct.memberLv GetTech(int memberId, int level, int group)
    {
        TDStruct.memberLv lv = null;
        string key = memberId + "_" + level + "_" + group;
        techMap.TryGetValue(key, out lv);
        if (null != lv)
        {
            return lv;
        }
        return new TDStruct.memberLv();
    }

    /// <summary>
    /// Logs an error on a miss before returning an empty buildList.
    /// </summary>
    public static TDStruct.buildList GetBuildInfo(int buildType,int buildLevel)
    {
        string key = buildType + "_" + buildLevel;
        if(m_buildLevelData.ContainsKey(key))
        {
            return m_buildLevelData[key];
        }
        Debug.LogError("GetBuildInfo " + buildType + " " + buildLevel);

        return new TDStruct.buildList();
    }

    /// <summary>
    /// A miss logs only a warning, unlike GetBuildInfo.
    /// </summary>
    public static TDStruct.talent_skill GetTalentSkill(int talentId, int level)
    {
        string key = talentId + "_" + level;
        TDStruct.talent_skill skill = null;
        m_talentSkillData.TryGetValue(key, out skill);
        if (skill != null)
        {
            return skill;
        }
        Debug.LogWarning("GetTalentSkill " + talentId + " " + level);

        return new TDStruct.talent_skill();
    }

    /// <summary>
    /// Three specific ids return an empty items without a lookup or a log. Any other id not found
    /// in m_debrisToLeader is logged as an error.
    /// </summary>
    public static TDStruct.items GetLeaderByDebris(int debritsId)
    {
        if (debritsId == 33101)
        {
            return new TDStruct.items();
        }
        if (debritsId == 33201)
        {
            return new TDStruct.items();
        }
        if (debritsId == 33301)
        {
            return new TDStruct.items();
        }
        TDStruct.items item = null;
        m_debrisToLeader.TryGetValue(debritsId, out item);
        if (null != item)
        {
            return item;
        }
        Debug.LogError("GetLeaderByDebris " + debritsId);

        return new TDStruct.items();
    }

    /// <summary>
    /// BuildBattleModeOne is remapped to BuildBattleModeTwo before the key is built, so both modes
    /// share the ModeTwo rows.
    /// </summary>
    public static TDStruct.memberModel GetMemberModel(int armyType,int armyModelType)
    {
        if(armyModelType == (int)Protocol.BuildBattleType.BuildBattleModeOne)
        {
            armyModelType = (int)Protocol.BuildBattleType.BuildBattleModeTwo;
        }

        string key = armyType + "_" + armyModelType;
        TDStruct.memberModel md = null;
        m_memberModelDic.TryGetValue(key, out md);
        if(null != md)
        {
            return md;
        }

        return new TDStruct.memberModel();
    }

    public static TDStruct.vip_cost GetVipCost(int functionType, int count)
    {
        string key = functionType + "_" + count;

        TDStruct.vip_cost data = null;
        m_vipCostDic.TryGetValue(key, out data);
        if(null != data)
        {
            return data;
        }

        return new TDStruct.vip_cost();
    }

    /// <summary>
    /// Returns a copy of the cached list, so callers may change it freely. A leader with no Type 1
    /// rows gets an empty list.
    /// </summary>
    public static List<TDStruct.fate> GetFateLis(int leaderId)
    {
        List<TDStruct.fate> tmpList=null;
        m_leaderFateDic.TryGetValue(leaderId, out tmpList);
        if (tmpList != null)
        {
            List<TDStruct.fate> list = new List<TDStruct.fate>();
            for (int i = 0; i < tmpList.Count; i++)
            {
                list.Add(tmpList[i]);
            }
            return list;
        }

        return new List<TDStruct.fate>();
    }

    /// <summary>
    /// For type 0 or 2 the nested indexer throws KeyNotFoundException on an unknown position or
    /// level. Any other type logs and returns an empty suite.
    /// </summary>
    public static TDStruct.suite GetSuiteLis(int type,int position,int lv)
    {
        if(type == 0)
        {
            return m_SuiteAttackDic[position][lv];
        }
        else if(type == 2)
        {
            return m_SuiteArenakDic[position][lv];
        }
        else
        {
            Debug.Log("Can't find suite row !!!!!");
            return new TDStruct.suite();
        }
    }

    /// <summary>
    /// A missing id and a missing level both yield a new empty FunctionBuildLv, with no log.
    /// </summary>
    public static TDStruct.FunctionBuildLv GetFunctionBuildLvLis(int id,int lv)
    {
        Dictionary<int, TDStruct.FunctionBuildLv> buildLvList = null;
        TDStruct.FunctionBuildLv fbl = null;

        m_FunctionBuildLvDic.TryGetValue(id, out buildLvList);
        if (buildLvList != null)
        {

            buildLvList.TryGetValue(lv, out fbl);
            if (fbl!=null)
            {
                return fbl;
            }
            return new TDStruct.FunctionBuildLv();
        }
        return new TDStruct.FunctionBuildLv();
    }

    /// <summary>
    /// Indexes directly, so an unknown WarID or TeamID throws.
    /// </summary>
    public static TDStruct.familywarbuff GetFamilyWarBuffLis(int WarID, int TeamID)
    {
        return m_FamilywarbuffDic[WarID][TeamID];
        
    }

    public static TDStruct.equip_group GetEquipGroup(int equipId)
    {
        if(m_equipGroupMap.ContainsKey(equipId))
        {
            return m_equipGroupMap[equipId];
        }

        return new TDStruct.equip_group();
    }

    /// <summary>
    /// m_MeritoriousLastRank ends as the largest Id above 0. m_MeritoriousLeagueLastRank takes the
    /// running maximum only when a row raises it and has a nonzero LeagueReward_ID; Ids 1, 2, 3 in
    /// that order with rewards 5, 5, 0 give 3 and 2. m_Meritorious_MinScore takes the first nonzero
    /// Min_Meritorious in table order, because the check repeats while it is still 0.
    /// </summary>
    private static void InitMeritorousRankData()
    {
        TDStruct.meritorious[] meritorousArr = TDRoot.getTable("meritorious").GetAllStruct<TDStruct.meritorious>();
        for(int index = 0; index < meritorousArr.Length; ++index)
        {
            if (meritorousArr[index].Id > m_MeritoriousLastRank)
            {
                m_MeritoriousLastRank = meritorousArr[index].Id;
                if (meritorousArr[index].LeagueReward_ID != 0) 
                {
	                m_MeritoriousLeagueLastRank = m_MeritoriousLastRank;
	            }
            }
            if (m_Meritorious_MinScore == 0)
            {
	            m_Meritorious_MinScore = meritorousArr[index].Min_Meritorious;
	        }
        }
    }
}
