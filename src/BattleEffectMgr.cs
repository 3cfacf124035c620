using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The battle's effects. Each effect is its bundle's object, which loads as a blank placeholder,
/// placed at a point or on a unit and removed after its time or when stopped; effects are known by
/// the id Play returns.
/// </summary>
public class BattleEffectMgr
{
    private ModuleAstarBattle m_battleModule;
    private Transform m_sceneRoot;
    private int m_effectId;
    private Dictionary<int, GameObject> m_effects = new Dictionary<int, GameObject>();

    public void Init(ModuleAstarBattle battleModule, Transform sceneRoot)
    {
        m_battleModule = battleModule;
        m_sceneRoot = sceneRoot;
    }

    private int Play(string prefabPath, Transform parent, Vector3 pos, Quaternion rotation, float time)
    {
        GameObject effect = new GameObject(System.IO.Path.GetFileNameWithoutExtension(prefabPath));
        effect.transform.parent = parent;
        effect.transform.position = pos;
        effect.transform.rotation = rotation;
        Object.Destroy(effect, time);
        m_effects[++m_effectId] = effect;
        return m_effectId;
    }

    public int Play3dEffect(Vector3 pos, string prefabPath, float time, bool isFollowCamera = false)
    {
        return Play(prefabPath, m_sceneRoot, pos, Quaternion.identity, time);
    }

    public int Play3dEffect(Vector3 pos, Quaternion rotation, string prefabPath, float time)
    {
        return Play(prefabPath, m_sceneRoot, pos, rotation, time);
    }

    /// <summary>
    /// An effect that stays on the unit for its time.
    /// </summary>
    public int PlayContinueEffect(int unitId, string prefabPath, float time, bool isFollow = true, bool isOnly = false)
    {
        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        return Play(prefabPath, unit.transform, unit.transform.position, Quaternion.identity, time);
    }

    public int PlayOffsetEffect(int unitId, string prefabPath, Vector3 offset)
    {
        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        return Play(prefabPath, unit.transform, unit.transform.position + offset, Quaternion.identity, 600f);
    }

    /// <summary>
    /// A projectile from pos to the target unit; it lasts as long as it flies.
    /// </summary>
    public int PlayTrackTargetEffect(int srcUnitId, int desUnitId, string prefabPath, float speed, Vector3 pos)
    {
        UnitBase desUnit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(desUnitId);
        return Play(prefabPath, m_sceneRoot, pos, Quaternion.identity, (desUnit.transform.position - pos).magnitude / speed);
    }

    public int PlayParaCurveEffect(string prefabPath, Vector3 pos1, Vector3 pos2, float speed)
    {
        return Play(prefabPath, m_sceneRoot, pos1, Quaternion.identity, (pos2 - pos1).magnitude / speed);
    }

    public void GetEffect(int effectId, out GameObject effect)
    {
        m_effects.TryGetValue(effectId, out effect);
    }

    public void StopPlay3dEffect(int effectId)
    {
        GameObject effect;
        if (m_effects.TryGetValue(effectId, out effect))
        {
            m_effects.Remove(effectId);
            if (effect != null)
            {
                Object.Destroy(effect);
            }
        }
    }
}
