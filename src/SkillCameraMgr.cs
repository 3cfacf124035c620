/*
 * Moves the main battle camera for skill presentation, using CameraMove components registered with
 * the battle camera control. One method frames a team using the prepare height and angles, one
 * frames a skill point using the skill height and angles, and one moves to an explicit pose. Each
 * does nothing unless m_isUseFul is set and the battle logic reports IsSkillMoveCamera.
 */
using UnityEngine;
using Tuner;
using Tuner.Data;
public class SkillCameraMgr
{
    /// <summary>
    /// These fields are static, so the values Init reads are shared by every instance. The three
    /// prepare values are only defaults until Init replaces them.
    /// </summary>
    public static float m_prepareSkillHeight = 65f;
    public static float m_endREulerX = 55f;
    public static float m_endCameraPosWithTargetPosTheta = 53f;
    public static float m_skillHeight = 30f;
    public static float m_skillEndEulerX = 30f;
    public static float m_skillEndCameraPosWithTargetPosTheta = 30f;
    private ModuleAstarBattle m_battleModule;
    private bool m_isUseFul = true;
    public SkillCameraMgr()
    {
    }
    public void Init(ModuleAstarBattle battleModule)
    {
        m_battleModule = battleModule;
        // default_value rows 167, 168 and 169 supply value3 for the prepare height, pitch and
        // sight angle. The skill-point values are not loaded here.
        TDStruct.default_value heightStr = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(167);
        m_prepareSkillHeight = heightStr.value3;
        TDStruct.default_value eulerStr = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(168);
        m_endREulerX = eulerStr.value3;
        TDStruct.default_value degreeStr = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(169);
        m_endCameraPosWithTargetPosTheta = degreeStr.value3;
    }
    public void SkillMoveCameraToLookAtTeamPos(Vector3 targetPos, float time)
    {
        if (!m_isUseFul) {
            return;
        }
        if (!m_battleModule.GetLogic().IsSkillMoveCamera()) {
            return;
        }
        Vector3 cameraPos = Vector3.zero;
        ModuleAstarBattle battleModule = SingletonMgr.GetModuleMgr().GetModuleBattle();
        Camera cameraMain = battleModule.GetMainCamera();
        Quaternion rote = Quaternion.Euler(new Vector3(m_endREulerX, 0f, 0f));
        // The horizontal offset is height / tan(angle). With the defaults 65 and 53° it is about
        // 49.0, which places the camera at height 65 and 49 units toward -z from the target.
        float Lxz = m_prepareSkillHeight / Mathf.Tan(Mathf.Deg2Rad * m_endCameraPosWithTargetPosTheta);
        cameraPos = targetPos;
        cameraPos.z -= Lxz;
        cameraPos.y = m_prepareSkillHeight;
        CameraMove cameraMove = cameraMain.gameObject.AddComponent<CameraMove>();
        battleModule.GetCameraMgr().GetBattleCameraControl().AddNewControl(cameraMove);
        cameraMove.Go(cameraPos, rote, time, false, 0f, null);
    }
    /// <summary>
    /// When a guard returns early, callfun is never invoked, so a caller waiting on it gets no
    /// signal.
    /// </summary>
    public void SkillMoveCameraToLookAtSkillPos(Vector3 targetPos, float time, CameraMove.CallCameraMoveFinish callfun)
    {
        if (!m_isUseFul) {
            return;
        }
        if (!m_battleModule.GetLogic().IsSkillMoveCamera()) {
            return;
        }
        Vector3 cameraPos = Vector3.zero;
        ModuleAstarBattle battleModule = SingletonMgr.GetModuleMgr().GetModuleBattle();
        Camera cameraMain = battleModule.GetMainCamera();
        Quaternion rote = Quaternion.Euler(new Vector3(m_skillEndEulerX, 0f, 0f));
        // With the initial values of 30 and 30°, the offset is 30 / tan 30° ≈ 52.0 behind the
        // target along z, at height 30.
        float Lxz = m_skillHeight / Mathf.Tan(Mathf.Deg2Rad * m_skillEndCameraPosWithTargetPosTheta);
        cameraPos = targetPos;
        cameraPos.z -= Lxz;
        cameraPos.y = m_skillHeight;
        CameraMove cameraMove = cameraMain.gameObject.AddComponent<CameraMove>();
        battleModule.GetCameraMgr().GetBattleCameraControl().AddNewControl(cameraMove);
        Debug.Log("SkillMoveCameraToLookAtSkillPos " + cameraPos + " " + rote + " " + time);
        cameraMove.Go(cameraPos, rote, time, false, 0f, callfun);
    }
    public void SkillMoveCameraToPos(Vector3 cameraPos, Quaternion rotate, float time)
    {
        if (!m_isUseFul) {
            return;
        }
        if (!m_battleModule.GetLogic().IsSkillMoveCamera()) {
            return;
        }
        ModuleAstarBattle battleModule = SingletonMgr.GetModuleMgr().GetModuleBattle();
        CameraMove cameraMove = battleModule.GetMainCamera().gameObject.AddComponent<CameraMove>();
        battleModule.GetCameraMgr().GetBattleCameraControl().AddNewControl(cameraMove);
        cameraMove.Go(cameraPos, rotate, time, false, 0f, null);
    }
}
