using UnityEngine;

/// <summary>
/// Record window of the anniversary draw. Not brought in yet: it only keeps the screen that opened
/// it.
/// </summary>
public class LotteryRecord : CMonoBehaviour
{
    private AnniversaryActivityMgr mMgr;

    public void Init(AnniversaryActivityMgr mgr)
    {
        mMgr = mgr;
    }
}
