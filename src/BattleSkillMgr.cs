using UnityEngine;

/// <summary>
/// The battle's skill state: the helper that picks skill targets, and the camera pose a skill's
/// camera move returns to.
/// </summary>
public class BattleSkillMgr
{
    public bool m_isOutterControlEndCamera;
    public Vector3 m_cacheCameraPos;
    public Quaternion m_cacheCameraRotate = Quaternion.identity;
    private BattleSkillHelper m_skillHelper = new BattleSkillHelper();

    public void Init(ModuleAstarBattle battleModule)
    {
        m_skillHelper.Init(battleModule);
    }

    public BattleSkillHelper GetSkillHelper()
    {
        return m_skillHelper;
    }
}
