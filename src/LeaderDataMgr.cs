/*
 * Answers questions about the player's leaders for UI and battle setup. It combines the owned
 * Leaders list with static rows read through Tuner.Data.TDRoot tables and with other managers
 * reached through SingletonMgr.GetDataPool(). Lookups scan Leaders linearly by Id, LeaderRealId or
 * AwakeLeaderId, and many methods read the list through the pool's m_leaderDataMgr rather than
 * this instance. The Is/Can checks compare table costs with the debris, material and coin counts
 * held in PlayerRes. Passive skills come from five sources (own talents, equipment and equipment
 * groups, training ground, assist buildings and fates) and are merged in
 * HasMainLeaderPassiveSkill; the remaining methods map qualities, stars and ids to sprite names,
 * letters and colored text.
 */
using System.Collections.Generic;
using TDStruct;
using Tuner.Data;
using UnityEngine;
using System;

/// <summary>
/// Holds the owned leader list and the helpers that derive display and upgrade data from it. Within
/// this class only SetMsgLeaderInfo writes to Leaders, by replacing or appending entries.
/// </summary>
[System.Serializable]
public class LeaderDataMgr
{
    /// <summary>
    /// Owned leaders in list order. Every lookup in this class returns or acts on the first match,
    /// so with duplicate ids the earlier entry wins. Several readers treat a null list as empty.
    /// </summary>
    public List<Msg.LeaderInfo> Leaders;

    /// <summary>
    /// Leaves Leaders unassigned, so it starts null until something sets it.
    /// </summary>
    public LeaderDataMgr(
        )
    {
    }

    /// <summary>
    /// Linear search that returns the first entry whose Id or LeaderRealId equals leaderId. A null
    /// list is handled as empty and falls through to the miss path.
    /// </summary>
    public Msg.LeaderInfo GetMsgLeaderInfo(int leaderId)
    {
        if (Leaders != null)
        {
            for (int i = 0; i < Leaders.Count; ++i)
            {
                Msg.LeaderInfo item = Leaders[i];
                // Matching either id lets callers pass a base id or a real id. For example, an
                // entry with Id 1001 and LeaderRealId 1002 is found by either number.
                if (item.Id == leaderId || item.LeaderRealId == leaderId)
                {
                    return item;
                }
            }
        }

        // The miss is logged only in the editor; in builds it is silent.
        if (FrameUtil.IsEditor())
        {
            UnityEngine.Debug.LogError("GetMsgLeaderInfo can not find " + leaderId);
        }

        // A miss yields a new LeaderInfo rather than null, so callers such as IsFateMeet and
        // IsAchieveCondition read its fields without a null check. Those fields hold whatever
        // defaults the message type gives them.
        return new Msg.LeaderInfo();
    }

    /// <summary>
    /// 根据英雄编号
    /// 设置mg-英雄信息
    /// </summary>
    /// <param name="leaderInfo">英雄信息</param>
    public void SetMsgLeaderInfo(Msg.LeaderInfo leaderInfo)
    {
        // A null argument is ignored. Otherwise the first entry with the same Id is replaced in
        // place and keeps its position. LeaderRealId is not compared, so an info whose Id matches
        // only some entry's LeaderRealId is appended rather than replacing it.
        if (leaderInfo == null)
        {
            return;
        }

        for (int i = 0; i < this.Leaders.Count; ++i)
        {
            if (this.Leaders[i].Id == leaderInfo.Id)
            {
                this.Leaders[i] = leaderInfo;
                // Returning here stops after the first replacement, so a later entry with the same
                // Id is left unchanged.
                return;
            }
        }

        // No Id match appends at the end, so the list keeps insertion order.
        this.Leaders.Add(leaderInfo);
    }

    /// <summary>
    /// Determines whether leader exsit
    /// </summary>
    /// <returns><c>true</c> if this instance is leader exsit the specified leaderId; otherwise, <c>false</c>.</returns>
    /// <param name="leaderId">Leader identifier.</param>
    public bool IsLeaderExsit(int leaderId)
    {
        if (Leaders != null)
        {
            for (int i = 0; i < Leaders.Count; ++i)
            {
                Msg.LeaderInfo item = Leaders[i];
                // Only Id is compared. A real id that GetMsgLeaderInfo or HasLeader would find
                // still returns false here.
                if (item.Id == leaderId)
                {
                    return true;
                }
            }
        }

        return false;
    }

    //计算排序权值
    public int CalculateLeaderWeight(Msg.LeaderInfo leaderCommonInfo)
    {
        // Builds a sort key from the leader row of Id and the message's star and level. Higher raw
        // weights become smaller returned values.
        TDStruct.leader leaderData = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderCommonInfo.Id);
        int weight = 0;
        // On-battle leaders get a 200000 base and others 100000, so battle state outranks the
        // other terms as long as their sum stays under 100000.
        if (SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderCommonInfo.Id))
        {
            weight = 200000;
        }
        else
        {
            weight = 100000;
        }
        // Example: on battle, Quality 3, Star 5, LeaderLevel 40, MemberId 2 gives 200000 + 30000 +
        // 5000 + 400 + 2 = 235402.
        int weightValue = weight + leaderData.Quality * 10000 + leaderCommonInfo.Star * 1000 + leaderCommonInfo.LeaderLevel * 10 + leaderData.MemberId;
        // Subtracting from 1000000 reverses the order. The example above becomes 764598, so a
        // stronger leader gets a smaller value than a weaker one.
        weightValue = 1000000 - weightValue;

        return weightValue;
    }

    public int GetMaxLeaderNum()
    {
        // Reads the cap from the pool's PlayerRes on every call; nothing is cached here.
        return SingletonMgr.GetDataPool().PlayerRes.MaxLeaderNum;
    }

    public static string GetLeaderArmySprite(ArmyType armyType)
    {
        // Maps each of the five ArmyType values to its sprite name. Any other value gives an empty
        // string.
        switch (armyType)
        {
            case ArmyType.Qiangbing:
                return "qiangbing";
            case ArmyType.Qibing:
                return "qibing";
            case ArmyType.Gongbing:
                return "gongbing";
            case ArmyType.Yinyangshi:
                return "yinyangshi";
            case ArmyType.Paobing:
                return "paobing";
            default:
                return string.Empty;
        }
    }

    public static string GetDebriteSpriteName(LeaderQuality leaderQuality)
    {
        // The quality argument is not read, so every call returns the same sprite name.
        return "suipian";
    }

    public static string GetLeaderSkillQualityLetter(GiftQuality quality)
    {
        // B, A and S map to names ending in _1, while SS maps to lv_ss_6. Other qualities give an
        // empty string.
        switch (quality)
        {
            case GiftQuality.B:
                return "lv_b_1";
            case GiftQuality.A:
                return "lv_a_1";
            case GiftQuality.S:
                return "lv_s_1";
            case GiftQuality.SS:
                return "lv_ss_6";
            default:
                return string.Empty;
        }
    }

    public static string ShowLeaderDebris(LeaderQuality quality)
    {
        // Starts empty, so a quality outside the five cases returns an empty string. The letters
        // match the first pass of ShowLeaderQuality.
        string qualityLetter = string.Empty;
        switch (quality)
        {
            case LeaderQuality.B:
                qualityLetter = "N";
                break;
            case LeaderQuality.A:
                qualityLetter = "R";
                break;
            case LeaderQuality.S:
                qualityLetter = "SR";
                break;
            case LeaderQuality.SPlus:
                qualityLetter = "UR";
                break;
            case LeaderQuality.SS:
                qualityLetter = "LG";
                break;
            default:
                break;
        }
        return qualityLetter;
    }

    public static string ShowSpiritAnimalQuality(int quality)
    {
        string qualityLetter = string.Empty;
        // The quality here is a plain int: 1, 2 and 3 give SR, UR and LG. Every other value,
        // including 0, gives an empty string.
        switch (quality)
        {
            case 1:
                qualityLetter = "SR";
                break;
            case 2:
                qualityLetter = "UR";
                break;
            case 3:
                qualityLetter = "LG";
                break;
            default:
                break;
        }
        return qualityLetter;
    }

    public static string ShowLeaderQuality(int LeaderId)
    {
        // Builds the letter in two passes. The first comes from the static quality of LeaderId;
        // the second overrides it while scanning the pool's leader list for awakened forms.
        string qualityLetter = string.Empty;

        TDStruct.leader leadeData = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(LeaderId);
        switch (leadeData.Quality)
        {
            case  (int)LeaderQuality.B:
                qualityLetter = "N";
                break;
            case (int)LeaderQuality.A:
                qualityLetter = "R";
                break;
            case (int)LeaderQuality.S:
                qualityLetter = "SR";
                break;
            case (int)LeaderQuality.SPlus:
                qualityLetter = "UR";
                break;
            case (int)LeaderQuality.SS:
                qualityLetter = "LG";
                break;
            default:
                break;
        }
        // As a static method it reads the pool's m_leaderDataMgr list. With no owned entries, or
        // none related to LeaderId, the first-pass letter is returned.
        if (SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders != null)
        {
            for (int i = 0; i < SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders.Count; ++i)
            {
                if (SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].Id == LeaderId)
                {
                    // An owned entry whose AwakeLeaderId differs from its own Id switches S, SPlus
                    // and SS to SR+, UR+ and LG+. B and A stay N and R.
                    if (SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].AwakeLeaderId != LeaderId)
                    {
                        switch (leadeData.Quality)
                        {
                            case (int)LeaderQuality.B:
                                qualityLetter = "N";
                                break;
                            case (int)LeaderQuality.A:
                                qualityLetter = "R";
                                break;
                            case (int)LeaderQuality.S:
                                qualityLetter = "SR+";
                                break;
                            case (int)LeaderQuality.SPlus:
                                qualityLetter = "UR+";
                                break;
                            case (int)LeaderQuality.SS:
                                qualityLetter = "LG+";
                                break;
                            default:
                                break;
                        }
                    }
                }
                else if (SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].AwakeLeaderId == LeaderId)
                {
                    // When LeaderId is some entry's AwakeLeaderId but not its Id, the letter comes
                    // from that entry's own Id row rather than LeaderId's row, again with + for S
                    // and above.
                    TDStruct.leader leadeTempData = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].Id);
                    switch (leadeTempData.Quality)
                    {
                        case (int)LeaderQuality.B:
                            qualityLetter = "N";
                            break;
                        case (int)LeaderQuality.A:
                            qualityLetter = "R";
                            break;
                        case (int)LeaderQuality.S:
                            qualityLetter = "SR+";
                            break;
                        case (int)LeaderQuality.SPlus:
                            qualityLetter = "UR+";
                            break;
                        case (int)LeaderQuality.SS:
                            qualityLetter = "LG+";
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        // The scan does not stop at a match, so a later related entry overwrites the letter set by
        // an earlier one.
        return qualityLetter;
    }

    public static void GetAdvanceQualityAndLevel(int advanceLevel, out AdvanceQuality advanceQuality, out int advanceQualityLevel)
    {
        // Splits an advance level into a tier and a step within it: 1–2 give iron steps 0–1, 3–5
        // silver 0–2, 6–9 gold 0–3. Anything above 9 stays at gold step 3. Example: advanceLevel 7
        // gives QualityGold and step 1.
        if (advanceLevel <= 2)
        {
            advanceQuality = AdvanceQuality.QualityIron;
            advanceQualityLevel = advanceLevel - 1;

            // Clamps so that levels 0 or below still give iron step 0 rather than a negative step.
            if (advanceQualityLevel < 0)
            {
                advanceQualityLevel = 0;
            }
        }
        else if (advanceLevel <= 5)
        {
            advanceQuality = AdvanceQuality.QualitySliver;
            advanceQualityLevel = advanceLevel - 3;
        }
        else if (advanceLevel <= 9)
        {
            advanceQuality = AdvanceQuality.QualityGold;
            advanceQualityLevel = advanceLevel - 6;
        }
        else
        {
            // Levels past 9 do not open a further tier; they are held at the last gold step.
            advanceQuality = AdvanceQuality.QualityGold;
            advanceQualityLevel = 3;
        }
    }

    public bool IsCanStarUp(Msg.LeaderInfo data)
    {
        // Checks whether the next star step is affordable. It finds the leader_star_new row for
        // the leader's quality and current Star, then compares the required item count and coin
        // cost with what PlayerRes holds.
        leader_star_new[] rateTable = Tuner.Data.TDRoot.getTable("leader_star_new").
                                            GetAllStruct<leader_star_new>();

        // Quality comes from the leader row of LeaderRealId, not Id.
        leader leaderStaticData = Tuner.Data.TDRoot.getTable("leader").
            GetStruct<leader>(data.LeaderRealId);

        leader_star_new rateTableTmp = null;

        bool isMaterialEnough = false;

        for (int i = 0; i < rateTable.Length; i++)
        {
            // The first row matching both quality and current star is used; later rows with the
            // same pair are ignored.
            if (rateTable[i].leader_quality == leaderStaticData.Quality && rateTable[i].star_level == data.Star)
            {
                rateTableTmp = rateTable[i];
                break;
            }
        }


        // With no row for this quality and star, no further star step is defined, so the answer is
        // false.
        if (rateTableTmp == null)
        {
            return false;
        }

        // A row with counts 0 is treated as not upgradable rather than as free.
        if (rateTableTmp.counts == 0)
        {
            return false;
        }

        // material_id 0 means the cost is paid in the leader's own pieces. The items row keyed by
        // the static LeaderId gives a partId, and the items row for that partId supplies the id
        // counted in m_DebrisList.
        if (rateTableTmp.material_id == 0)
        {
            items debriteItem = Tuner.Data.TDRoot.getTable("items").
            GetStruct<items>(leaderStaticData.LeaderId);
            items debriteCardItem = Tuner.Data.TDRoot.getTable("items").
                GetStruct<items>(debriteItem.partId);
            int debriteCardNum = 0;
            // Only the first debris entry with that id is read. If none exists, the held amount
            // stays 0.
            for (int i = 0; i < SingletonMgr.GetDataPool().PlayerRes.m_DebrisList.Count; ++i)
            {
                if (SingletonMgr.GetDataPool().PlayerRes.m_DebrisList[i].Id == debriteCardItem.id)
                {
                    debriteCardNum = SingletonMgr.GetDataPool().PlayerRes.m_DebrisList[i].Num;
                    break;
                }
            }

            int needNum = rateTableTmp.counts;
            if (debriteCardNum >= needNum)
            {
                isMaterialEnough = true;
            }
        }
        else
        {

            // A nonzero material_id names the cost item directly. Its amount is still looked up in
            // m_DebrisList, not m_MaterialsList.
            items item = Tuner.Data.TDRoot.getTable("items").
                GetStruct<items>(rateTableTmp.material_id);
            int anoutherMaterialIdNum = 0;
            for (int i = 0; i < SingletonMgr.GetDataPool().PlayerRes.m_DebrisList.Count; ++i)
            {
                if (SingletonMgr.GetDataPool().PlayerRes.m_DebrisList[i].Id == item.id)
                {
                    anoutherMaterialIdNum = SingletonMgr.GetDataPool().PlayerRes.m_DebrisList[i].Num;
                    break;
                }
            }

            int needNum = rateTableTmp.counts;
            if (anoutherMaterialIdNum >= needNum)
            {
                isMaterialEnough = true;
            }
        }

        // Both conditions must hold: enough items and at least cardcost coins. Example: counts 30
        // with 32 held, but cardcost 5000 with 4000 coins, gives false.
        if (isMaterialEnough && SingletonMgr.GetDataPool().PlayerRes.Coin >= rateTableTmp.cardcost)
        {
            return true;
        }

        return false;
    }

    //星级上限 1,2–2星上限;2,5–3星上限;3,9–4星上限;4,14–5星上限
    //最大15星、上限 14、9、5、2.
    //B 2 – 2星上限
    //A 5 – 3星上限
    //S 9 – 4星上限
    //SS 14 – 5星上限


    public bool IsCanEvolution(Msg.LeaderInfo data)
    {
        // Decides whether the leader can take its next advance step. It runs a quality cap test
        // first, then finds the leader_Advanced row for the leader's MemberId and current
        // AdvancedLv, then checks each of the row's four material slots against m_MaterialsList.
        // No coin cost is checked.
        leader_Advanced rateTableTmp = null;

        List<leader_Advanced> rateTableByMemberId = new List<leader_Advanced>();
        leader_Advanced[] lenderAdvancedDataArray = Tuner.Data.TDRoot.getTable("leader_Advanced").
                                            GetAllStruct<leader_Advanced>();
        // The static row comes from Id here, while IsCanStarUp uses LeaderRealId.
        leader leaderStaticData = Tuner.Data.TDRoot.getTable("leader").
            GetStruct<leader>(data.Id);
        // The cap test below compares the quality numerically with LeaderQuality values. Qualities
        // not above B stop at AdvancedLv 2, not above A at 5, not above S at 9, and not above SS
        // at 14.
        int leaderQuality = leaderStaticData.Quality;
        //这些星数是基于灵魂石的计算
        if ((data.AdvancedLv == 2 && leaderQuality <= (int)LeaderQuality.B)
    || (data.AdvancedLv == 5 && leaderQuality <= (int)LeaderQuality.A)
    || (data.AdvancedLv == 9 && leaderQuality <= (int)LeaderQuality.S)
    || (data.AdvancedLv == 14 && leaderQuality <= (int)LeaderQuality.SS))
        {
            return false;
        }


        //筛选出同一职业的武将进化数据
        for (int i = 0; i < lenderAdvancedDataArray.Length; i++)
        {
            // Rows are first narrowed to the leader's MemberId. The step row is then the first of
            // those whose star_level equals AdvancedLv.
            if (lenderAdvancedDataArray[i].member == leaderStaticData.MemberId)
            {
                rateTableByMemberId.Add(lenderAdvancedDataArray[i]);
            }
        }

        for (int i = 0; i < rateTableByMemberId.Count; i++)
        {
            if (rateTableByMemberId[i].star_level == data.AdvancedLv)
            {
                rateTableTmp = rateTableByMemberId[i];
                break;
            }
        }

        // No row for this member and level ends the check with false.
        if (rateTableTmp == null)
        {
            return false;
        }


        //跟新进化数据不能以等级为单位查找，应该是根据职业和星位查找，灵魂石居然复用其中一个材料格子

        List<Msg.Material> materialList = SingletonMgr.GetDataPool().PlayerRes.m_MaterialsList;
        // A slot with count 0 is skipped, so a row may use one to four slots. For a used slot, the
        // first m_MaterialsList entry with the slot's id gives the held amount (0 if absent).
        // Holding fewer than the count returns false at once; slots 2 to 4 follow the same rule.
        if (rateTableTmp.counts_1 != 0)
        {
            int materialId = rateTableTmp.material_1;
            int hasNum = 0;
            for (int i = 0; i < materialList.Count; i++)
            {
                if (materialList[i].Id == materialId)
                {
                    hasNum = materialList[i].Num;
                    break;
                }
            }

            if (hasNum < rateTableTmp.counts_1)
            {
                return false;
            }
        }

        if (rateTableTmp.counts_2 != 0)
        {
            int materialId = rateTableTmp.material_2;
            int hasNum = 0;
            for (int i = 0; i < materialList.Count; i++)
            {
                if (materialList[i].Id == materialId)
                {
                    hasNum = materialList[i].Num;
                    break;
                }
            }

            if (hasNum < rateTableTmp.counts_2)
            {
                return false;
            }
        }

        if (rateTableTmp.counts_3 != 0)
        {
            int materialId = rateTableTmp.material_3;
            int hasNum = 0;
            for (int i = 0; i < materialList.Count; i++)
            {
                if (materialList[i].Id == materialId)
                {
                    hasNum = materialList[i].Num;
                    break;
                }
            }

            if (hasNum < rateTableTmp.counts_3)
            {
                return false;
            }
        }

        if (rateTableTmp.counts_4 != 0)
        {
            int materialId = rateTableTmp.material_4;
            int hasNum = 0;
            for (int i = 0; i < materialList.Count; i++)
            {
                if (materialList[i].Id == materialId)
                {
                    hasNum = materialList[i].Num;
                    break;
                }
            }

            if (hasNum < rateTableTmp.counts_4)
            {
                return false;
            }
        }
        // Reached only when every used slot is covered.
        return true;
    }


    public bool IsCanUpTalent(Msg.LeaderInfo data)
    {
        // Returns true as soon as one talent with nonzero State can be raised with held materials.
        // Talents are visited in TalentSkills order.
        talent_material[] rateTable = Tuner.Data.TDRoot.getTable("talent_material").
                                            GetAllStruct<talent_material>();

        talent_material rateTableTmp = null;
        talent_skill curTalentSkill = null;
        List<talent_skill> giftIdToTalentList = new List<talent_skill>();
        for (int i = 0; i < data.TalentSkills.Count; ++i)
        {
            int skillLevel = 0;
            {
                skillLevel = data.TalentSkills[i].Level;

                // Every talent, whatever its State, must resolve through
                // ComplexDataMgr.GetTalentSkill at its current level. One unresolved talent
                // reached before any success makes the whole method return false.
                curTalentSkill = ComplexDataMgr.GetTalentSkill(data.TalentSkills[i].Id, skillLevel);
                if (curTalentSkill == null)
                {
                    return false;
                }
            }
            // Talents with State 0 only go through the lookup above and are otherwise passed over.
            if (data.TalentSkills[i].State != 0)
            {
                for (int j = 0; j < rateTable.Length; j++)
                {
                    // The cost row is the first talent_material row whose gift_quality and level
                    // equal the talent's.
                    if (rateTable[j].gift_quality == curTalentSkill.gift_quality && rateTable[j].level == skillLevel)
                    {
                        rateTableTmp = rateTable[j];
                        break;
                    }
                }
                
                if (rateTableTmp == null)
                {
                    return false;
                }

                giftIdToTalentList = ComplexDataMgr.GetGiftIdToTalentList(data.TalentSkills[i].Id);
                int needStuff = rateTableTmp.counts;
                // When the gift's level list is as long as this row's level, the talent is at its
                // top step. The method then moves on to the next talent.
                if (giftIdToTalentList.Count == rateTableTmp.level)
                {
                    needStuff = 0;
                }
                // A table row with counts 0 also skips to the next talent.
                if (needStuff == 0)
                {
                    continue;
                }

                int hasStuff = 0;
                // The needed item is the items row for the cost row's material_id, counted in
                // m_MaterialsList. This differs from IsCanStarUp, which counts in m_DebrisList.
                items debriteItem = Tuner.Data.TDRoot.getTable("items").
                    GetStruct<items>(rateTableTmp.material_id);
                for (int j = 0; j < SingletonMgr.GetDataPool().PlayerRes.m_MaterialsList.Count; ++j)
                {
                    if (SingletonMgr.GetDataPool().PlayerRes.m_MaterialsList[j].Id == debriteItem.id)
                    {
                        hasStuff = SingletonMgr.GetDataPool().PlayerRes.m_MaterialsList[j].Num;
                        break;
                    }
                }
                // Example: counts 20 with 25 held returns true immediately; with 10 held the loop
                // moves on to the next talent.
                if (needStuff <= hasStuff)
                {
                    return true;
                }
            }
        }

        // No talent could be raised, which includes an empty TalentSkills list.
        return false;
    }

    /// <summary>
    /// 技能增加一个新技能
    /// </summary>
    /// <param name="passiveSkillList"></param>
    /// <param name="talentId"></param>
    private void AddTalentSkill(List<Msg.TalentSkill> passiveSkillList, int talentId)
    {
        // An id of 0 adds nothing. Any other id is appended as a new entry at level 1 with State
        // 1.
        if (talentId != 0)
        {
            Msg.TalentSkill talentSkill = new Msg.TalentSkill();
            talentSkill.Level = 1;
            talentSkill.State = 1;
            talentSkill.Id = talentId;
            passiveSkillList.Add(talentSkill);
        }
    }

    private bool IsEquipFateMeet(int leaderId, fate fateData)
    {
        // Parses Conditions as comma-separated groups of semicolon-separated equip types. Each
        // group needs at least one of the leader's equips with one of its types, and every group
        // must be satisfied. Example: "1;2,5" needs a type 1 or type 2 equip and also a type 5
        // equip.
        List<List<int>> equipTypeList = new List<List<int>>();
        string[] equipTypeArray = fateData.Conditions.Split(',');
        for (int i = 0; i < equipTypeArray.Length; ++i)
        {
            string[] conditionArray = equipTypeArray[i].Split(';');

            List<int> conditionIdList = new List<int>();
            for (int j = 0; j < conditionArray.Length; j++)
            {
                string conditionId = conditionArray[j];
                int tempConditionId = 0;
                // An unparsable piece becomes 0 and stays in the list, so it can only match an
                // equip whose Type is 0.
                int.TryParse(conditionId, out tempConditionId);
                conditionIdList.Add(tempConditionId);
            }

            equipTypeList.Add(conditionIdList);
        }

        for (int i = 0; i < equipTypeList.Count; ++i)
        {
            List<int> oneConditionGroupList = equipTypeList[i];
            bool isAnyEquipType = false;
            //公式里是||关系
            for (int j = 0; j < oneConditionGroupList.Count; ++j)
            {
                // Scans the pool's EquipInfos for an equip owned by leaderId. The break leaves
                // only this inner scan, so the remaining alternatives of the group are still
                // tried.
                for (int k = 0; k < SingletonMgr.GetDataPool().m_equipDataMgr.EquipInfos.Count; ++k)
                {
                    Msg.Equip equipMsg = SingletonMgr.GetDataPool().m_equipDataMgr.EquipInfos[k];
                    if (equipMsg.LeaderId == leaderId && equipMsg.Type == oneConditionGroupList[j])
                    {
                        isAnyEquipType = true;
                        break;
                    }
                }
            }

            // One unsatisfied group fails the whole fate.
            if (!isAnyEquipType)
            {
                return false;
            }
        }

        return true;
    }

    //只关注上阵的人，用于排名显示红点NO中的关系
    private bool IsLeaderFateMeet(fate fateData, List<int> formationList, List<int> retinueList)
    {
        // The fate's own leader must be in the formation; being in the retinue alone is not enough
        // for it.
        if (!formationList.Contains(fateData.LeaderId))
        {
            return false;
        }

        // The owner id plus each comma-separated id must each appear in the formation or the
        // retinue. Example: owner 10 with Conditions "12,15" needs 10 in the formation and 12 and
        // 15 in either list.
        List<int> conditionLeaderList = new List<int>();
        conditionLeaderList.Add(fateData.LeaderId);
        string[] conditionArray = fateData.Conditions.Split(',');
        for (int i = 0; i < conditionArray.Length; ++i)
        {
            string conditionId = conditionArray[i];
            int tempConditionId = 0;
            // An unparsable id becomes 0, which passes only if 0 is in one of the lists.
            int.TryParse(conditionId, out tempConditionId);
            conditionLeaderList.Add(tempConditionId);
        }

        bool isMeet = true;
        //公式里是&&关系，必须形象条件成立
        foreach (var item in conditionLeaderList)
        {
            if (!formationList.Contains(item) && !retinueList.Contains(item))
            {
                isMeet = false;
                if (!isMeet)
                {
                    break;
                }
            }
        }

        return isMeet;
    }

    public bool IsFateMeet(int leaderId, fate fateData, List<int> formationList, List<int> retinueList)
    {
        // Type 1 fates test leaders in the formation and retinue, and type 2 fates test the
        // leader's equipment. Any other Type is never met.
        if (fateData.Type == 1)
        {
            return IsLeaderFateMeet(fateData, formationList, retinueList);
        }
        else if (fateData.Type == 2)
        {
            return IsEquipFateMeet(leaderId, fateData);
        }

        return false;
    }

    //只关注上阵的人，用于排名显示红点NO中的关系
    public bool IsFateMeet(int leaderId, fate fateData, List<Msg.Formation> formationList, List<Msg.Bugy> retinueList)
    {
        // Turns formation and retinue slots into id lists before delegating. Each slot's LeaderId
        // is resolved through GetMsgLeaderInfo, and both LeaderRealId and Id are added, so a fate
        // can name either id.
        List<int> formationLeaderIdList = new List<int>();
        List<int> retinueLeaderIdList = new List<int>();
        for (int i = 0; i < formationList.Count; ++i)
        {
            // A slot id that no owned entry matches resolves to a new LeaderInfo, and that
            // object's id fields are added instead.
            Msg.LeaderInfo leaderInfo = SingletonMgr.GetDataPool().m_leaderDataMgr.GetMsgLeaderInfo(formationList[i].LeaderId);
            // LeaderRealId is added without a duplicate check. Repeats have no effect because the
            // lists are only tested with Contains.
            formationLeaderIdList.Add(leaderInfo.LeaderRealId);
            if (!formationLeaderIdList.Contains(leaderInfo.Id))
            {
                formationLeaderIdList.Add(leaderInfo.Id);
            }
            
        }

        for (int i = 0; i < retinueList.Count; ++i)
        {
            Msg.LeaderInfo leaderInfo = SingletonMgr.GetDataPool().m_leaderDataMgr.GetMsgLeaderInfo(retinueList[i].LeaderId);
            retinueLeaderIdList.Add(leaderInfo.LeaderRealId);
            if (!retinueLeaderIdList.Contains(leaderInfo.Id))
            {
                retinueLeaderIdList.Add(leaderInfo.Id);
            }
        }

        return IsFateMeet(leaderId, fateData, formationLeaderIdList, retinueLeaderIdList);
    }

    /// <summary>
    /// 固有技能
    /// </summary>
    /// <param name="leaderInfo"></param>
    /// <returns></returns>
    public List<Msg.TalentSkill> GetLeaderSelfGifts(Msg.LeaderInfo leaderInfo)
    {
        // Collects the leader's own talents with State 1. After an LG break it also adds the LG
        // talents of the leader_LG row keyed by Id.
        List<Msg.TalentSkill> returnList = new List<Msg.TalentSkill>();
        if (leaderInfo == null)
        {
            return returnList;
        }

        for (int j = 0; j < leaderInfo.TalentSkills.Count; ++j)
        {
            if (leaderInfo.TalentSkills[j].State == 1)
            {
                returnList.Add(leaderInfo.TalentSkills[j]);
            }
        }

        //这个是突破技能，只有突破后才有突破技能
        //break_step 分部段解锁的，RealQuanlity 只有unblock_quality满足条件才能变身 gamebetter
        if (leaderInfo.LgStep >= 1 || leaderInfo.LeaderRealQuanlity == (int)LeaderQuality.SS)
        {
            // The LG row is read when LgStep is at least 1 or LeaderRealQuanlity is SS. A missing
            // row adds nothing.
            leader_LG leadeLG = Tuner.Data.TDRoot.getTable("leader_LG").GetStruct<leader_LG>(leaderInfo.Id);
            if (leadeLG != null)
            {
                //lgstep为1是满级，其他的实际上是司马懿的，但是天赋上没有延迟更新，所以先用数据表的方式处理
                int talenLevel = leaderInfo.LgStep == 1 ? 1 : leaderInfo.Star + 1;
                // Every LG talent gets the same level: 1 when LgStep is exactly 1, otherwise Star
                // + 1. Example: LgStep 2 with Star 3 gives level 4. The added entries are new
                // objects and are not written back to TalentSkills.
                for (int i = 0; i < leadeLG.TalentSkill_LG.Count; ++i)
                {
                    Msg.TalentSkill tempSkill = new Msg.TalentSkill();
                    tempSkill.Id = leadeLG.TalentSkill_LG[i];
                    tempSkill.Level = talenLevel;
                    tempSkill.State = 1;
                    returnList.Add(tempSkill);
                }
            }
        }

        return returnList;
    }

    /// <summary>
    /// 装备固有技能
    /// </summary>
    /// <param name="leaderInfo"></param>
    /// <returns></returns>
    public List<Msg.TalentSkill> GetEquipPassiveSkill(Msg.LeaderInfo leaderInfo)
    {
        // Builds equipment passives. Each equip the leader owns contributes its nonzero
        // passiveSkill1 and passiveSkill2 at level 1. Then each equipment group adds the effects
        // unlocked by how many of its pieces the leader wears.
        List<Msg.TalentSkill> returnList = new List<Msg.TalentSkill>();
        if (leaderInfo == null)
        {
            return returnList;
        }

        //装备技能效果
        if (SingletonMgr.GetDataPool().m_equipDataMgr.EquipInfos != null)
        {
            for (int i = 0; i < SingletonMgr.GetDataPool().m_equipDataMgr.EquipInfos.Count; ++i)
            {
                Msg.Equip equipMsg = SingletonMgr.GetDataPool().m_equipDataMgr.EquipInfos[i];
                // Equips are matched to the leader by Id only, not LeaderRealId.
                if (equipMsg.LeaderId == leaderInfo.Id)
                {
                    TDStruct.equip equipStruct = Tuner.Data.TDRoot.getTable("equip").GetStruct<TDStruct.equip>(equipMsg.Type);
                    if (equipStruct.passiveSkill1 != 0)
                    {
                        Msg.TalentSkill talentSkill = new Msg.TalentSkill();
                        talentSkill.Id = equipStruct.passiveSkill1;
                        talentSkill.Level = 1;//装备技能必须是level1，因为不存在升级技能
                        talentSkill.State = 1;
                        returnList.Add(talentSkill);
                    }
                    if (equipStruct.passiveSkill2 != 0)
                    {
                        Msg.TalentSkill talentSkill = new Msg.TalentSkill();
                        talentSkill.Id = equipStruct.passiveSkill2;
                        talentSkill.Level = 1;
                        talentSkill.State = 1;
                        returnList.Add(talentSkill);
                    }
                }
            }
        }

        //装备组合技能
        Dictionary<int, int> groupId = GetEquipGroup(leaderInfo);
        // Group effects accumulate with piece count: 1 piece adds GroupEffect1, 3 pieces add
        // GroupEffect1 to 3, and 5 pieces add all five. A count above 5 adds none, and
        // AddTalentSkill drops effect ids of 0.
        foreach (var item in groupId)
        {
            //group_num 中的 key是groupid，值为装备数量
            equip_group equip = Tuner.Data.TDRoot.getTable("equip_group").GetStruct<equip_group>(item.Key);

            if (item.Value == 1)
            {
                AddTalentSkill(returnList, equip.GroupEffect1);
            }
            else if (item.Value == 2)
            {
                AddTalentSkill(returnList, equip.GroupEffect1);
                AddTalentSkill(returnList, equip.GroupEffect2);
            }
            else if (item.Value == 3)
            {
                AddTalentSkill(returnList, equip.GroupEffect1);
                AddTalentSkill(returnList, equip.GroupEffect2);
                AddTalentSkill(returnList, equip.GroupEffect3);
            }
            else if (item.Value == 4)
            {
                AddTalentSkill(returnList, equip.GroupEffect1);
                AddTalentSkill(returnList, equip.GroupEffect2);
                AddTalentSkill(returnList, equip.GroupEffect3);
                AddTalentSkill(returnList, equip.GroupEffect4);
            }
            else if (item.Value == 5)
            {
                AddTalentSkill(returnList, equip.GroupEffect1);
                AddTalentSkill(returnList, equip.GroupEffect2);
                AddTalentSkill(returnList, equip.GroupEffect3);
                AddTalentSkill(returnList, equip.GroupEffect4);
                AddTalentSkill(returnList, equip.GroupEffect5);
            }
        }

        return returnList;
    }

    public Dictionary<int, int> GetEquipGroup(Msg.LeaderInfo leaderInfo)
    {
        // Counts the leader's equips per equipment group, using ComplexDataMgr.GetEquipGroup for
        // each equip Type. An equip whose group ID is 0 is not counted. Example: two equips of
        // group 7 and one of group 9 give {7:2, 9:1}.
        Dictionary<int, int> returnDic = new Dictionary<int, int>();
        if (leaderInfo == null)
        {
            return returnDic;
        }

        //装备技能效果
        if (SingletonMgr.GetDataPool().m_equipDataMgr.EquipInfos != null)
        {
            for (int i = 0; i < SingletonMgr.GetDataPool().m_equipDataMgr.EquipInfos.Count; ++i)
            {
                Msg.Equip equipMsg = SingletonMgr.GetDataPool().m_equipDataMgr.EquipInfos[i];
                if (equipMsg.LeaderId == leaderInfo.Id)
                {
                    equip_group equipGroupStruct = ComplexDataMgr.GetEquipGroup(equipMsg.Type);
                    if (equipGroupStruct.ID != 0)
                    {
                        if (returnDic.ContainsKey(equipGroupStruct.ID))
                        {
                            returnDic[equipGroupStruct.ID] = returnDic[equipGroupStruct.ID] + 1;
                        }
                        else
                        {
                            returnDic.Add(equipGroupStruct.ID, 1);
                        }
                    }
                }
            }
        }

        return returnDic;
    }

    /// <summary>
    /// 技能，使用正式数据
    /// </summary>
    /// <param name="leaderInfo"></param>
    /// <returns></returns>
    public List<Msg.TalentSkill> GetTrainingGroundPassiveSkill(Msg.LeaderInfo leaderInfo)
    {
        // Adds a training-ground talent for each entry with the leader's MemberId and a nonzero
        // Level. It draws from both m_GiftList and m_TalentInfoList, appending the two sets one
        // after the other without merging.
        List<Msg.TalentSkill> returnList = new List<Msg.TalentSkill>();
        if (leaderInfo == null)
        {
            return returnList;
        }

        //练武场技能效果
        TDStruct.leader leadeData = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo.Id);

        // MemberId comes from the leader row of leaderInfo.Id.
        if (SingletonMgr.GetDataPool().m_tranningGroundDataMgr.m_GiftList != null)
        {
            for (int i = 0; i < SingletonMgr.GetDataPool().m_tranningGroundDataMgr.m_GiftList.Count; ++i)
            {
                if (SingletonMgr.GetDataPool().m_tranningGroundDataMgr.m_GiftList[i].MemberId == leadeData.MemberId //与武将的职业一样
                    && SingletonMgr.GetDataPool().m_tranningGroundDataMgr.m_GiftList[i].Level != 0)
                {
                    // A matching gift entry with GiftId 0 is logged as an error and skipped.
                    if (SingletonMgr.GetDataPool().m_tranningGroundDataMgr.m_GiftList[i].GiftId != 0)
                    {
                        
                        Msg.TalentSkill talentSkill = new Msg.TalentSkill();
                        talentSkill.Id = SingletonMgr.GetDataPool().m_tranningGroundDataMgr.m_GiftList[i].GiftId;
                        talentSkill.Level = SingletonMgr.GetDataPool().m_tranningGroundDataMgr.m_GiftList[i].Level;
                        talentSkill.State = 1;
                        returnList.Add(talentSkill);
                    }
                    else
                    {
                        UnityEngine.Debug.LogError("trainningground passive 0");
                    }
                }
            }
        }

        // Used only in the editor to log a gift id and level pair seen twice within
        // m_TalentInfoList. Pairs from m_GiftList are not entered, and logged duplicates are still
        // returned.
        Dictionary<string, int> checkIsRepeatDic = new Dictionary<string, int>();
        //TalentInfos应该是和GiftList重复
        if (SingletonMgr.GetDataPool().m_tranningGroundDataMgr.m_TalentInfoList != null)
        {
            for (int i = 0; i < SingletonMgr.GetDataPool().m_tranningGroundDataMgr.m_TalentInfoList.Count; ++i)
            {
                Msg.TalentInfo talentInfo = SingletonMgr.GetDataPool().m_tranningGroundDataMgr.m_TalentInfoList[i];
                // Entries with GiftId 0 are skipped without a log here, unlike in the first list.
                if (talentInfo.MemberId == leadeData.MemberId && talentInfo.Level != 0
                    && talentInfo.GiftId != 0
                    )
                {
                    Msg.TalentSkill talentSkill = new Msg.TalentSkill();
                    talentSkill.Id = talentInfo.GiftId;
                    talentSkill.Level = talentInfo.Level;
                    talentSkill.State = 1;
                    returnList.Add(talentSkill);

                    if (FrameUtil.IsEditor())
                    {
                        string skillKey = talentSkill.Id + "_" + talentSkill.Level;
                        if (checkIsRepeatDic.ContainsKey(skillKey))
                        {
                            UnityEngine.Debug.LogError("GetTrainingGroundPassiveSkill " + skillKey);
                        }
                        else
                        {
                            checkIsRepeatDic.Add(skillKey, 0);
                        }
                    }
                }
            }
        }

        return returnList;
    }

    /// <summary>
    /// 辅助建筑增益
    /// </summary>
    /// <param name="leaderInfo"></param>
    /// <returns></returns>
    public List<Msg.TalentSkill> GetAssistBuildingPassiveSkill(int leaderType, List<Msg.BlockFunctionsBuild> bfbList, List<Msg.FunctionsBuild> fbList)
    {
        // Resolves building passives for one leader type. Each placed building in bfbList is
        // paired with the first fbList entry of the same id, its level row is read, and that row's
        // talent is added when the building's FunctionBuildID applies to this leader.
        List<Msg.TalentSkill> returnList = new List<Msg.TalentSkill>();
        if (bfbList == null || fbList == null)
        {
            return returnList;
        }

        //辅助建筑技能效果
        leader leadeData = Tuner.Data.TDRoot.getTable("leader").GetStruct<leader>(leaderType);

        for (int i = 0; i < bfbList.Count; ++i)
        {
            Msg.BlockFunctionsBuild bfb = bfbList[i];
            for (int j = 0; j < fbList.Count; ++j)
            {
                Msg.FunctionsBuild fb = fbList[j];
                // Only the first matching fbList entry is used per placed building; the break
                // after the checks ends the inner loop whether or not a skill was added.
                if (bfb.FunctionsBuildId == fb.BuildId)
                {
                    // The level row comes from ComplexDataMgr.GetFunctionBuildLvLis for the
                    // building id and its BuildLevel in fbList.
                    FunctionBuildLv FunctionBuild = ComplexDataMgr.GetFunctionBuildLvLis(bfb.FunctionsBuildId, fb.BuildLevel);
                    // A level row with talentskillID 0 adds nothing.
                    if (FunctionBuild.talentskillID != 0)
                    {
                        // IDs below 111 apply to every leader.
                        if (FunctionBuild.FunctionBuildID < 111)
                        {
                            // In each branch, the added entry takes giftId and level from the
                            // talent_skill row of talentskillID, so the building level's row
                            // decides the skill level.
                            TDStruct.talent_skill talentSkil = Tuner.Data.TDRoot.getTable("talent_skill")
                                .GetStruct<TDStruct.talent_skill>(FunctionBuild.talentskillID);

                            Msg.TalentSkill talentSkill = new Msg.TalentSkill();
                            talentSkill.Id = talentSkil.giftId;
                            talentSkill.Level = talentSkil.level;
                            talentSkill.State = 1;

                            returnList.Add(talentSkill);
                        }
                        else if (FunctionBuild.FunctionBuildID >= 111 && FunctionBuild.FunctionBuildID <= 118)
                        {
                            // IDs 111 to 118 apply to the leader whose Family equals the ID minus
                            // 110; for example, 113 applies to Family 3.
                            if((FunctionBuild.FunctionBuildID - 110) == leadeData.Family)
                            {
                                TDStruct.talent_skill talentSkil = Tuner.Data.TDRoot.getTable("talent_skill")
                                    .GetStruct<TDStruct.talent_skill>(FunctionBuild.talentskillID);

                                Msg.TalentSkill talentSkill = new Msg.TalentSkill();
                                talentSkill.Id = talentSkil.giftId;
                                talentSkill.Level = talentSkil.level;
                                talentSkill.State = 1;

                                returnList.Add(talentSkill);
                            }
                        }
                        else if (FunctionBuild.FunctionBuildID >= 120 && FunctionBuild.FunctionBuildID <= 124)
                        {
                            // IDs 120 to 124 apply when property equals the ID minus 119; for
                            // example, 122 applies to property 3.
                            if ((FunctionBuild.FunctionBuildID - 119) == leadeData.property)
                            {
                                TDStruct.talent_skill talentSkil = Tuner.Data.TDRoot.getTable("talent_skill")
                                    .GetStruct<TDStruct.talent_skill>(FunctionBuild.talentskillID);

                                Msg.TalentSkill talentSkill = new Msg.TalentSkill();
                                talentSkill.Id = talentSkil.giftId;
                                talentSkill.Level = talentSkil.level;
                                talentSkill.State = 1;

                                returnList.Add(talentSkill);
                            }
                        }
                        else if (FunctionBuild.FunctionBuildID == (int)FunctionBuildType.Function125)
                        {
                            // The buildings named by FunctionBuildType.Function125, Function126
                            // and Function128 each test one MemberId or Family value, and
                            // Function129 applies to every leader. An ID that matches no branch
                            // adds nothing.
                            if (leadeData.MemberId == (int)FunctionBuildMemberType.Member5)
                            {
                                TDStruct.talent_skill talentSkil = Tuner.Data.TDRoot.getTable("talent_skill")
                                .GetStruct<TDStruct.talent_skill>(FunctionBuild.talentskillID);

                                Msg.TalentSkill talentSkill = new Msg.TalentSkill();
                                talentSkill.Id = talentSkil.giftId;
                                talentSkill.Level = talentSkil.level;
                                talentSkill.State = 1;

                                returnList.Add(talentSkill);
                            }
                        }
                        else if (FunctionBuild.FunctionBuildID == (int)FunctionBuildType.Function126)
                        {
                            if (leadeData.MemberId == (int)FunctionBuildMemberType.Member4)
                            {
                                TDStruct.talent_skill talentSkil = Tuner.Data.TDRoot.getTable("talent_skill")
                                .GetStruct<TDStruct.talent_skill>(FunctionBuild.talentskillID);

                                Msg.TalentSkill talentSkill = new Msg.TalentSkill();
                                talentSkill.Id = talentSkil.giftId;
                                talentSkill.Level = talentSkil.level;
                                talentSkill.State = 1;

                                returnList.Add(talentSkill);
                            }
                        }
                        else if (FunctionBuild.FunctionBuildID == (int)FunctionBuildType.Function128)
                        {
                            if (leadeData.Family == (int)FunctionBuildFamilyType.Family9)
                            {
                                TDStruct.talent_skill talentSkil = Tuner.Data.TDRoot.getTable("talent_skill")
                                .GetStruct<TDStruct.talent_skill>(FunctionBuild.talentskillID);

                                Msg.TalentSkill talentSkill = new Msg.TalentSkill();
                                talentSkill.Id = talentSkil.giftId;
                                talentSkill.Level = talentSkil.level;
                                talentSkill.State = 1;

                                returnList.Add(talentSkill);
                            }
                        }
                        else if (FunctionBuild.FunctionBuildID == (int)FunctionBuildType.Function129)
                        {
                            TDStruct.talent_skill talentSkil = Tuner.Data.TDRoot.getTable("talent_skill")
                                .GetStruct<TDStruct.talent_skill>(FunctionBuild.talentskillID);

                            Msg.TalentSkill talentSkill = new Msg.TalentSkill();
                            talentSkill.Id = talentSkil.giftId;
                            talentSkill.Level = talentSkil.level;
                            talentSkill.State = 1;
                            returnList.Add(talentSkill);
                        }
                    }

                    break;
                }
            }
        }

        return returnList;
    }

    /// <summary>
    /// 缘分，添加武将阵容后显示的固有技能
    /// </summary>
    /// <param name="leaderInfo"></param>
    /// <returns></returns>
    public List<Msg.TalentSkill> GetFormationAndRetinueMeetFatesPassiveSkill(Msg.LeaderInfo leaderInfo, List<int> formationList, List<int> retinueList)
    {
        // Adds a level 1 talent for each fate row owned by this leader whose conditions are met by
        // the given formation and retinue ids.
        List<Msg.TalentSkill> returnList = new List<Msg.TalentSkill>();
        if (leaderInfo == null)
        {
            return returnList;
        }

        //缘分效果
        //关于阵容和部队的缘分解锁，策划表格已经疏忽
        fate[] equipFateDatas = Tuner.Data.TDRoot.getTable("fate").
                                            GetAllStruct<fate>();
        for (int i = 0; i < equipFateDatas.Length; i++)
        {
            // Rows are filtered by LeaderId first, so IsFateMeet runs only for this leader's
            // fates. Several met fates add several talents, in table order.
            if (equipFateDatas[i].LeaderId == leaderInfo.Id && IsFateMeet(leaderInfo.Id, equipFateDatas[i], formationList, retinueList))
            {
                Msg.TalentSkill talentSkill = new Msg.TalentSkill();
                talentSkill.Id = equipFateDatas[i].Talent_Skill;
                talentSkill.Level = 1;
                talentSkill.State = 1;
                returnList.Add(talentSkill);
            }
        }

        return returnList;
    }

    public List<Msg.TalentSkill> GetFormationAndRetinueMeetFatesPassiveSkill(Msg.LeaderInfo leaderInfo, List<Msg.Formation> formationList, List<Msg.Bugy> retinueList)
    {
        // Copies each slot's LeaderId unchanged. Unlike the IsFateMeet overload with the same list
        // types, no LeaderRealId is added, so fate ids are matched only against the slot ids
        // themselves.
        List<int> formationLeaderIdList = new List<int>();
        List<int> retinueLeaderIdList = new List<int>();
        for (int i = 0; i < formationList.Count; ++i)
        {
            formationLeaderIdList.Add(formationList[i].LeaderId);
        }


        for (int i = 0; i < retinueList.Count; ++i)
        {
            retinueLeaderIdList.Add(retinueList[i].LeaderId);
        }

        return GetFormationAndRetinueMeetFatesPassiveSkill(leaderInfo, formationLeaderIdList, retinueLeaderIdList);
    }

    /// <summary>
    /// 武将的天赋、技能、属性相关但不包括阵容加成
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public static int CalculationAtkPower(Msg.LeaderInfo info)
    {
        // Returns the capability already stored in AtkFormationProp; nothing is computed here.
        return info.AtkFormationProp.Capability;
    }

    //进化的数据全部配死
    public static leader_Advanced GetLeaderAdvance(int armyType, int advanceLevel)
    {
        // Returns the first leader_Advanced row with this member and star_level, or null. This is
        // the same lookup IsCanEvolution makes, without its quality cap.
        var ra = Tuner.Data.TDRoot.getTable("leader_Advanced").
                                            GetAllStruct<leader_Advanced>();
        foreach (var item in ra)
        {
            if (item.member == armyType && item.star_level == advanceLevel)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// True when the player holds the coin cost for the current level and the level is below the
    /// cap set by PVE progress.
    /// </summary>
    public bool IsCanLevelUp(Msg.LeaderInfo data)
    {
        //策划定义 leader_coin使用
        int maxLevleid = CalcLeaderMaxLevel().Unlock_leaderlv;
        // The cap is Unlock_leaderlv of the chapter from CalcLeaderMaxLevel, and the cost is the
        // leader_coin row keyed by the current level. Example: level 39 with cap 40 and enough
        // coins gives true; level 40 gives false.
        leader_coin tableCoin = Tuner.Data.TDRoot.getTable("leader_coin").
                                             GetStruct<leader_coin>(data.LeaderLevel);


        //Player在练武场里只有50%的训练经验，铜钱是正常的
        //经验应该是把数据给所有数据给玩家
        if (SingletonMgr.GetDataPool().PlayerRes.Coin >= tableCoin.Coin
            && data.LeaderLevel < maxLevleid)
        {
            return true;
        }

        return false;
    }

    public battleChapter CalcLeaderMaxLevel()
    {
        // Picks the chapter that governs the level cap from PVE progress: the highest cleared id
        // below 300, the battleLevel row that follows it, and that row's chapter.
        List<Msg.PVE> pveList = SingletonMgr.GetDataPool().m_pveDataMgr.PveList;
        battleLevel[] battleLevelTable = Tuner.Data.TDRoot.getTable("battleLevel").GetAllStruct<battleLevel>();

        //当前通过的关卡
        int level = 0;
        //获取最大通过的关卡
        foreach (Msg.PVE item in pveList)
        {
            //根据ID确定ID
            if (item.Id < 300 && item.Id > level)
            {
                // Ids of 300 and above are left out of the highest-cleared search.
                level = item.Id;
            }
        }

        // With no qualifying cleared id, chapter 1 is returned.
        if (level == 0)
        {
            battleChapter firstChapter = Tuner.Data.TDRoot.getTable("battleChapter").
                                GetStruct<battleChapter>(1);
            return firstChapter;
        }

        battleLevel firstLevel = null;
        foreach (battleLevel item in battleLevelTable)
        {
            // The following level is the first row whose ForeLevel equals the highest cleared id.
            if (item.ForeLevel == level)
            {
                firstLevel = item;
                break;
            }
        }

        //如果有这个关卡
        //已经通过的关卡，根据foreleverid确定下一关
        if (firstLevel != null)
        {
            //已经通关，搜索长度会有不可估计的增长,暴力搜索
            battleChapter[] battlechapterTable = Tuner.Data.TDRoot.getTable("battleChapter").
                                            GetAllStruct<battleChapter>();
            battleChapter tempChapterData = null;
            // The loop has no break, so if several chapter rows share the ChapterId the last one
            // is returned; none gives null.
            foreach (var item in battlechapterTable)
            {
                if (item.ChapterId == firstLevel.ChapterId)
                {
                    tempChapterData = item;
                }
            }

            return tempChapterData;
        }
        else
        {
            //通过最后一关后，返回最大的等级,历史关卡在主关卡前，而且任何一个关卡的上线都是唯一的
            battleChapter[] battlechapterTable = Tuner.Data.TDRoot.getTable("battleChapter").
                                           GetAllStruct<battleChapter>();
            battleChapter tempChapterData = null;
            // With no following level, the chapter with the highest ChapterId not above 100 is
            // returned. The scan treats index 0 as the starting best.
            int maxChapterId = 0;
            for (int i = 0; i < battlechapterTable.Length; i++)
            {
                //分段不统一，数据不统一，郁闷
                if (battlechapterTable[i].ChapterId > 100)
                {
                    continue;
                }

                if (battlechapterTable[i].ChapterId > battlechapterTable[maxChapterId].ChapterId)
                {
                    maxChapterId = i;
                }
            }

            tempChapterData = battlechapterTable[maxChapterId];
            return tempChapterData;
        }
    }

    /// <summary>
    /// Splits an advance count into tier 1 to 5 and an offset. 16 and above give tier 5 counted
    /// from 15, 10–15 tier 4 from 10, 6–9 tier 3 from 6, 3–5 tier 2 from 3, and lower values tier 1
    /// from 1. Example: 12 gives tier 4 order 2, 15 gives tier 4 order 5, 16 gives tier 5 order 1.
    /// </summary>
    public static void GetLeaderCurQulityAndOrder(int advance, out int Qulity, out int Order)
    {
        //如果只是按照这种方式来计算，那么表格里面的数据根本不需要配置，所以猜测原来的意思应该是：
        //进化次数>15 白金 ，>10 金 ，>6 银 ，>3 灰
        //可能有的武将是一次升5级，但是这样不影响表格的配置，因为阀值还是3，6，10，15
        if (advance > 15)
        {
            Qulity = 5;
            Order = advance - 15;
        }
        else if (advance >= 10)
        {
            Qulity = 4;
            Order = advance - 10;
        }
        else if (advance >= 6)
        {
            Qulity = 3;
            Order = advance - 6;
        }
        else if (advance >= 3)
        {
            Qulity = 2;
            Order = advance - 3;
        }
        else
        {
            Qulity = 1;
            Order = advance - 1;
        }
    }

    public static void GetLeaderCurQulityAndOrder(Msg.LeaderInfo data, out int Qulity, out int Order)
    {
        // Uses AdvancedLv as the advance count.
        GetLeaderCurQulityAndOrder(data.AdvancedLv, out Qulity, out Order);
    }

    public bool HasMainLeaderPassiveSkill(Msg.LeaderInfo leaderInfo)
    {
        // Gathers passives from the five sources and reports whether any has a condition of type
        // BigHomeSameSide. Building and fate skills use the pool's current build lists and attack
        // formation. The calls go to the pool's m_leaderDataMgr, not to this instance.
        List<Msg.TalentSkill> talentSkillSelfList = SingletonMgr.GetDataPool().m_leaderDataMgr.GetLeaderSelfGifts(leaderInfo);
        List<Msg.TalentSkill> talentSkillEquipList = SingletonMgr.GetDataPool().m_leaderDataMgr.GetEquipPassiveSkill(leaderInfo);
        List<Msg.TalentSkill> talentSkillTrainingGroundList = SingletonMgr.GetDataPool().m_leaderDataMgr.GetTrainingGroundPassiveSkill(leaderInfo);
        // leaderInfo.Id is passed as the leader type for the building lookup.
        List<Msg.TalentSkill> talentSkillAssistBuildingList = SingletonMgr.GetDataPool().m_leaderDataMgr.GetAssistBuildingPassiveSkill(leaderInfo.Id, SingletonMgr.GetDataPool().m_buildDataMgr.BlockFunctionsBuildList, SingletonMgr.GetDataPool().m_buildDataMgr.FunctionsBuildsList);
        List<Msg.TalentSkill> talentSkillFormationAndRetinueList = SingletonMgr.GetDataPool().m_leaderDataMgr.GetFormationAndRetinueMeetFatesPassiveSkill(leaderInfo, SingletonMgr.GetDataPool().m_formationDataMgr.AtkFormation, SingletonMgr.GetDataPool().m_formationDataMgr.AttackRetinue);

        List<Msg.TalentSkill> totalTalentSkillList = new List<Msg.TalentSkill>();
        totalTalentSkillList.AddRange(talentSkillSelfList);
        totalTalentSkillList.AddRange(talentSkillEquipList);
        totalTalentSkillList.AddRange(talentSkillTrainingGroundList);
        totalTalentSkillList.AddRange(talentSkillAssistBuildingList);
        totalTalentSkillList.AddRange(talentSkillFormationAndRetinueList);

        for (int i = 0; i < totalTalentSkillList.Count; ++i)
        {
            Msg.TalentSkill talentSkill = totalTalentSkillList[i];
            // Each skill's row is found by id and level through ComplexDataMgr, and its condition
            // row is then read from talent_skill_condition.
            TDStruct.talent_skill talentSkillData = ComplexDataMgr.GetTalentSkill(talentSkill.Id, talentSkill.Level);

            TDStruct.talent_skill_condition talentSkilConditionData = Tuner.Data.TDRoot.
                getTable("talent_skill_condition").GetStruct<TDStruct.talent_skill_condition>(talentSkillData.condition);

            // Returns at the first qualifying skill; the AddRange order only decides which skill
            // is found first.
            if (IsMainLeaderPassiveSkill((PassiveSkillConditionType)talentSkilConditionData.Condition_Type))
            {
                return true;
            }
        }

        return false;

    }

    private static bool IsMainLeaderPassiveSkill(PassiveSkillConditionType conditionType)
    {
        // Only BigHomeSameSide counts; every other condition type gives false.
        switch (conditionType)
        {
            case PassiveSkillConditionType.BigHomeSameSide:
                return true;
        }

        return false;
    }

    public bool HasLeader(int leaderType)
    {
        // Like GetMsgLeaderInfo it matches Id or LeaderRealId, but it reads the pool's
        // m_leaderDataMgr list rather than this instance's.
        if (SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders != null)
        {
            for (int i = 0; i < SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders.Count; ++i)
            {
                if (SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].LeaderRealId == leaderType
                    || SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].Id == leaderType)
                {
                    return true;
                }
            }
        }

        return false;
    }

    //仅在服务器计算时使用，和本地状态无关
    public static void HandleExclusivePrecious(BattleUnitInfo leaderInfo, List<Msg.CowryInfo> cowryInfoList)
    {
        // A null list does nothing; otherwise each entry is applied in order.
        if (cowryInfoList != null)
        {
            foreach (Msg.CowryInfo item in cowryInfoList)
            {
                HandleExclusivePrecious(leaderInfo, item);
            }
        }
    }

    //仅在服务器计算时使用，和本地状态无关
    public static void HandleExclusivePrecious(BattleUnitInfo leaderInfo, Msg.CowryInfo cowryInfo)
    {
        // The Refresh_value row keyed by the cowry's Id decides whether it applies. Only inbattle
        // 1 adds a property, using the effect type cast from the Id, the number type from the
        // row's type, and Count as the amount.
        TDStruct.Refresh_value rvData = Tuner.Data.TDRoot.getTable("Refresh_value").
                                           GetStruct<TDStruct.Refresh_value>(cowryInfo.Id);

        if (rvData.inbattle == 1)
        {
            BattleInfoConvertor.AddOutBattleProperty(leaderInfo, (PassiveSkillEffectType)cowryInfo.Id, (EffectNumType)rvData.type, cowryInfo.Count);
        }
    }

    public static void AddBudyBuildPassive(SideBattleInfo sideBattleInfo)
    {
        // Default-value row 70 supplies a talent id. When that id and m_budyBuildLevel are both
        // nonzero, every unit in m_teamList gets the talent at the build level; for example, build
        // level 3 gives each unit the talent at level 3.
        TDStruct.default_value tagValue = Tuner.Data.TDRoot.getTable("default_value").
                                GetStruct<TDStruct.default_value>(70);

        if (tagValue.value != 0 && sideBattleInfo.m_budyBuildLevel != 0)
        {

            Msg.TalentSkill talentSkill = new Msg.TalentSkill();
            talentSkill.Id = tagValue.value;
            talentSkill.Level = sideBattleInfo.m_budyBuildLevel;
            talentSkill.State = 1;

            for (int index = 0; index < sideBattleInfo.m_teamList.Count; index++)
            {
                BattleUnitInfo oneUnit = sideBattleInfo.m_teamList[index];
                // The conversion runs once per unit, so each unit receives the result of its own
                // call.
                oneUnit.m_talentSkill.Add(AstarBattleHelper.ConvertMsgTalentSkillToTalentSkillClient(talentSkill));
            }
        }
    }

    /// <summary>
    /// 获取武将出战cost
    /// </summary>
    /// <param name="LeaderID"></param>
    /// <returns></returns>
    //取出的是真实的cost，需要等级面板界面配合
    public static int GetLeaderCost(int LeaderID)
    {
        // Starts from the given id and switches to the AwakeLeaderId of the first owned entry
        // whose Id matches and whose awake id differs. Cost is then read from that leader row. An
        // id with no such entry keeps its own row.
        int tempLeaderId = LeaderID;
        for (int i = 0; i < SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders.Count; ++i)
        {
            if (SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].Id == LeaderID
                && SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].AwakeLeaderId != LeaderID)
            {
                tempLeaderId = SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].AwakeLeaderId;
                break;
            }
        }

        TDStruct.leader leadeData = Tuner.Data.TDRoot.getTable("leader").
                            GetStruct<TDStruct.leader>(tempLeaderId);

        return leadeData.Cost;
    }

    /// <summary>
    /// 已经借调的武将星级大于或等于quality的个数
    /// </summary>
    /// <param name="quality"></param>
    /// <returns></returns>
    public int GetLeaderCountByGreatThanQuality(LeaderQuality quality)
    {
        // Counts owned leaders whose quality equals the argument, checking the Id row first and
        // then the AwakeLeaderId row when it differs; each leader counts at most once. When the
        // argument is SS, a leader with LgStep 2 or more counts without a table lookup.
        int tempCount = 0;
        foreach (Msg.LeaderInfo leaderInfo in SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders)
        {
            if (leaderInfo.LgStep >= 2 && quality == LeaderQuality.SS)
            {
                tempCount = tempCount + 1;
            }
            else
            {
                TDStruct.leader leadeData = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo.Id);
                if (leadeData.Quality == (int)quality)
                {
                    tempCount = tempCount + 1;
                }
                else if(leaderInfo.AwakeLeaderId != leaderInfo.Id)
                {
                    TDStruct.leader leadeDataTemp = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo.AwakeLeaderId);
                    if (leadeDataTemp.Quality == (int)quality)
                    {
                        tempCount = tempCount + 1;
                    }
                }
            }
        }

        return tempCount;
    }



    public string GetLeaderQuality(int leaderId)
    {
        // Maps the static quality of leaderId to a sprite name; unmatched qualities give an empty
        // string. Ownership and awakened state are not considered.
        string returnStr = string.Empty;
        //以后去掉，不同的武将显示条子通过武将配表的corner解决
        TDStruct.leader leadeData = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderId);
        switch (leadeData.Quality)
        {
            case (int)LeaderQuality.B:
                returnStr = "lv_b";
                break;
            case (int)LeaderQuality.A:
                returnStr = "lv_a";
                break;
            case (int)LeaderQuality.S:
                returnStr = "lv_s";
                break;
            case (int)LeaderQuality.SPlus:
                returnStr = "lv_s+";
                break;
            case (int)LeaderQuality.SS:
                returnStr = "lv_ss";
                break;
            default:
                break;
        }

        return returnStr;
    }

    public static string GetSimpleLeaderQuality(int leaderid, int AwakeLeaderId)
    {
        string returnStr = string.Empty;
        // Equal ids give the base sprite names. Differing ids give the .5 sprites for S and SPlus,
        // plain lv_ss for SS, and an empty string for B and A. Both branches read the quality from
        // leaderid's row.
        if(leaderid == AwakeLeaderId)
        {
            TDStruct.leader leadeData = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderid);
            switch (leadeData.Quality)
            {
                case (int)LeaderQuality.B:
                    returnStr = "lv_b";
                    break;
                case (int)LeaderQuality.A:
                    returnStr = "lv_a";
                    break;
                case (int)LeaderQuality.S:
                    returnStr = "lv_s";
                    break;
                case (int)LeaderQuality.SPlus:
                    returnStr = "lv_s+";
                    break;
                case (int)LeaderQuality.SS:
                    returnStr = "lv_ss";
                    break;
                default:
                    break;
            }
        }
        else
        {
            TDStruct.leader leadeData = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderid);
            switch (leadeData.Quality)
            {
                case (int)LeaderQuality.B:
                    break;
                case (int)LeaderQuality.A:
                    break;
                case (int)LeaderQuality.S:
                    returnStr = "lv_s.5";
                    break;
                case (int)LeaderQuality.SPlus:
                    returnStr = "lv_s+.5";
                    break;
                case (int)LeaderQuality.SS:
                    returnStr = "lv_ss";
                    break;
                default:
                    break;
            }
        }

        return returnStr;
    }

    public string GetSelfAwakeLeaderQuality(int leaderId)
    {
        // Runs the same two-pass scan as ShowLeaderQuality but produces sprite names. The base
        // name comes from leaderId's row, the .5 variant applies when the owned entry is awakened
        // or when leaderId is another entry's AwakeLeaderId, and the row's Corner is applied last
        // when set.
        string returnStr = string.Empty;
        //以后去掉，不同的武将显示条子通过武将配表的corner解决
        TDStruct.leader leadeData = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderId);
        switch (leadeData.Quality)
        {
            case (int)LeaderQuality.B:
                returnStr = "lv_b";
                break;
            case (int)LeaderQuality.A:
                returnStr = "lv_a";
                break;
            case (int)LeaderQuality.S:
                returnStr = "lv_s";
                break;
            case (int)LeaderQuality.SPlus:
                returnStr = "lv_s+";
                break;
            case (int)LeaderQuality.SS:
                returnStr = "lv_ss";
                break;
            default:
                break;
        }

        if (SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders != null)
        {
            for (int i = 0; i < SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders.Count; ++i)
            {
                if (SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].Id == leaderId)
                {
                    if (SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].AwakeLeaderId != leaderId)
                    {
                        // B and A keep their base names here.
                        switch (leadeData.Quality)
                        {
                            case (int)LeaderQuality.B:
                                break;
                            case (int)LeaderQuality.A:
                                break;
                            case (int)LeaderQuality.S:
                                returnStr = "lv_s.5";
                                break;
                            case (int)LeaderQuality.SPlus:
                                returnStr = "lv_s+.5";
                                break;
                            case (int)LeaderQuality.SS:
                                returnStr = "lv_ss.5";
                                break;
                            default:
                                break;
                        }
                    }
                }
                else if (SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].AwakeLeaderId == leaderId)
                {
                    // This uses the quality of the entry's own Id row, not leaderId's.
                    TDStruct.leader leadeTempData = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].Id);
                    switch (leadeTempData.Quality)
                    {
                        case (int)LeaderQuality.B:
                            break;
                        case (int)LeaderQuality.A:
                            break;
                        case (int)LeaderQuality.S:
                            returnStr = "lv_s.5";
                            break;
                        case (int)LeaderQuality.SPlus:
                            returnStr = "lv_s+.5";
                            break;
                        case (int)LeaderQuality.SS:
                            returnStr = "lv_ss.5";
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        // A nonempty Corner replaces every earlier result, including the .5 variants.
        if (!string.IsNullOrEmpty(leadeData.Corner))
        {
            returnStr = leadeData.Corner;
        }

        return returnStr;
    }

    //leader表和leaderInfoMsgs的seleLeader不一样
    //leaderinfomsgs 中的leader型显示条子是加_ex
    public string GetAwaleNextLeaderQuality(int leaderId)
    {
        // Gives the .5 sprite for S, SPlus and SS and an empty string for B and A, from leaderId's
        // row alone; ownership is not checked.
        string returnStr = string.Empty;
        TDStruct.leader leadeData = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderId);
        switch (leadeData.Quality)
        {
            case (int)LeaderQuality.B:
                break;
            case (int)LeaderQuality.A:
                break;
            case (int)LeaderQuality.S:
                returnStr = "lv_s.5";
                break;
            case (int)LeaderQuality.SPlus:
                returnStr = "lv_s+.5";
                break;
            case (int)LeaderQuality.SS:
                returnStr = "lv_ss.5";
                break;
            default:
                break;
        }

        // When Corner is set, the result becomes the fixed _ex name whatever the quality, not the
        // Corner text itself.
        if (!string.IsNullOrEmpty(leadeData.Corner))
        {
            returnStr = "lv_s+.5_ex";
        }

        return returnStr;
    }

    //返回当前时候觉醒，没有说上次，current的意思是可以解释通
    public bool IsAwakeLeader(int leaderId)
    {
        // True when an owned entry with this Id has a different AwakeLeaderId, or when another
        // entry's AwakeLeaderId equals this id. An entry whose Id and AwakeLeaderId both equal
        // leaderId takes the first branch only, so it does not count on its own.
        for (int i = 0; i < SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders.Count; ++i)
        {
            if (SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].Id == leaderId)
            {
                if (SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].AwakeLeaderId != leaderId)
                {
                    return true;
                }
            }
            else if (SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i].AwakeLeaderId == leaderId)
            {
                return true;
            }
        }

        return false;
    }

    //竞技场界面显示的没有加成，主要是用于可发的擂台炫耀
    public int GetArenaPlayerFightValue()
    {
        // Returns the pool's stored arena formation capability unchanged.
        return SingletonMgr.GetDataPool().ArenaFormationCapa;
    }

    //攻城界面显示的没有加成，主要是用于可发的擂台炫耀
    public int GetAtkPlayerFightValue()
    {
        // Returns the pool's stored attack formation capability unchanged.
        return SingletonMgr.GetDataPool().AtkFormationCapa;
    }

    private int SortSuitList(Msg.GemStone stone1, Msg.GemStone stone2)
    {
        // Comparison for List.Sort that puts higher SuitID first, so stones of one suit sit
        // together. Ties return 0, and List.Sort is not stable, so stones within a suit may end up
        // in any order.
        gemstones stoneData = GetGemStone(stone1);
        gemstones stoneData2 = GetGemStone(stone2);

        if (stoneData.SuitID > stoneData2.SuitID)
        {
            return -1;
        }
        else if (stoneData.SuitID < stoneData2.SuitID)
        {
            return 1;
        }

        return 0;
    }

    public int CheckSuit(int leaderId, List<Msg.GemStone> StoneList = null)
    {
        // Returns the SuitID of a suit the leader has completed, or 0. A null list falls back to
        // the pool's mGemStoneList.
        if(StoneList == null)
        {
            StoneList = SingletonMgr.GetDataPool().mGemStoneList;
        }
        List<Msg.GemStone> leaderGemList = new List<Msg.GemStone>();
        for (int i = 0; i < StoneList.Count; ++i)
        {
            if (leaderId == StoneList[i].LeaderId)
            {
                leaderGemList.Add(StoneList[i]);
            }
        }

        leaderGemList.Sort(SortSuitList);

        // The first pass counts pairs of stones sharing a suit. Three stones of one suit that all
        // meet the star rule give 3 pairs, while two give only 1. Fewer than 3 pairs in total
        // return 0 before the second pass.
        int suitCount = 0;
        for (int i = 0; i < leaderGemList.Count; ++i)
        {
            gemstones stoneData = GetGemStone(leaderGemList[i]);
            for (int j = i+1; j < leaderGemList.Count; ++j)
            {
                gemstones stoneData2 = GetGemStone(leaderGemList[j]);
                if(stoneData.SuitID == stoneData2.SuitID)
                {
                    gemsuit suitData = Tuner.Data.TDRoot.
                        getTable("gemsuit").GetStruct<TDStruct.gemsuit>(stoneData.SuitID);
                    // Only the earlier stone of each pair is tested against SuitStarOpen.
                    if (stoneData.StarLevel >= suitData.SuitStarOpen)
                    {
                        ++suitCount;
                    }
                }
            }
        }

        if (suitCount < 3)
        {
            return 0;
        }

        //成套的星级有要求
        suitCount = 0;
        // The second pass counts qualifying stones per suit run, comparing each stone's own Star
        // with every gemsuit row of its suit.
        gemsuit[] suitData2 = Tuner.Data.TDRoot.
                        getTable("gemsuit").GetAllStruct<gemsuit>();
        // Two or fewer stones cannot hold three of a suit, so they go straight to the final 0.
        if (leaderGemList.Count > 2)
        {
            int lastSuitId = int.MinValue;
            for (int i = 0; i < leaderGemList.Count; ++i)
            {
                gemstones stoneData = GetGemStone(leaderGemList[i]);
                // Stones are sorted by suit, so the count restarts at each new suit.
                if (stoneData.SuitID != lastSuitId)
                {
                    suitCount = 0;
                    lastSuitId = stoneData.SuitID;
                }
                for (int k = 0; k < suitData2.Length; k++)
                {
                    if (stoneData.SuitID == suitData2[k].ID)
                    {
                        // This uses the message's Star, while the first pass used the table
                        // StarLevel. GetGemStone matches rows on both values, so they agree for
                        // any resolved stone.
                        if (leaderGemList[i].Star >= suitData2[k].SuitStarOpen)
                        {
                            ++suitCount;

                            // The id returned is that of the first suit with three qualifying
                            // stones.
                            if (suitCount > 2)
                            {
                                return stoneData.SuitID;
                            }
                        }
                    }
                }
            }
        }

        // No suit reached three qualifying stones.
        return 0;
    }

    public gemstones GetGemStone(Msg.GemStone value)
    {
        // Finds the gemstones row for a stone's GemStoneId and Star. The scan runs from the end,
        // so the last matching row wins. A null stone or no match gives null.
        if(value == null)
        {
            return null;
        }

        gemstones ret = null;
        //lvup#stone_lvup 阵法宝石石头升级
        gemstones[] gemArray = Tuner.Data.TDRoot.getTable("gemstones").GetAllStruct<gemstones>();
        for(int i = gemArray.Length - 1;i >= 0; i--)
        {
            if (value.GemStoneId == gemArray[i].ItemID && value.Star == gemArray[i].StarLevel)
            {
                ret = gemArray[i];
                break;
            }
        }

        return ret;
    }

    public gemstones GetGemStone(int gemitemid, int star)
    {
        // Same search as the overload above, taking the item id and star directly instead of a
        // message.
        gemstones ret = null;
        //lvup#stone_lvup 阵法宝石石头升级
        gemstones[] gemArray = Tuner.Data.TDRoot.getTable("gemstones").GetAllStruct<gemstones>();
        for (int i = gemArray.Length - 1; i >= 0; i--)
        {
            if (gemitemid == gemArray[i].ItemID && star == gemArray[i].StarLevel)
            {
                ret = gemArray[i];
                break;
            }
        }

        return ret;
    }

    public string GetLeaerElement(int ElementId)
    {
        // Returns the property row's Des wrapped in a color tag chosen by ElementId 1 to 5 and
        // closed with [-]. Other ids get no opening tag but still end with [-].
        property propertyData2 = Tuner.Data.TDRoot.getTable("property").GetStruct<property>(ElementId);
        string color = string.Empty;
        switch (ElementId)
        {
            case 1:
                color = "[c0250c]";
                break;
            case 2:
                color = "[0594d5]";
                break;
            case 3:
                color = "[21a318]";
                break;
            case 4:
                color = "[e7a21c]";
                break;
            case 5:
                color = "[7e0c96]";
                break;
            default:
                break;
        }
        return color + propertyData2.Des + "[-]";
    }

    //以下是历史撒娇，因为第一版的LG武士有两个卡，第二个卡创建是才创建数据
    public bool IsLGLeader(int leaderID)
    {
        // True when the id appears in either column of any leader_LG row, so both the base card
        // and the LG card count.
        leader_LG[] leaderLGArray = Tuner.Data.TDRoot.getTable("leader_LG").
                                           GetAllStruct<leader_LG>();
        for (int i = 0; i < leaderLGArray.Length; i++)
        {
            if (leaderLGArray[i].LeaderId == leaderID || leaderLGArray[i].LeaderId_LG == leaderID)
            {
                return true;
            }
        }

        return false;
    }

    public bool SelfLeaderIsLG_wth(int leaderID)
    {
        // Only LgStep 2 or above counts. LeaderRealQuanlity is not checked here, unlike in
        // IsBreakLG.
        Msg.LeaderInfo leaderInfoMsg = GetMsgLeaderInfo(leaderID);
        if(leaderInfoMsg != null)
        {
            //服务器是双卡单行，真卡才有lgstep==2，这个数据和realquanlity一样，最好是统一
            if (leaderInfoMsg.LgStep >= 2)
            {
                return true;
            }

            return false;
        }
        else
        {
            return false;
        }
    }

    public bool IsAchieveCondition(int LeaderId)
    {
        // Default-value row 226 holds two thresholds in value4: index 0 is compared with
        // LeaderLevel and index 1 with Star. Example: thresholds 60 and 5 pass a level 60, star 5
        // leader and fail a level 59 one.
        default_value config = Tuner.Data.TDRoot.getTable("default_value").GetStruct<default_value>(226);
        Msg.LeaderInfo info = GetMsgLeaderInfo(LeaderId);

        if (info.LeaderLevel >= config.value4[0] && info.Star >= config.value4[1])
        {
            return true;
        }

        return false;
    }

    public bool IsBreakLG(Msg.LeaderInfo info)
    {
        if(info != null)
        {
            // A null info gives false. Otherwise LgStep exactly 2, or an SS real quality, counts
            // as broken; LgStep 1 alone does not, although GetLeaderSelfGifts already adds LG
            // talents at step 1.
            if (info.LgStep == 2 || info.LeaderRealQuanlity == (int)LeaderQuality.SS)
            {
                return true;
            }
        }

        return false;
    }

    public TDStruct.leader GetLgLeaderTdStruct(Msg.LeaderInfo info)
    {
        // Starts from the base leader row. For a broken leader it switches to the row of
        // LeaderId_LG from the first leader_LG row whose LeaderId matches; no such row, or an LG
        // id of 0, keeps the base row.
        TDStruct.leader leaderData = Tuner.Data.TDRoot.getTable("leader").GetStruct<leader>(info.Id);
        //没有突破等级，使用原始数据
        if (IsBreakLG(info))
        {
            int lgId =0;
            leader_LG[] leaderLGArray = Tuner.Data.TDRoot.getTable("leader_LG").
                                               GetAllStruct<leader_LG>();
            for (int i = 0; i < leaderLGArray.Length; i++)
            {
                if (leaderLGArray[i].LeaderId == info.Id)
                {
                    lgId = leaderLGArray[i].LeaderId_LG;
                    break;
                }
            }

            if (lgId !=0)
            {
                leaderData = Tuner.Data.TDRoot.getTable("leader").GetStruct<leader>(lgId);
            }
        }

        return leaderData;
    }

    /// <summary>
    /// 使用新表取对应leaderlvl/breakLvl的的数据
    /// </summary>
    /// <returns></returns>
    public leader_coin GetLeaderCoin(Msg.LeaderInfo info, bool IsGetNextLevelData = false)
    {
        leader_coin returnLevelData = null;
        leader_coin[] all = Tuner.Data.TDRoot.getTable("leader_coin").
                                         GetAllStruct<leader_coin>();

        // IsGetNextLevelData adds 1 to the level searched, so level 20 looks up Lv 21.
        int nextLevelNum = 0;
        if (IsGetNextLevelData)
        {
            nextLevelNum = 1;
        }

        // SS heroes match Quality SS rows and other heroes match Quality 0 rows, at the level
        // plus 1 when the next level is asked for. Past the last level the result is
        // null.
        for (int i = 0; i < all.Length; i++)
        {
            if (info.LeaderRealQuanlity== (int)LeaderQuality.SS
    && info.LeaderLevel + nextLevelNum == all[i].Lv
    && all[i].Quality == (int)LeaderQuality.SS)
            {
                returnLevelData = all[i];
                break;
            }
            else if (info.LeaderRealQuanlity != (int)LeaderQuality.SS
    && info.LeaderLevel + nextLevelNum == all[i].Lv
    && all[i].Quality == 0)
            {
                returnLevelData = all[i];
                break;
            }
        }

        return returnLevelData;
    }

    /// <summary>
    /// 使用新表取对应leaderlvl/breakLvl的的数据
    /// </summary>
    /// <returns></returns>
    public leader_coin GetLeaderCoin(int LeaderLevel, int quality)
    {
        leader_coin returnLevelData = null;
        leader_coin[] all = Tuner.Data.TDRoot.getTable("leader_coin").
                                         GetAllStruct<leader_coin>();
        // Every quality but SS maps to the shared Quality 0 rows. For example, quality S at level
        // 10 finds the Lv 10 row with Quality 0. No match gives null.
        if(quality != (int)LeaderQuality.SS)
        {
            quality = 0;
        }
        for (int i = 0; i < all.Length; i++)
        {
            if (all[i].Lv == LeaderLevel
                && all[i].Quality == quality)
            {
                returnLevelData = all[i];
                break;
            }
        }

        return returnLevelData;
    }

    public string StarName(Msg.LeaderInfo info)
    {
        // Leaders broken per IsBreakLG use the huanstar sprite.
        if (IsBreakLG(info))
        {
            return "huanstar";
        }
        else
        {
            return "star";
        }
    }

    //这个表不完整，有的技能就读取不出来，数据有问题，趁机改下问题。
    /// <summary>
    /// This function is just to select data.But I am not sure there maybe has a relat
    /// between the return value.
    /// </summary>
    /// <returns></returns>
    public talent_skill GetTalentSkill(int id, int level)
    {
        // Linear scan of the whole talent_skill table for the first row with this giftId and
        // level. It returns null when none matches, so callers need to check the result.
        talent_skill[] talenSkillArray = Tuner.Data.TDRoot.getTable("talent_skill").
                                            GetAllStruct<talent_skill>();
        talent_skill returnTalentSkill = null;
        for (int i = 0; i < talenSkillArray.Length; i++)
        {
            if (talenSkillArray[i].giftId == id && talenSkillArray[i].level == level)
            {
                returnTalentSkill = talenSkillArray[i];
                break;
            }
        }

        return returnTalentSkill;
    }

    public bool IsActiveHuan()
    {
        bool isAcitveHuan = false;
        // Compares value2 of default-value row 228 with the string "1" exactly; any other text
        // leaves the result false.
        TDStruct.default_value config = Tuner.Data.TDRoot.getTable("default_value").
                                    GetStruct<TDStruct.default_value>(228);
        if (config.value2 == "1")
        {
            isAcitveHuan = true;
        }

        return isAcitveHuan;
    }

    public List<int> GetGodSoulSkill(int leaderid)
    {
        // Collects passiveSkill1 ids from god souls attached to the leader. A GodSoul row with
        // equipType -1 grants its skill unconditionally; any other equipType grants it only if one
        // of the leader's equips has that equipType in the equip table. Ids are not de-duplicated
        // across souls.
        List<int> returnSkill = new List<int>();
        for (int i = 0; i < SingletonMgr.GetDataPool().m_godSoulDataMgr.m_SoulCaliburInfos.Count; ++i)
        {
            Msg.SoulCalibur godsoulMsg = SingletonMgr.GetDataPool().m_godSoulDataMgr.m_SoulCaliburInfos[i];
            if (leaderid == godsoulMsg.LeaderId)
            {
                //global 神格表
                TDStruct.GodSoul godSoul = Tuner.Data.TDRoot.getTable("GodSoul").GetStruct<TDStruct.GodSoul>(godsoulMsg.Type);
                if (godSoul.passiveSkill1 != 0)
                {
                    if (godSoul.equipType == -1)
                    {
                        returnSkill.Add(godSoul.passiveSkill1);
                    }
                    else
                    {
                        for (int j = 0; j < SingletonMgr.GetDataPool().m_equipDataMgr.EquipInfos.Count; j++)
                        {
                            if (SingletonMgr.GetDataPool().m_equipDataMgr.EquipInfos[j].LeaderId == leaderid)
                            {
                                equip leaderEquip = Tuner.Data.TDRoot.getTable("equip").GetStruct<equip>(SingletonMgr.GetDataPool().m_equipDataMgr.EquipInfos[j].Type);
                                if (leaderEquip.equipType == godSoul.equipType)
                                {
                                    returnSkill.Add(godSoul.passiveSkill1);
                                    // Stops after the first fitting equip, so one soul adds its
                                    // skill at most once.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        return returnSkill;
    }

    //skill 改成talenskill后有其他情况
    /// <summary>
    /// Gets the talent skill des.
    /// </summary>
    /// <param name="talentSkillData">Talent skill data.</param>
    /// <param name="IsOpen">Is open. 开启时数值显示为彩色</param>
    public string GetTalentSkillDes(TDStruct.talent_skill talentSkillData, bool IsOpen)
    {
        // Builds display text from des in three substitutions: & becomes value2, $ becomes the
        // first number in value, and the first # becomes rate[0]. NumType 2 shows values
        // multiplied by 100 with a % sign.
        string showText = string.Empty;
            string strValue = string.Empty;
            string returnValue = string.Empty;

            // Example: NumType 2 with value2 0.5 shows 50%, so "up &" becomes "up 50%".
            if (talentSkillData.NumType == 2)
            {
                float valueFloat = talentSkillData.value2;
                valueFloat = valueFloat * 100;
                strValue = valueFloat.ToString() + "%";
            }
            else
            {
                strValue = talentSkillData.value2.ToString();
            }
            returnValue = talentSkillData.des.Replace("&", strValue);

            if (returnValue.Contains("$"))
            {
                //values=buff:val,type#val,type  values=emission:val,type#val,type
                string[] valueSplitType = talentSkillData.value.ToString().Split('|');
                // Only the first comma field of the first | segment of value is read. A failed
                // parse is logged and leaves 0.
                string[] typeAndValue = valueSplitType[0].Split(',');

                //表达型真是混乱
                string valueShowReal = typeAndValue[0];
                bool isPositive = true;
                float floatValue = 0;
                if (!float.TryParse(valueShowReal, out floatValue))
                {
                    UnityEngine.Debug.Log("TryParse Error ====  " + talentSkillData.Id);
                }
                // The sign is removed from the number shown and kept in isPositive, which only
                // picks the color when IsOpen. Example: -0.5 with NumType 2 shows 50%.
                if (floatValue < 0)
                {
                    floatValue = -floatValue;
                    isPositive = false;
                }
                valueShowReal = floatValue.ToString();

                if (talentSkillData.NumType == 2)
                {
                    float floatValue2 = 0;
                    float.TryParse(valueShowReal, out floatValue2);
                    valueShowReal = (floatValue2 * 100).ToString() + "%";
                       
                }

                // When open, the sign-colored number is wrapped again in [00FF00], so the shown
                // text carries two nested color tags.
                if (IsOpen)
                {
                    if (isPositive)
                    {
                        valueShowReal = "[73CF39]" + valueShowReal + "[-]";
                    }
                    else
                    {
                    valueShowReal = "[F2421B]" + valueShowReal + "[-]";
                        
                    }

                    showText = returnValue.Replace("$", "[00FF00]" + valueShowReal + "[-]");
                }
                else
                {
                    showText = returnValue.Replace("$", valueShowReal);
                }
            }
            else
            {
                showText = returnValue;
            }

        // Only the text before and after the first # is kept around rate[0] shown as a percentage;
        // anything after a second # is dropped. Example: rate[0] 0.25 with IsOpen false turns
        // "A#B" into "A25%B".
        string[] chanceValueAndDes = showText.Split('#');
        if (chanceValueAndDes.Length > 1)
        {
            if (IsOpen)
            {
                showText = chanceValueAndDes[0] + "[00FF00]" + (talentSkillData.rate[0] * 100).ToString() + "%[-]" + chanceValueAndDes[1];
            }
            else
            {
                showText = chanceValueAndDes[0] + (talentSkillData.rate[0] * 100).ToString() + "%" + chanceValueAndDes[1];   
            }
        }

        return showText;
    }
}
