/// <summary>
/// While active, the target's model grows (value1 0) or shrinks (value1 1) by the factor value2.
/// </summary>
public class PassiveSkillEffectToBigOrSmall : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        Scale(unitId, GetScale());
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        Scale(unitId, 1 / GetScale());
    }

    private float GetScale()
    {
        return m_effectParam.m_value1 == 0 ? m_effectParam.m_value2 : 1 / m_effectParam.m_value2;
    }

    private void Scale(int unitId, float scale)
    {
        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        unit.transform.localScale = unit.transform.localScale * scale;
    }
}
