using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The league member list: a LeagueMemberItem and a country-war LeagueMemberCountryItem for each
/// member of the player's league, from its league info. Its rows open the operation popup under it: the manager keeps the
/// popup in obj_LeagueMemberOperation and shows its panel mask, and a click on the mask closes
/// both. selectInfo is the member being appointed to a post.
/// </summary>
public class LeagueMemberUIManager : CMonoBehaviour
{
    public List<Msg.SimplePlayerLeagueInfo> m_data = new List<Msg.SimplePlayerLeagueInfo>();
    public GameObject obj_LeagueMemberOperation;
    public Msg.SimplePlayerLeagueInfo selectInfo;
    private GameObject obj_PanelMask;

    void Awake()
    {
        InitRely();
    }

    public override void InitRely()
    {
        obj_PanelMask = GUtil.FindGameObjectInChildren("PanelMask", transform);
        obj_PanelMask.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickClosePanelMask));
    }

    public void Init()
    {
        Msg.LeagueInfo league = SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo;
        m_data = league != null ? league.Members : new List<Msg.SimplePlayerLeagueInfo>();
        Transform grid = GUtil.FindGameObjectInChildren("Grid", transform).transform;
        Transform countryGrid = GUtil.FindGameObjectInChildren("CountryGrid", transform).transform;
        for (int i = 0; i < m_data.Count; i++)
        {
            GameObject item = UITools.InstantiateGameObject("ui/League/LeagueMemberItem", grid);
            item.name = "member" + m_data[i].SimplePlayer.UId;
            item.AddComponent<LeagueMemberItem>().Init(m_data[i], i, this);
            GameObject countryItem = UITools.InstantiateGameObject("ui/League/LeagueMemberCountryItem", countryGrid);
            countryItem.name = "member" + m_data[i].SimplePlayer.UId;
            countryItem.AddComponent<LeagueMemberCountryItem>().Init(m_data[i], i, this);
        }
        grid.GetComponent<UIGrid>().Reposition();
        countryGrid.GetComponent<UIGrid>().Reposition();
        GUtil.FindGameObjectInChildren("btn_Return", transform).GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickReturn));
    }

    void ClickReturn()
    {
        SingletonMgr.GetJumpTo().ActivateUI(EUIType.enBuild, null);
    }

    public void ClickOpenPanelMask()
    {
        obj_PanelMask.SetActive(true);
    }

    void ClickClosePanelMask()
    {
        obj_PanelMask.SetActive(false);
        if (obj_LeagueMemberOperation != null)
        {
            Destroy(obj_LeagueMemberOperation);
            obj_LeagueMemberOperation = null;
        }
    }
}
