/// <summary>
/// On activation, sets the activated unit's side-wide FurinkazanAdd to m_value1, replacing any
/// earlier value rather than adding to it; this class does not reset it on deactivation.
/// </summary>
public class PassiveSkillEffectFurinkazanAdd : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        this.m_battleModule.getSideInfoWithSide(unitInAndOutBattle.SideId).FurinkazanAdd = this.m_effectParam.m_value1;
    }
}
