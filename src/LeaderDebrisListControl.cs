/*
 * Drives a tabbed list of leader fragments grouped into the qualities SS, S+, S, A and B. Init
 * records which leaders the player owns and wires the tab clicks. SetData then counts the player's
 * fragments, sorts each fragment item into one list per quality, hides empty tabs, picks a tab and
 * builds its rows. A row click sends a CompositionLeader request. The reply arrives as event
 * 20073, which pops a Card for the new leader, marks it owned and runs SetData again. Init must
 * come before SetData, which uses the tabs and owned list set up there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Msg;
using Tuner.Data;
using Tuner.Event;
using TDStruct;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using Component = UnityEngine.Component;
/// <summary>
/// 武将碎片界面
/// </summary>

public class LeaderDebrisListControl : MonoBehaviour
{
    List<LeaderListDebrisItem> m_itemList = new List<LeaderListDebrisItem>();
    List<LeaderDebrisData> m_leaderDebritsList = new List<LeaderDebrisData>();
    List<LeaderDebrisData> m_SSLeaderList = new List<LeaderDebrisData>();
    List<LeaderDebrisData> m_SPlusLeaderList = new List<LeaderDebrisData>();
    List<LeaderDebrisData> m_SLeaderList = new List<LeaderDebrisData>();
    List<LeaderDebrisData> m_ALeaderList = new List<LeaderDebrisData>();
    List<LeaderDebrisData> m_BLeaderList = new List<LeaderDebrisData>();
    /// <summary>
    /// The tab starts as SS, so the first ClickSSTab returns early; SetData's explicit CreateList
    /// covers that case.
    /// </summary>
    LeaderQuality m_LeaderTabType = LeaderQuality.SS;

    UITable m_Table;
    UIToggle m_SSTab;
    UIToggle m_SPlusTab;
    UIToggle m_STab;
    UIToggle m_ATab;
    UIToggle m_BTab;
    /// <summary>
    /// Ids of owned leaders read by IsHasLeader. It is built in Init and extended in
    /// OnDebritsCallback.
    /// </summary>
    List<int> m_LeaderTypeList;
    /// <summary>
    /// The row whose click sent the last composition request; it is refreshed when the reply
    /// arrives.
    /// </summary>
    LeaderListDebrisItem m_Combine_obj;
    /// <summary>
    /// Scroll state saved in Init. CreateList restores it, so each rebuilt list starts from that
    /// position.
    /// </summary>
    Vector2 m_ClipOffset;
    Vector3 m_PanelLocalPos;
    UIPanel m_ScrollViewPanel;

    /// <summary>
    /// Fragment count keyed by part id, rebuilt on every SetData.
    /// </summary>
    Dictionary<int, int> m_DebrisDic;
    /// <summary>
    /// Item id whose tab should open first; 0 means the default tab.
    /// </summary>
    int mPopLeaderId;
    int reposCount;
    void Start()
    {
        // Listens for the composition reply; OnDestroy removes the same callback.
        SingletonMgr.GetEventMgr().addEventCallBack(20073, OnDebritsCallback);
        SingletonMgr.GetWeakBootUIManager().RegisterEvent(30);
    }

    void Update()
    {

    }

    void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20073, OnDebritsCallback);
    }

    public void Init(int PopLeaderid)
    {
        this.mPopLeaderId = PopLeaderid;
        m_LeaderTypeList = new List<int>();
        // Adds LeaderRealId for each leader with LgStep of at least 2, without a duplicate check,
        // and adds each Id once.
        for (int i = 0; i < SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders.Count; i++)
        {
            LeaderInfo tempInfo = SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i];
            if (tempInfo.LgStep >= 2)
                m_LeaderTypeList.Add(tempInfo.LeaderRealId);
            if (!m_LeaderTypeList.Contains(tempInfo.Id))
                m_LeaderTypeList.Add(tempInfo.Id);

        }

        m_Table = GUtil.FindGameObjectInChildren("Table", transform).GetComponent<UITable>();
        m_SSTab = GUtil.FindGameObjectInChildren("SSTab", transform).GetComponent<UIToggle>();
        // The SS tab is hidden unless IsActiveHuan is true. SetData can hide it again but never
        // shows it.
        if (!SingletonMgr.GetDataPool().m_leaderDataMgr.IsActiveHuan())
        {
            m_SSTab.gameObject.SetActive(false);
        }
        m_SPlusTab = GUtil.FindGameObjectInChildren("S+Tab", transform).GetComponent<UIToggle>();
        m_STab = GUtil.FindGameObjectInChildren("STab", transform).GetComponent<UIToggle>();
        m_ATab = GUtil.FindGameObjectInChildren("ATab", transform).GetComponent<UIToggle>();
        m_BTab = GUtil.FindGameObjectInChildren("BTab", transform).GetComponent<UIToggle>();
        m_ScrollViewPanel = GUtil.FindGameObjectInChildren("ScrollView", transform).GetComponent<UIPanel>();
        m_PanelLocalPos = m_ScrollViewPanel.transform.localPosition;
        m_ClipOffset = m_ScrollViewPanel.clipOffset;
        UIEventTrigger SPlusTabListener = (UIEventTrigger)m_SPlusTab.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate SPlusTabDel = new EventDelegate(ClickSPlusTab);
        SPlusTabListener.onClick.Add(SPlusTabDel);
        UIEventTrigger STabListener = (UIEventTrigger)m_STab.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate STabDel = new EventDelegate(ClickSTab);
        STabListener.onClick.Add(STabDel);
        UIEventTrigger ATabListener = (UIEventTrigger)m_ATab.gameObject.AddComponent<UIEventTrigger>();
        UIEventTrigger BTabListener = (UIEventTrigger)m_BTab.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate ATabDel = new EventDelegate(ClickATab);
        EventDelegate BTabDel = new EventDelegate(ClickBTab);
        ATabListener.onClick.Add(ATabDel);
        BTabListener.onClick.Add(BTabDel);
        UIEventTrigger SSTabListener = (UIEventTrigger)m_SSTab.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate SSTabDel = new EventDelegate(ClickSSTab);
        SSTabListener.onClick.Add(SSTabDel);
    }

    public void SetData()
    {
        reposCount = 0;
        //武将碎片
        m_DebrisDic = new Dictionary<int, int>();
        // A null fragment list leaves the dictionary empty, so every count reads 0. For a
        // duplicated part Id, the first count is kept.
        if (SingletonMgr.GetDataPool().PlayerRes.m_DebrisList != null)
        {
            for (int i = 0; i < SingletonMgr.GetDataPool().PlayerRes.m_DebrisList.Count; i++)
            {
                Part temp = SingletonMgr.GetDataPool().PlayerRes.m_DebrisList[i];
                if (!m_DebrisDic.ContainsKey(temp.Id))
                {
                    m_DebrisDic.Add(temp.Id, temp.Num);
                }
            }
        }

        // Clearing first stops a repeat call from OnDebritsCallback from duplicating entries.
        m_leaderDebritsList.Clear();
        m_SSLeaderList.Clear();
        m_SPlusLeaderList.Clear();
        m_SLeaderList.Clear();
        m_ALeaderList.Clear();
        m_BLeaderList.Clear();

        items[] itemList = TDRoot.getTable("items").GetAllStruct<items>();
        for (int i = 0; i < itemList.Length; i++)
        {
            // Only items of type 2 are listed, and only when their leader row has Random equal to
            // 1. The item id also serves as the leader table key.
            if (itemList[i].type == 2)
            {
                bool islgExist = TDRoot.getTable("leader").GetStruct<TDStruct.leader>(itemList[i].id).Random == 1;

                // leader_quality 5 down to 1 map to SS, S+, S, A and B; any other value is
                // dropped.
                if (itemList[i].leader_quality == 5 && islgExist)
                {
                    m_SSLeaderList.Add(new LeaderDebrisData(itemList[i].id, GetHasDebirsNum(itemList[i].partId)));
                }
                else if (itemList[i].leader_quality == 4 && islgExist)
                {
                    m_SPlusLeaderList.Add(new LeaderDebrisData(itemList[i].id, GetHasDebirsNum(itemList[i].partId)));
                }
                else if (itemList[i].leader_quality == 3 && islgExist)
                {
                    m_SLeaderList.Add(new LeaderDebrisData(itemList[i].id, GetHasDebirsNum(itemList[i].partId)));
                }
                else if (itemList[i].leader_quality == 2 && islgExist)
                {
                    m_ALeaderList.Add(new LeaderDebrisData(itemList[i].id, GetHasDebirsNum(itemList[i].partId)));
                }
                else if (itemList[i].leader_quality == 1 && islgExist)
                {
                    m_BLeaderList.Add(new LeaderDebrisData(itemList[i].id, GetHasDebirsNum(itemList[i].partId)));
                }
            }
        }

        // A tab hidden here stays hidden on later calls, because nothing in this class reactivates
        // it.
        if (m_SSLeaderList.Count == 0)
        {
            m_SSTab.gameObject.SetActive(false);
        }
        if (m_SPlusLeaderList.Count == 0)
        {
            m_SPlusTab.gameObject.SetActive(false);
        }
        if (m_SLeaderList.Count == 0)
        {
            m_STab.gameObject.SetActive(false);
        }
        if (m_ALeaderList.Count == 0)
        {
            m_ATab.gameObject.SetActive(false);
        }
        if (m_BLeaderList.Count == 0)
        {
            m_BTab.gameObject.SetActive(false);
        }

        m_Table.Reposition();
        SetToggle();
        // A requested item of type 2 opens its quality's tab. Quality 5, or an item of another
        // type, falls through to the default choice below. Each case rebuilds after the click,
        // because the click returns early when that tab is already current.
        if (mPopLeaderId != 0)
        {
            items tempitem = Tuner.Data.TDRoot.getTable("items").GetStruct<items>(mPopLeaderId);
            if (tempitem.type == 2)
            {
                switch (tempitem.leader_quality)
                {
                    case 1: ClickBTab(); m_itemList.Clear(); CreateList(true); return;
                    case 2: ClickATab(); m_itemList.Clear(); CreateList(true); return;
                    case 3: ClickSTab(); m_itemList.Clear(); CreateList(true); return;
                    case 4: ClickSPlusTab(); m_itemList.Clear(); CreateList(true); return;
                    default: break;
                }
            }
        }


        // The default is the first shown tab, in the order SS, S+, S, A, B.
        if (m_SSTab.gameObject.activeSelf)
        {
            ClickSSTab();
        }
        else if (m_SPlusTab.gameObject.activeSelf)
        {
            ClickSPlusTab();
        }
        else if (m_STab.gameObject.activeSelf)
        {
            ClickSTab();
        }
        else if (m_ATab.gameObject.activeSelf)
        {
            ClickATab();
        }
        else
        {
            // Reached when every other tab is hidden, so B is selected even if its list is empty.
            ClickBTab();
        }
        // The click above may already have built the list, with IsActive false for A or B.
        // Clearing and rebuilding here leaves rows made with true in every case.
        m_itemList.Clear();
        CreateList(true);
    }
    void SetToggle()
    {
        m_ATab.value = false;
        m_BTab.value = false;
        m_STab.value = false;
        m_SPlusTab.value = false;
    }
    /// <summary>
    /// Destroys the old rows, restores the scroll state saved in Init, and creates one row per
    /// entry in the current tab's list.
    /// </summary>
    void CreateList(bool IsActive = true)
    {
        UITools.ClearList(m_Table.transform);
        m_ScrollViewPanel.transform.localPosition = m_PanelLocalPos;
        m_ScrollViewPanel.clipOffset = m_ClipOffset;

        List<LeaderDebrisData> templist = null;
        switch (m_LeaderTabType)
        {
            case LeaderQuality.SS:
                templist = m_SSLeaderList;
                break;
            case LeaderQuality.SPlus:
                templist = m_SPlusLeaderList;
                break;
            case LeaderQuality.A:
                templist = m_ALeaderList;
                break;
            case LeaderQuality.B:
                templist = m_BLeaderList;
                break;
            case LeaderQuality.S:
                templist = m_SLeaderList;
                break;
            default:
                break;
        }

        for (int i = 0; i < templist.Count; i++)
        {
            LeaderDebrisData leaderDebritsData = templist[i];
            GameObject leaderItemObj = UITools.InstantiateGameObject("ui/leaderList/LeaderDebrisListItem");

            LeaderListDebrisItem comp = leaderItemObj.AddComponent<LeaderListDebrisItem>();
            items itemdata = TDRoot.getTable("items").GetStruct<items>(leaderDebritsData.m_leaderType);
            // Ownership is checked against the item id, the same key used for the leader table.
            bool hasLeader = IsHasLeader(leaderDebritsData.m_leaderType);
            comp.Init(this, leaderDebritsData.m_leaderType, i, leaderDebritsData.m_hasDebrisNum, itemdata.compose_part_num, hasLeader,IsActive);

            comp.transform.parent = m_Table.transform;
            comp.transform.localScale = Vector3.one;
            comp.transform.localPosition = Vector3.zero;

            // Weight bands are: unowned with n fragments 90000+n, owned with n fragments 80000+n,
            // owned with none 70000, unowned with none 60000. The name is 1000000 minus the
            // weight, followed by the item id. Unowned with 3 fragments gives "909997…" and owned
            // with none gives "930000…", so a sort by name puts higher weights first. The bands
            // stay apart while n is below 10000.
            int weight = 0;
            string objName = string.Empty;
            if (!hasLeader && leaderDebritsData.m_hasDebrisNum > 0)
            {
                weight = 90000 + leaderDebritsData.m_hasDebrisNum;
            }
            else if (hasLeader && leaderDebritsData.m_hasDebrisNum > 0)
            {
                weight = 80000 + leaderDebritsData.m_hasDebrisNum;
            }
            else if (hasLeader && leaderDebritsData.m_hasDebrisNum == 0)
            {
                weight = 70000;
            }
            else
            {
                weight = 60000;
            }

            objName += (1000000 - weight).ToString();
            objName += leaderDebritsData.m_leaderType.ToString();
            leaderItemObj.name = objName;


            m_itemList.Add(comp);
        }

        m_Table.Reposition();
    }

    /// <summary>
    /// All five tab handlers work the same way: play the tab sound, return if that tab is already
    /// current, otherwise switch, set the toggle and rebuild. A and B rebuild with IsActive false,
    /// the others with true.
    /// </summary>
    void ClickSSTab()
    {
        SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_LeaderDebriesTab, false);
        if (m_LeaderTabType == LeaderQuality.SS)
        {
            return;
        }

        m_LeaderTabType = LeaderQuality.SS;
        m_SSTab.value = true;
        CreateList();
    }
    void ClickSPlusTab()
    {
        SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_LeaderDebriesTab, false);
        if (m_LeaderTabType == LeaderQuality.SPlus)
        {
            return;
        }

        m_LeaderTabType = LeaderQuality.SPlus;
        m_SPlusTab.value = true;
        CreateList();
    }

    void ClickSTab()
    {
        SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_LeaderDebriesTab, false);
        if (m_LeaderTabType == LeaderQuality.S)
        {
            return;
        }

        m_LeaderTabType = LeaderQuality.S;
        m_STab.value = true;
        CreateList();
    }
    void ClickATab()
    {
        SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_LeaderDebriesTab, false);
        if (m_LeaderTabType == LeaderQuality.A)
        {
            return;
        }

        m_LeaderTabType = LeaderQuality.A;
        m_ATab.value = true;
        CreateList(false);
    }
    void ClickBTab()
    {
        SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_LeaderDebriesTab, false);
        if (m_LeaderTabType == LeaderQuality.B)
        {
            return;
        }

        m_LeaderTabType = LeaderQuality.B;
        m_BTab.value = true;
        CreateList(false);
    }

    /// <summary>
    /// Returns 0 for part id 0 or for a part the player holds none of.
    /// </summary>
    int GetHasDebirsNum(int partId)
    {
        if (partId == 0 || !m_DebrisDic.ContainsKey(partId))
        {
            return 0;
        }

        return m_DebrisDic[partId];
    }

    /// <summary>
    /// Only remembers the row and sends the request; the list changes only when the reply event
    /// arrives.
    /// </summary>
    public void OnClick(int leaderType, LeaderListDebrisItem obj)
    {
        m_Combine_obj = obj;

        CompositionLeader compositionleader = new CompositionLeader();
        compositionleader.LeaderTypeId = leaderType;
        MemoryStream stream = new MemoryStream();
        CompositionLeader.Serialize(stream, compositionleader);

        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.CompositionLeader, stream);
    }

    /// <summary>
    /// The value must be a LeaderInfo. The card shows the leader row for LeaderRealId at level 1,
    /// parented under the UIRoot object. The Id is added before SetData so the rebuilt rows show
    /// the leader as owned.
    /// </summary>
    public void OnDebritsCallback(int id, object value)
    {
        LeaderInfo leader = value as LeaderInfo;
        TDStruct.leader t_leader = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leader.LeaderRealId);//武将合成后弹出卡片
        GameObject card_ui = UITools.InstantiateGameObject("ui/leaderList/Card",GameObject.Find("UIRoot").transform);
        Card card = card_ui.AddComponent<Card>();
        card.Init(t_leader, 1);
        //武将卡片显示
        if (!m_LeaderTypeList.Contains(leader.Id))
            m_LeaderTypeList.Add(leader.Id);
        SetData();

        if (m_Combine_obj != null)
        {
            m_Combine_obj.SetUIData();
            
        }
    }

    public bool IsHasLeader(int leaderType)
    {
        return m_LeaderTypeList.Contains(leaderType);
    }

    /// <summary>
    /// Returns AwakeLeaderId for an owned leader whose awake id differs from its Id. An unowned
    /// leader, or one whose awake id equals its Id, returns the value passed in.
    /// </summary>
    public int GetAwakenType(int leaderType)
    {
        for (int i = 0; i < SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders.Count; i++)
        {
            LeaderInfo temp = SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders[i];
            if (temp.Id == leaderType)
            {
                if (temp.Id != temp.AwakeLeaderId)
                {
                    return temp.AwakeLeaderId;
                }
                else
                {
                    return leaderType;
                }
            }
        }
        return leaderType;
    }

    /// <summary>
    /// Data for one row: the item id used as leader type, and the number of fragments held.
    /// </summary>
    class LeaderDebrisData
    {
        public int m_leaderType;
        public int m_hasDebrisNum;

        public LeaderDebrisData(int leaderType, int hasDebrisNum)
        {
            m_leaderType = leaderType;
            m_hasDebrisNum = hasDebrisNum;
        }
    }
} 
