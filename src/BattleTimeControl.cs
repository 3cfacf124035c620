using UnityEngine;

/// <summary>
/// Runs the battle's logic frames from Update while it is not paused.
/// </summary>
public class BattleTimeControl : MonoBehaviour
{
    private ModuleAstarBattle m_battleModule;
    private bool m_isPause;

    public void Init(ModuleAstarBattle battleModule)
    {
        m_battleModule = battleModule;
    }

    private void Update()
    {
        if (!m_isPause && m_battleModule != null)
        {
            m_battleModule.OnUpdate(Time.deltaTime);
        }
    }

    public void SetPause()
    {
        m_isPause = true;
    }

    public void SetPlay()
    {
        m_isPause = false;
    }

    public bool IsPause()
    {
        return m_isPause;
    }
}
