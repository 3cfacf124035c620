/// <summary>
/// While active, the target shows the model named in param in place of its own.
/// </summary>
public class PassiveSkillChangeMesh : PassiveSkillEffectBase
{
    private int m_effectId;

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        string prefabPath = AstarBattleHelper.ConvertEffectPrefabNameToPrefabPath(m_effectParam.m_param);
        m_effectId = m_battleModule.GetEffectMgr().PlayContinueEffect(unitId, prefabPath, float.MaxValue, true, true);
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        m_battleModule.GetEffectMgr().StopPlay3dEffect(m_effectId);
    }
}
