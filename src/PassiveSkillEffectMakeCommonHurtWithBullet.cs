/// <summary>
/// The hit of PassiveSkillEffectMakeCommonHurt, shown as a shot (the effect named in param) flying
/// from the source to the target at value2 units a second.
/// </summary>
public class PassiveSkillEffectMakeCommonHurtWithBullet : PassiveSkillEffectMakeCommonHurt
{
    protected override void SetActive(int unitId)
    {
        UnitBase src = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        string prefabPath = AstarBattleHelper.ConvertEffectPrefabNameToPrefabPath(m_effectParam.m_param);
        m_battleModule.GetEffectMgr().PlayTrackTargetEffect(m_srcUnitIndex, unitId, prefabPath, m_effectParam.m_value2, src.LogicPos);
        base.SetActive(unitId);
    }
}
