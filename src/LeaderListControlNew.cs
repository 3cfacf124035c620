/*
 * Builds the scrollable grid of the player's leaders and opens the leader info screen when one is
 * clicked. SetData reads every leader from the leader data manager, pairs each with a weight from
 * CalculateLeaderWeight, and keeps them in m_sortedLeaderInfoList in the order the manager returns
 * them. It then destroys the old items, creates one LeaderListItemNew per entry and repositions
 * the grid. A click passes the id list, in that same order, and the clicked leader's index to the
 * info screen. The two comparers order their entries by m_weight.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// Orders by m_weight ascending. For weights 3 and 5, Compare(3, 5) returns -1, so in a sort the
/// lighter entry comes first. Equal weights return 0.
/// </summary>
public class CompareSortLeaderCommonInfo : IComparer<SortLeaderCommonInfo>
{
    public int Compare(SortLeaderCommonInfo a, SortLeaderCommonInfo b)
    {
        if (a.m_weight > b.m_weight)
        {
            return 1;
        }
        else if(a.m_weight == b.m_weight)
        {
            return 0;
        }
        return -1;
    }
}

/// <summary>
/// Same ascending weight rule as CompareSortLeaderCommonInfo, for the friend variant.
/// </summary>
public class CompareSortFriendLeaderCommonInfo : IComparer<SortFriendLeaderCommonInfo>
{
    public int Compare(SortFriendLeaderCommonInfo a, SortFriendLeaderCommonInfo b)
    {
        if (a.m_weight > b.m_weight)
        {
            return 1;
        }
        else if (a.m_weight == b.m_weight)
        {
            return 0;
        }
        return -1;
    }
}

public class LeaderListControlNew : MonoBehaviour 
{
    private UIGrid m_grid;
    private bool m_hasShow = false;

    protected List<SortLeaderCommonInfo> m_sortedLeaderInfoList = new List<SortLeaderCommonInfo>();

    private List<LeaderListItemNew> m_itemList = new List<LeaderListItemNew>(); 

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// Caches the grid before SetData, which needs m_grid for clearing, parenting and Reposition.
    /// </summary>
    public void Init()
    {
        m_grid = GUtil.FindGameObjectInChildren("Grid", transform).GetComponent<UIGrid>();

        SetData();
    }

    void OnDisable()
    {
        m_hasShow = false;
    }

    public void SetData()
    {
        // Clears the grid's children, then builds a fresh weighted list so repeated calls don't
        // accumulate entries.
        UITools.ClearList(m_grid.transform);

        m_sortedLeaderInfoList.Clear();
        foreach (Msg.LeaderInfo firendInfo in SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders)
        {
            SortLeaderCommonInfo sortInfo = new SortLeaderCommonInfo();
            sortInfo.m_leaderCommonInfo = firendInfo;
            sortInfo.m_weight = SingletonMgr.GetDataPool().m_leaderDataMgr.CalculateLeaderWeight(firendInfo);
            m_sortedLeaderInfoList.Add(sortInfo);
        }

        // Items this control created earlier are destroyed through m_itemList as well.
        for (int i = 0; i < m_itemList.Count; i++)
        {
            // DestroyImmediate removes the old items at once, so Reposition later in this call
            // lays out only the new ones. Destroy would keep them until the end of the frame.
            GameObject.DestroyImmediate(m_itemList[i].gameObject);
        }

        m_itemList.Clear();

        for (int i = 0; i < m_sortedLeaderInfoList.Count; ++i)  
        {
            GameObject itemGo = GUtil.InstancePrefab("ui/leaderList/LeaderListItem");
            LeaderListItemNew item = itemGo.AddComponent<LeaderListItemNew>();
            // The index i becomes the item's position. The item at position 0 is the one that
            // registers the tutorial guide hooks.
            item.Init(this, m_sortedLeaderInfoList[i].m_leaderCommonInfo.Id, i);
            itemGo.transform.parent = m_grid.transform;
            itemGo.transform.localScale = Vector3.one;
            itemGo.transform.localPosition = Vector3.zero;
            // Each item's GameObject is named after its weight text.
            itemGo.name = m_sortedLeaderInfoList[i].m_weight.ToString();
            m_itemList.Add(item);
        }

        m_grid.Reposition();
    }

    /// <summary>
    /// 点击列表中玩家
    /// </summary>
    public void OnItemClick(int leaderId)
    {
        List<int> leaderIdList = GetLeaderList();
        // The id list has the same order as the grid, so pos is the clicked item's index. It is -1
        // if the id isn't in the list.
        int pos = leaderIdList.IndexOf(leaderId);
        SingletonMgr.GetJumpTo().ActivateUI(EUIType.enLeaderInfo, new ShowLeaderGrowEvent(leaderIdList, pos, LeaderUIManager.LeaderUIType.enDetails));
    }

    /// <summary>
    /// 获取武将列表
    /// </summary>
    private List<int> GetLeaderList()
    {
        List<int> leaderIdList = new List<int>();
        for (int i = 0; i < m_sortedLeaderInfoList.Count; i++)
        {
            leaderIdList.Add(m_sortedLeaderInfoList[i].m_leaderCommonInfo.Id);
        }
        return leaderIdList;
    }
}
