/// <summary>
/// Takes all of the target's sunlight.
/// </summary>
public class PassiveSkillEffectClearSun : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).GetUnitBattleCalculateInfo().setSunlightNum(0);
    }
}
