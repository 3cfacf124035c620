using UnityEngine;

/// <summary>
/// The second tab of the anniversary screen, the task activity. Not brought in yet: it only keeps
/// the screen that opened it.
/// </summary>
public class AnniversaryLiZhiZhuanActivity : CMonoBehaviour
{
    private AnniversaryActivityMgr mMgr;

    public void Init(AnniversaryActivityMgr mgr)
    {
        mMgr = mgr;
    }
}
