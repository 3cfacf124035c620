using UnityEngine;

/// <summary>
/// Counts the requests still waiting for an answer; while any is open the "TransferLoading" view
/// stays under UIRoot.
/// </summary>
public class TransferLoadingMgr
{
    private int m_count;
    private GameObject m_view;

    public void PushTransfer()
    {
        m_count++;
        if (m_view == null)
        {
            m_view = FrameUtil._InstantiateGameObject("ui/frame/TransferLoading", FrameUtil.GetUIRoot(), true, true);
        }
    }

    public void PopTransfer()
    {
        if (m_count > 0)
        {
            m_count--;
        }
        if (m_count == 0 && m_view != null)
        {
            Object.Destroy(m_view);
            m_view = null;
        }
    }
}
