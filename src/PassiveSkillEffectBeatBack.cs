/// <summary>
/// Throws the target value1 back, away from the source.
/// </summary>
public class PassiveSkillEffectBeatBack : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase src = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        UnitBase des = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        des.LogicPos += (des.LogicPos - src.LogicPos).normalized * m_effectParam.m_value1;
        des.transform.position = des.LogicPos;
    }
}
