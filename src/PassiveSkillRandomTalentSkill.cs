using System.Collections.Generic;

/// <summary>
/// While active, the target carries one more passive skill: a talent_skill row picked at random
/// from those listed in param.
/// </summary>
public class PassiveSkillRandomTalentSkill : PassiveSkillEffectBase
{
    private int m_instanceId;

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        TDStruct.talent_skill talentData = Tuner.Data.TDRoot.getTable("talent_skill").GetStruct<TDStruct.talent_skill>(GetTalentSkillId());
        m_instanceId = m_battleModule.GetPassiveSkillMgr().AddPassiveSkill(unitId, talentData);
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        m_battleModule.GetPassiveSkillMgr().RemovePassiveSkill(unitId, m_instanceId);
    }

    protected virtual int GetTalentSkillId()
    {
        List<int> idList = GUtil.ConvertStrToIntList(m_effectParam.m_param);
        return idList[LogicRandom.Random(0, idList.Count)];
    }
}
