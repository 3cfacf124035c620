/// <summary>
/// 长枪兵和盾兵抵挡敌人优先度增加
/// </summary>
public class PassiveSkillEffectSpearmanFeature : PassiveSkillEffectBase
{
    public PassiveSkillEffectSpearmanFeature()
    {
    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        // The flag is set on the source cast to AstarTeam; nothing in this class ever clears it.
        UnitBase src = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        UnitBase des = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desUnitIndex);

        (src as AstarTeam).ActiveArmyFeature = true;
    }
}
