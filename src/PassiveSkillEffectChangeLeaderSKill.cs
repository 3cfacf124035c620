/// <summary>
/// While active, the target casts the skill whose skillnew row is named in param instead of its
/// own.
/// </summary>
public class PassiveSkillEffectChangeLeaderSKill : PassiveSkillEffectBase
{
    private TDStruct.skillnew m_oldSkill;

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        m_oldSkill = unit.GetSkillData();
        unit.SetSkillData(Tuner.Data.TDRoot.getTable("skillnew").GetStruct<TDStruct.skillnew>(int.Parse(m_effectParam.m_param)));
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).SetSkillData(m_oldSkill);
    }
}
