/*
 * Briefly points the main camera at a spot and later returns it. MoveCameraToLookAtTeamPos caches
 * the current pose and starts a CameraMove. OnRealTimeUpdate, fed real-time deltas, waits until
 * beginRestoreTime has passed since that call, then starts a second CameraMove back to the cached
 * pose over restoreTime.
 */
using UnityEngine;
using Tuner;
public class EnemyAppearCameraMgr
{
    public EnemyAppearCameraMgr()
    {
    }
    private bool m_isPlay;
    private float m_accTime;
    private float m_beginRestoreTime;
    private float m_restoreTime;
    private float m_prepareSkillHeight = 20f;
    private float m_endREulerX = 20f;
    private float m_endCameraPosWithTargetPosTheta = 23f;
    private Vector3 m_cacheCameraPos = Vector3.zero;
    private Quaternion m_cacheCameraRotate = Quaternion.identity;
    public void MoveCameraToLookAtTeamPos(Vector3 targetPos, float moveCameraTime, float beginRestoreTime, float restoreTime)
    {
        m_isPlay = true;
        m_accTime = 0;
        m_beginRestoreTime = beginRestoreTime;
        m_restoreTime = restoreTime;
        Vector3 cameraPos = Vector3.zero;
        ModuleAstarBattle battleModule = SingletonMgr.GetModuleMgr().GetModuleBattle();
        Camera cameraMain = battleModule.GetMainCamera();
        Quaternion rote = Quaternion.Euler(new Vector3(m_endREulerX, 0f, 0f));
        // The camera sits at height 20, behind the target along -z: Lxz = 20 / tan 23° ≈ 47.1, so
        // a target at height 0 is seen 23° below horizontal while the camera itself pitches 20°
        // down.
        float Lxz = m_prepareSkillHeight / Mathf.Tan(Mathf.Deg2Rad * m_endCameraPosWithTargetPosTheta);
        cameraPos = targetPos;
        cameraPos.z -= Lxz;
        cameraPos.y = m_prepareSkillHeight;
        // A second call before the restore re-caches whatever pose the camera has at that moment.
        m_cacheCameraPos = cameraMain.transform.position;
        m_cacheCameraRotate = cameraMain.transform.rotation;
        //这里进行状态管理
        CameraMove cameraMove = cameraMain.gameObject.AddComponent<CameraMove>();
        battleModule.GetCameraMgr().GetBattleCameraControl().AddNewControl(cameraMove);
        cameraMove.Go(cameraPos, rote, moveCameraTime, false, 0f, null);
    }
    public void OnRealTimeUpdate(float delta)
    {
        if (m_isPlay) {
            m_accTime += delta;
            if (m_accTime >= m_beginRestoreTime) {
                m_isPlay = false;
                SkillMoveCameraToPos(m_cacheCameraPos, m_cacheCameraRotate, m_restoreTime);
            }
        }
    }
    private void SkillMoveCameraToPos(Vector3 cameraPos, Quaternion rotate, float time)
    {
        ModuleAstarBattle battleModule = SingletonMgr.GetModuleMgr().GetModuleBattle();
        CameraMove cameraMove = battleModule.GetMainCamera().gameObject.AddComponent<CameraMove>();
        battleModule.GetCameraMgr().GetBattleCameraControl().AddNewControl(cameraMove);
        cameraMove.Go(cameraPos, rotate, time, false, 0f, null);
    }
}
