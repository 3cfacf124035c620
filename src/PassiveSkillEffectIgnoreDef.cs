/// <summary>
/// The unit's attacks ignore value1 of the target's defence (a flat amount or a percent) while
/// active.
/// </summary>
public class PassiveSkillEffectIgnoreDef : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (IsPercent())
        {
            info.m_ignoreTargetDefPercent += Value(isAdd);
        }
        else
        {
            info.m_ignoreTargetDefNum += Value(isAdd);
        }
    }
}
