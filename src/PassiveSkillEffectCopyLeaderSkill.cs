/*
 * Copies chosen talent skills from same-side leader units onto the source unit as extra passive
 * skills. m_param is comma-separated, and from index 2 on each entry reads
 * "leaderKey|skillId|skillId...". For each entry, the first matching same-side unit supplies any
 * listed skills it holds, with their current level and state. SetActive adds each copy through the
 * passive skill manager and stores the returned ids in m_list. SetDeactive removes exactly those
 * ids and clears the list, so activations and deactivations must pair.
 */
using System.Collections.Generic;
using TDStruct;
using Tuner.Data;
using UnityEngine;

public class PassiveSkillEffectCopyLeaderSkill : PassiveSkillEffectBase
{
    /// <summary>
    /// Holds the ids returned by AddPassiveSkill, which are the only handle used to remove the
    /// copied skills later.
    /// </summary>
    private List<int> m_list = new List<int>();

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        string[] array = m_effectParam.m_param.Split(new char[]
        {
            ','
        });
        UnitBase unitInAndOutBattle = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        List<TalentSkillClient> list = new List<TalentSkillClient>();
        // Entries 0 and 1 of m_param are not read by this loop.
        for (int i = 2; i < array.Length; i++)
        {
            string[] fields = array[i].Split(new char[]
            {
                '|'
            });
            int num = int.Parse(fields[0]);
            List<UnitBase> unitList = m_battleModule.GetUnitMgr().GetUnitList();
            // The scan starts at index 1, so the unit at index 0 of the list is never checked as a
            // copy source.
            for (int j = 1; j < unitList.Count; j++)
            {
                if (unitList[j].SideId == unitInAndOutBattle.SideId)
                {
                    // A unit matches when either its LeaderId or its LeaderOriginType equals the
                    // entry's key.
                    if (unitList[j].LeaderId == num || unitList[j].LeaderOriginType == num)
                    {
                        // For each listed skill id, at most one held talent skill is copied,
                        // because of the inner break. Ids the leader does not hold are skipped
                        // without error.
                        for (int k = 1; k < fields.Length; k++)
                        {
                            for (int l = 0; l < unitList[j].m_battleUnitInfo.m_talentSkill.Count; l++)
                            {
                                if (unitList[j].m_battleUnitInfo.m_talentSkill[l].Id == int.Parse(fields[k]))
                                {
                                    TalentSkillClient talentSkillClient = new TalentSkillClient();
                                    talentSkillClient.Id = unitList[j].m_battleUnitInfo.m_talentSkill[l].Id;
                                    talentSkillClient.Level = unitList[j].m_battleUnitInfo.m_talentSkill[l].Level;
                                    talentSkillClient.State = unitList[j].m_battleUnitInfo.m_talentSkill[l].State;
                                    talentSkillClient.m_skillName = unitList[j].m_battleUnitInfo.m_talentSkill[l].m_skillName;
                                    list.Add(talentSkillClient);
                                    break;
                                }
                            }
                        }
                        // Only the first matching unit in list order supplies skills, even if
                        // several units share the key.
                        break;
                    }
                }
            }
        }
        for (int m = 0; m < list.Count; m++)
        {
            // The row key is Id * 100 + Level. Example: skill 1203 at level 4 reads row 120304.
            talent_skill @struct = TDRoot.getTable("talent_skill").GetStruct<talent_skill>(list[m].Id * 100 + list[m].Level);
            m_list.Add(m_battleModule.GetPassiveSkillMgr().AddPassiveSkill(m_srcUnitIndex, @struct));
        }
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        for (int i = 0; i < m_list.Count; i++)
        {
            m_battleModule.GetPassiveSkillMgr().RemovePassiveSkill(m_srcUnitIndex, m_list[i]);
        }
        m_list.Clear();
    }
}
