using System.Collections.Generic;
using Tuner.Data;
using UnityEngine;

/// <summary>
/// One tab of the events screen. Clicking it makes it the screen's selected tab, which shows its
/// panel and hides the one before. An event tab shows the template panel cloned for it, with its
/// claim rows; the growth fund tab (11), the Facebook tab (12) and the month card tab (13, under
/// the same switch as Facebook) load their own panel. The special-task tab (0) and the other fixed
/// tabs (5 invite, 9 Twitter, 10 web page, 99 hero stars, 1011 invite friends) have no panel in
/// this build and only light up.
/// </summary>
public class TabItem : MonoBehaviour
{
    private OperatingActivityUIMgr m_Mgr;
    private GameObject m_Panel;
    private GameObject m_Select;
    private GameObject m_Reminder;

    public void Init(List<Msg.SpecialTaskState> specialTaskList, OperatingActivityUIMgr mgr, int type)
    {
        Bind(mgr, null);
    }

    public void Init(Msg.ActivityClassification data, OperatingActivityUIMgr mgr, GameObject panel, int template)
    {
        Bind(mgr, panel);
        if (panel != null)
        {
            ShowConditions(data, panel.transform);
        }
    }

    /// <summary>
    /// An event's panel lists one row per activity of the server's list whose Notice row names
    /// this event (TypeId). The panel and rows take their ids into their names, so that a path
    /// tells them from the template and from each other.
    /// </summary>
    void ShowConditions(Msg.ActivityClassification data, Transform panel)
    {
        panel.name += data.Id;
        GameObject item = GUtil.FindGameObjectInChildren("ConditionActivityItem", panel);
        UIGrid grid = GUtil.FindGameObjectInChildren("ConditionTabel", panel).GetComponent<UIGrid>();
        foreach (Msg.Activity activity in SingletonMgr.GetDataPool().m_activityDataMgr.m_OperatingActivityList)
        {
            TDStruct.Notice row = TDRoot.getTable("Notice").GetStruct<TDStruct.Notice>(activity.Id);
            if (row != null && row.TypeId == data.Id)
            {
                GameObject go = UITools.InstantiateGameObject(item, grid.transform, true, true);
                go.name += activity.Id;
                go.AddComponent<ConditionActivityItem>().Init(m_Mgr, activity, row);
            }
        }
        item.SetActive(false);
        grid.Reposition();
    }

    public void Init(OperatingActivityUIMgr mgr, int type)
    {
        GameObject panel = null;
        switch (type)
        {
            case 11:
                panel = UITools.InstantiateGameObject("ui/OperatingActivity/TypeFinanceUI", mgr.transform);
                panel.AddComponent<TypeFinanceUI>().Init(this);
                break;
            case 12:
                panel = UITools.InstantiateGameObject("ui/OperatingActivity/TypeFaceBookUI", mgr.transform);
                panel.AddComponent<TypeFaceBookUI>().Init(this);
                break;
            case 13:
                panel = UITools.InstantiateGameObject("ui/Reward/DailyItem", mgr.transform);
                panel.AddComponent<MonthCard>().Init();
                break;
        }
        Bind(mgr, panel);
    }

    /// <summary>
    /// Every tab starts unselected with its panel hidden; the screen selects one afterwards.
    /// </summary>
    void Bind(OperatingActivityUIMgr mgr, GameObject panel)
    {
        m_Mgr = mgr;
        m_Panel = panel;
        m_Select = GUtil.FindGameObjectInChildren("Select", transform);
        m_Reminder = GUtil.FindGameObjectInChildren("Reminder", transform);
        gameObject.AddNoReapeatComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnClick));
        SetSelect(false);
    }

    public void SetSelect(bool select)
    {
        m_Select.SetActive(select);
        if (m_Panel != null)
        {
            m_Panel.SetActive(select);
        }
    }

    public void SetReminder(bool show)
    {
        m_Reminder.SetActive(show);
    }

    /// <summary>
    /// The screen's first tab is opened as if clicked.
    /// </summary>
    public void FirstClick()
    {
        OnClick();
    }

    void OnClick()
    {
        m_Mgr.SelectTab(this);
    }
}
