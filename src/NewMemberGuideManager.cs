using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The forced new-player guide (EGuide steps 1 to 52). Screens register the object each step points
/// at; a click that belongs to the step in progress saves that step and moves on to the next, and
/// the guide ends at EGuideMax. InitData starts a login with no step in progress.
/// </summary>
public class NewMemberGuideManager
{
    private Dictionary<EGuide, GameObject> m_guideObjs = new Dictionary<EGuide, GameObject>();
    /// <summary>
    /// 0 (no EGuide member) while no step is in progress.
    /// </summary>
    private EGuide m_curGuide;

    public void InitData()
    {
        m_guideObjs.Clear();
        m_curGuide = 0;
    }

    public void RegisterGuideObj(EGuide guide, GameObject go)
    {
        m_guideObjs[guide] = go;
    }

    /// <summary>
    /// True when guide was the step in progress; the next step then becomes the one in progress.
    /// </summary>
    public bool IsSaveGuide(EGuide guide)
    {
        if (m_curGuide == 0 || m_curGuide != guide)
        {
            return false;
        }
        m_curGuide = guide + 1;
        if (m_curGuide >= EGuide.EGuideMax)
        {
            m_curGuide = 0;
        }
        return true;
    }

    public bool IsOnForceGuide()
    {
        return m_curGuide != 0;
    }
}
