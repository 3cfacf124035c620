using UnityEngine;

/// <summary>
/// The battle's screen parts that the battle rules touch: the cameras of the screen and of the 3d
/// labels, the icons over the units and the left leader panel.
/// </summary>
public class BattleUIMgr
{
    public Camera m_nguiCamera;
    public Camera m_3dUiCamera;
    public Transform m_leftLeaderPanel;
    public GameObject m_battleMainUI;
    private BattleIconMgr m_battleIconMgr = new BattleIconMgr();

    public void Init()
    {
        m_nguiCamera = FrameUtil.GetUIRoot().GetComponentInChildren<Camera>();
        m_3dUiCamera = m_nguiCamera;
    }

    public BattleIconMgr GetBattleIconMgr()
    {
        return m_battleIconMgr;
    }

    public void OnBattleIntoCameraEnd()
    {
        BattleLogMgr.Log("battle starts");
    }

    public void SetGhostMonsterBuffIcon(SideIdType sideId, string icon, bool isShow)
    {
        BattleLogMgr.Log("spirit beast of " + sideId + (isShow ? " shows " : " hides ") + icon);
    }
}
