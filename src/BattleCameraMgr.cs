/*
 * Holds the battle's camera helpers: the enemy-appear manager and camera control are built with
 * this object, while the skill camera manager is created on first request. Real-time render ticks
 * are forwarded only to the enemy-appear manager.
 */
using UnityEngine;
public class BattleCameraMgr
{
    private SkillCameraMgr m_skillCameraMgr;
    private EnemyAppearCameraMgr m_enemyAppearCameraMgr = new EnemyAppearCameraMgr();
    private BattleCameraControl m_battleCameraControl = new BattleCameraControl();
    private ModuleAstarBattle m_battleModule;
    public BattleCameraMgr()
    {
    }
    public void Init(ModuleAstarBattle battleModule)
    {
        m_battleModule = battleModule;
    }
    /// <summary>
    /// Init must run before the first call here, because the lazily built SkillCameraMgr is
    /// initialised with whatever module was stored at that moment.
    /// </summary>
    public SkillCameraMgr GetSkillCameraMgr()
    {
        if (m_skillCameraMgr == null) {
            m_skillCameraMgr = new SkillCameraMgr();
            m_skillCameraMgr.Init(m_battleModule);
        }
        return m_skillCameraMgr;
    }
    public EnemyAppearCameraMgr GetEnemyAppearCameraMgr()
    {
        return m_enemyAppearCameraMgr;
    }
    public BattleCameraControl GetBattleCameraControl()
    {
        return m_battleCameraControl;
    }
    public void OnRealTimeRenderUpdate(float delta)
    {
        m_enemyAppearCameraMgr.OnRealTimeUpdate(delta);
    }
}
