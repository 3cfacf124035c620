using UnityEngine;

/// <summary>
/// A skill's buff laid on an area: when it is laid, every living team in the area on the side the
/// buff is for gets it; the area and its looping effect go when its time is up.
/// </summary>
public class AreaBuff : MonoBehaviour
{
    private const float m_radius = 10f;
    private ModuleAstarBattle m_battleModule;
    private int m_effectId;

    public void Init(int srcTeamId, Vector3 centerPos, BufferParam bufferParam, int effectId, float duringTime)
    {
        m_battleModule = SingletonMgr.GetModuleMgr().GetModuleBattle();
        m_effectId = effectId;
        transform.position = centerPos;
        UnitBase srcUnit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(srcTeamId);
        bool isBad = BufferMgr.IsBadBuff(bufferParam.m_bufferType);
        foreach (AstarTeam team in m_battleModule.GetUnitMgr().GetTeamList())
        {
            if (!team.IsDeath() && (team.SideId != srcUnit.SideId) == isBad && (team.LogicPos - centerPos).magnitude <= m_radius)
            {
                m_battleModule.GetBufferMgr().AddBuff(srcTeamId, team.UnitId, (BufferType)bufferParam.m_bufferType, bufferParam, centerPos, duringTime);
            }
        }
        Destroy(gameObject, duringTime);
    }

    private void OnDestroy()
    {
        if (m_effectId != 0)
        {
            m_battleModule.GetEffectMgr().StopPlay3dEffect(m_effectId);
        }
    }
}
