/// <summary>
/// The hp loss of PassiveSkillEffectReduceTotalHpPercent, on buildings only.
/// </summary>
public class PassiveSkillEffectReduceTotalHpPercentBuilding : PassiveSkillEffectReduceTotalHpPercent
{
    protected override float GetHpChange(UnitBase des)
    {
        if (des.m_unitType != UnitType.Building)
        {
            return 0;
        }
        return base.GetHpChange(des);
    }
}
