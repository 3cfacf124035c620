using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The forced guides that a feature triggers (ETriggerGuide steps). The steps already done come from
/// the login reply (DataPool.m_CompleteTriggerGuideList); a click that belongs to the step in
/// progress saves it as done and moves on to the next step.
/// </summary>
public class NewMemberTriggerGuideManager
{
    private Dictionary<ETriggerGuide, GameObject> m_guideObjs = new Dictionary<ETriggerGuide, GameObject>();
    private List<int> m_completeList = new List<int>();
    /// <summary>
    /// 0 (no ETriggerGuide member) while no step is in progress.
    /// </summary>
    private ETriggerGuide m_curGuide;

    public void InitData()
    {
        m_guideObjs.Clear();
        m_curGuide = 0;
        List<int> complete = SingletonMgr.GetDataPool().m_CompleteTriggerGuideList;
        m_completeList = complete != null ? complete : new List<int>();
    }

    public void RegisterTriggerGuideObj(ETriggerGuide guide, GameObject go)
    {
        m_guideObjs[guide] = go;
    }

    /// <summary>
    /// True when guide was the step in progress; it is then kept as done and the next step that is
    /// not done yet becomes the one in progress.
    /// </summary>
    public bool IsSaveTriggerGuide(ETriggerGuide guide)
    {
        if (m_curGuide == 0 || m_curGuide != guide)
        {
            return false;
        }
        m_completeList.Add((int)guide);
        m_curGuide = 0;
        for (ETriggerGuide next = guide + 1; System.Enum.IsDefined(typeof(ETriggerGuide), next); next++)
        {
            if (!m_completeList.Contains((int)next))
            {
                m_curGuide = next;
                break;
            }
        }
        return true;
    }

    public bool IsOnForceTiggerGuide()
    {
        return m_curGuide != 0;
    }

    /// <summary>
    /// Back in the main city, a step in progress whose object the city no longer holds (it was on
    /// a screen that is gone) is dropped, so the guide never waits on a click that cannot come.
    /// </summary>
    public void BackBuildeMainCheckGuide()
    {
        GameObject go;
        if (m_curGuide != 0 && (!m_guideObjs.TryGetValue(m_curGuide, out go) || go == null))
        {
            m_curGuide = 0;
        }
    }
}
