using UnityEngine;

/// <summary>
/// One tab of the anniversary screen. A click switches the screen to this tab. Its state is
/// whether its activity period is over: the screen opens the first tab whose state is false.
/// </summary>
public class AnniversaryActivityTabItem : CMonoBehaviour
{
    private AnniversaryActivityMgr mMgr;
    private int mIndex;
    private bool mEffOn;

    public void Init(AnniversaryActivityMgr mgr, int index)
    {
        mMgr = mgr;
        mIndex = index;
        // Named by index, so that each tab has a path of its own.
        name = "TabItem" + index;
        gameObject.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickMe));
    }

    void Start()
    {
        // The tabs' effects come ready with the tabs here, so the last tab of the grid to start
        // sends the loaded event (20262), on which the screen opens its first running tab.
        Transform grid = transform.parent;
        if (grid != null && grid.GetChild(grid.childCount - 1) == transform)
        {
            SingletonMgr.GetEventMgr().DispatchEvent(20262, null);
        }
    }

    /// <summary>
    /// True when this tab's activity is not running at the server time.
    /// </summary>
    public bool GetState()
    {
        return mMgr.IsActivityEnd(mIndex);
    }

    public void ClickMe()
    {
        mMgr.SetType(mIndex);
    }

    /// <summary>
    /// Turns the selected-tab effect on or off.
    /// </summary>
    public void SetEff(bool isOn)
    {
        mEffOn = isOn;
    }
}
