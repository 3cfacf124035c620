/*
 * Builds the operating-activity panel. Init copies the activity tabs that are not new-server
 * activities, plus the special task states, from the data pool and sorts the tabs. CreateList and
 * CreateSpecialList then clone a hidden tab template into the grid, and each tab is paired with a
 * cloned page template chosen by TemplateId. Awake must run first, because InitRely finds the
 * templates and the grid. TabItem instances call back into SelectTab and GetReward: m_LastTab
 * holds the single selected tab, and m_ConditionActivityItem_obj holds the item waiting for a
 * reward reply, which arrives through event 20090 (registered in Start, removed in OnDestroy).
 */
using Msg;
using System.Collections.Generic;
using System.IO;
using Tuner.Data;
using UnityEngine;

public class OperatingActivityUIMgr : CMonoBehaviour, IJumper
{
    /// <summary>
    /// Cached in Awake; every template lookup in InitRely searches under it.
    /// </summary>
    private Transform m_trans;
    /// <summary>
    /// Hidden template cloned once per tab; it is only active while clones are made, so each clone
    /// starts active.
    /// </summary>
    private GameObject m_TabItem_go;
    private UIGrid m_Grid;
    /// <summary>
    /// Page templates chosen by TemplateId 1 to 8 in CreateList; each is activated only while
    /// clones are made and hidden again afterwards.
    /// </summary>
    private GameObject m_Type1UI_go;
    private GameObject m_Type2UI_go;
    private GameObject m_Type3UI_go;
    private GameObject m_Type4UI_go;
    private GameObject m_Type5UI_go;
    private GameObject m_Type6UI_go;
    private GameObject m_Type7UI_go;
    private GameObject m_Type8UI_go;
    private GameObject m_Type9UI_go;
    private GameObject m_Close_btn;
    /// <summary>
    /// Filled in Init with only the entries whose IsNewServerActivity is 0, then sorted with
    /// CompareOperatingActivity.
    /// </summary>
    private List<ActivityClassification> m_TabList;//给服务器活动数据
    private List<SpecialTaskState> specialTaskList; //给服务器特殊活动数据
    /// <summary>
    /// The selected tab; SelectTab keeps one tab highlighted, and RepositionCallback highlights it
    /// again after each grid layout.
    /// </summary>
    private TabItem m_LastTab;
    /// <summary>
    /// Item that last sent a reward request; GetRewardCallback routes the reply only to it, so a
    /// newer request replaces it before an older reply arrives.
    /// </summary>
    private ConditionActivityItem m_ConditionActivityItem_obj;

    /// <summary>
    /// Jumping elsewhere destroys the whole panel instead of hiding it.
    /// </summary>
    public void CallWhenJump()
    {
        GameObject.Destroy(this.gameObject);
    }

    public void Init()
    {
        m_TabList = new List<ActivityClassification>();
        specialTaskList = new List<SpecialTaskState>(); 
        // Activities with a non-zero IsNewServerActivity are left out of this panel.
        for (int k = 0; k < SingletonMgr.GetDataPool().m_activityDataMgr.m_TabList.Count; k++)
        {
            if (SingletonMgr.GetDataPool().m_activityDataMgr.m_TabList[k].IsNewServerActivity == 0)
            {
                m_TabList.Add(SingletonMgr.GetDataPool().m_activityDataMgr.m_TabList[k]);
            }
        }
        for (int i = 0; i < SingletonMgr.GetDataPool().m_activityDataMgr.specialTaskTates.Count; i++)
        {
            specialTaskList.Add(SingletonMgr.GetDataPool().m_activityDataMgr.specialTaskTates[i]);
        }
      
        // Sorting happens before CreateList, so the tab clones and their numbered names follow the
        // sorted order.
        m_TabList.Sort(new CompareOperatingActivity());
        // CreateList runs first, so the special tab is appended after the activity and
        // fixed-feature tabs; the final Reposition lays out the full set.
        CreateList();
        CreateSpecialList();
        m_Grid.Reposition();
    }

    public override void InitRely()
    {
        m_TabItem_go = GUtil.FindGameObjectInChildren("TabItem", this.m_trans);
        m_Type1UI_go = GUtil.FindGameObjectInChildren("Type1UI", this.m_trans);
        m_Type2UI_go = GUtil.FindGameObjectInChildren("Type2UI", this.m_trans);
        m_Type3UI_go = GUtil.FindGameObjectInChildren("Type3UI", this.m_trans);
        m_Type4UI_go = GUtil.FindGameObjectInChildren("Type4UI", this.m_trans);
        m_Type5UI_go = GUtil.FindGameObjectInChildren("Type5UI", this.m_trans);
        m_Type6UI_go = GUtil.FindGameObjectInChildren("Type6UI", this.m_trans);
        m_Type7UI_go = GUtil.FindGameObjectInChildren("Type7UI", this.m_trans);
        m_Type8UI_go = GUtil.FindGameObjectInChildren("Type8UI", this.m_trans);
        m_Type9UI_go = GUtil.FindGameObjectInChildren("Type9UI", this.m_trans);
        // Later code assumes m_Grid is set, so TabTable must carry a UIGrid.
        this.m_Grid = GUtil.FindGameObjectInChildren("TabTable", this.m_trans).GetComponent<UIGrid>();
        this.m_Close_btn = GUtil.FindGameObjectInChildren("Close", this.m_trans);
        // The close click goes through a UIEventTrigger added at runtime and calls ClickClose.
        UIEventTrigger trigger1 = this.m_Close_btn.AddComponent<UIEventTrigger>();
        EventDelegate.Callback callback1 = new EventDelegate.Callback(this.ClickClose);
        EventDelegate item = new EventDelegate(callback1);
        trigger1.onClick.Add(item);
    }

    public void SelectTab(TabItem tab)
    {
        // Clicking the tab that is already selected does nothing.
        if (m_LastTab != null && m_LastTab == tab) return;
        // The previous tab is deselected before the new one is highlighted, so only one shows as
        // selected.
        if (m_LastTab != null)
        {
            m_LastTab.SetSelect(false);
            tab.SetSelect(true);
        }
        else
            tab.SetSelect(true);
        m_LastTab = tab;
    }

    /// <summary>
    /// Sends a TakeActivityReward request carrying the activity Id; the result comes back later
    /// through GetRewardCallback.
    /// </summary>
    public void GetReward(ConditionActivityItem obj,Msg.Activity data)
    {
        m_ConditionActivityItem_obj = obj;
        Msg.TakeActivityReward msg = new TakeActivityReward();
        msg.ActivityId = data.Id;
        // The message is serialized into this stream, and the client sends it under the
        // TakeActivityReward command number.
        System.IO.MemoryStream memStream = new System.IO.MemoryStream();
        Msg.TakeActivityReward.Serialize(memStream, msg);
        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.TakeActivityReward, memStream);
    }

    private void Awake()
    {
        // m_trans must be set before InitRely, which searches its children.
        this.m_trans = base.transform;
        this.InitRely();
    }

    private void Start()
    {
        SingletonMgr.GetJumpTo().RegisterJumper(this);
        // Registered here and removed in OnDestroy with the same delegate, so the panel only
        // receives reward replies while it exists.
        SingletonMgr.GetEventMgr().addEventCallBack(20090, GetRewardCallback);
    }


    private void Update()
    {
    }

    private void OnDestroy()
    {
        SingletonMgr.GetJumpTo().CancelJumper(this);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20090, GetRewardCallback);
        // When the panel closes, a player above level 4 whose hero recall data exists and whose
        // login reward is not yet taken gets the hero recall UI opened under UIRoot.
        if (SingletonMgr.GetDataPool().PlayerInfo.Level > 4 && SingletonMgr.GetDataPool().m_heroRecallActivity != null && SingletonMgr.GetDataPool().m_heroRecallActivity.IsLoginReward == false)
        {
            GameObject go = UITools.InstantiateGameObject("ui/HeroRecall/HeroRecallUI", GameObject.Find("UIRoot").transform, true, true);
            HeroRecallUIMgr hru = go.AddComponent<HeroRecallUIMgr>();
            hru.Init();
        }
    }


    #region Function

    private void ClickClose()
    {
        // Goes back through the jump system, then unloads unused assets.
        SingletonMgr.GetJumpTo().BackUI();
        ClearUnLoadUnUseAesset.UnLoadUnUseAesset();
    }

    private void CreateSpecialList()
    {
        // The special tab is only added once server time reaches the data pool's opentimes value.
        long nowTime = SingletonMgr.GetHeartBeatMgr().GetServerTime();
        if (nowTime >= SingletonMgr.GetDataPool().opentimes)
        {
            m_TabItem_go.SetActive(true);
            // The clone is named TabItem01 and initialised with the whole special task list and
            // index 0.
            GameObject go1 = UITools.InstantiateGameObject(m_TabItem_go, m_Grid.transform, true, true);
            TabItem titem1 = go1.AddComponent<TabItem>();
            go1.name = "TabItem01";
            titem1.Init(specialTaskList, this, 0);
            // The Reminder child is shown when IsGetReward finds a claimable task.
            if (IsGetReward())
            {
                go1.transform.FindChild("Reminder").gameObject.SetActive(true);
            }
        }
        // The template is hidden again whether or not the special tab was created.
        m_TabItem_go.SetActive(false);
        m_Grid.onReposition = RepositionCallback;
        m_Grid.Reposition();
    }

    #region 派发特殊活动是否可领取

    /// <summary>
    /// Returns true as soon as one special task has FirstFinished set, fewer than 4 first-reward
    /// takes, and a last take whose day of year is exactly one before the current server day. For
    /// example, a last take on day 120 with today on day 121 gives true, but today on day 122 gives
    /// false.
    /// </summary>
    private bool IsGetReward()
    {
        for (int i = 0; i < SingletonMgr.GetDataPool().m_activityDataMgr.specialTaskTates.Count; i++)
        {
            if (SingletonMgr.GetDataPool().m_activityDataMgr.specialTaskTates[i].FirstFinished == true)
            {
                if (SingletonMgr.GetDataPool().m_activityDataMgr.specialTaskTates[i].TakedFirstRewardTimes < 4)
                {
                    System.DateTime timeRewardSecond;
                    timeRewardSecond = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetDataPool().m_activityDataMgr.specialTaskTates[i].LastTakeFirstRewardTime);

                    //当前时间 
                    System.DateTime dateTime3 = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());

                    //判断日期 
                    if (dateTime3.DayOfYear - timeRewardSecond.DayOfYear == 1)
                    {
                        return true;
                    }

                }
            }
        }
        return false;
    }
    #endregion
    private void CreateList()
    {
        // Templates are switched on so each clone starts active; they are all hidden again at the
        // end of this method.
        m_TabItem_go.SetActive(true);
        m_Type1UI_go.SetActive(true);
        m_Type2UI_go.SetActive(true);
        m_Type3UI_go.SetActive(true);
        m_Type4UI_go.SetActive(true);
        m_Type5UI_go.SetActive(true);
        m_Type6UI_go.SetActive(true);
        m_Type7UI_go.SetActive(true);
        m_Type8UI_go.SetActive(true);
        bool isInviteFriendsReminder = false;
        // Each tab must pass the level filter and, when it has one, the time window before its
        // page and tab are cloned.
        for (int i = 0; i < m_TabList.Count; i++)
        {
            // The level range is inclusive: MinLevel 10 and MaxLevel 20 show the tab for levels 10
            // through 20.
            if (m_TabList[i].MinLevel > SingletonMgr.GetDataPool().PlayerInfo.Level ||
                m_TabList[i].MaxLevel < SingletonMgr.GetDataPool().PlayerInfo.Level)
            {
                continue;
            }
            // A zero Begin or End means no time limit. Otherwise the window is inclusive: Begin
            // 100 and End 200 shows the tab at server time 200 but not at 201.
            if (m_TabList[i].Begin != 0 && m_TabList[i].End != 0 )
            {
                long m_NowTime = SingletonMgr.GetHeartBeatMgr().GetServerTime();
                if (m_NowTime < m_TabList[i].Begin || m_NowTime > m_TabList[i].End)
                    continue;
            }
           
            GameObject go = null;
            int template = m_TabList[i].TemplateId;
            // A TemplateId outside 1 to 8 leaves go null, and that null is passed to the tab's
            // Init.
            switch (template)
            {
                case 1:
                    go = UITools.InstantiateGameObject(m_Type1UI_go, m_trans, true, true);
                    break;
                case 2:
                    go = UITools.InstantiateGameObject(m_Type2UI_go, m_trans, true, true);
                    break;
                case 3:
                    go = UITools.InstantiateGameObject(m_Type3UI_go, m_trans, true, true);
                    break;
                case 4:
                    go = UITools.InstantiateGameObject(m_Type4UI_go, m_trans, true, true);
                    break;
                case 5:
                    go = UITools.InstantiateGameObject(m_Type5UI_go, m_trans, true, true);
                    break;
                case 6:
                    go = UITools.InstantiateGameObject(m_Type6UI_go, m_trans, true, true);
                    break;
                case 7:
                    go = UITools.InstantiateGameObject(m_Type7UI_go, m_trans, true, true);
                    break;
                case 8:
                    go = UITools.InstantiateGameObject(m_Type8UI_go, m_trans, true, true);
                    break;
            }
            GameObject go1 = UITools.InstantiateGameObject(m_TabItem_go, m_Grid.transform, true, true);
            TabItem titem1 = go1.AddComponent<TabItem>();
            // Tab names are zero-padded to five digits, starting at 3 for the first tab. Index 0
            // gives TabItem00003, and index 7 gives j = 10 and TabItem00010, so the names stay in
            // order when compared as strings.
            int j = i + 1 + 2;
            if (j < 10)
                go1.name = "TabItem0000" + j;
            else if (j < 100)
                go1.name = "TabItem000" + j;
            else if (j < 1000)
                go1.name = "TabItem00" + j;
            else if (j < 10000)
                go1.name = "TabItem0" + j;
            else
                go1.name = "TabItem" + j;
   
            Debug.Log("m_TabList[i]=" + m_TabList[i]);
            titem1.Init(m_TabList[i], this, go, template);
        }

        // The invite tab is skipped for two SDK types; otherwise it needs server time at or past
        // mInviteOpenTime.
        if(CommonUseConfig.m_sdkType != ESdkType.en6WaveAndroid && CommonUseConfig.m_sdkType != ESdkType.en6WaveIos)
        {
            long m_NowTime = SingletonMgr.GetHeartBeatMgr().GetServerTime();
            if (m_NowTime >= SingletonMgr.GetDataPool().m_activityDataMgr.mInviteOpenTime)
            {
                GameObject go9 = UITools.InstantiateGameObject(m_TabItem_go, m_Grid.transform, true, true);
                go9.name = "TabItem00000";
                TabItem titem9 = go9.AddComponent<TabItem>();
                titem9.Init(this, 5);
                // The flag is local and still false here, so the invite tab, when created, becomes
                // the selected tab that RepositionCallback highlights.
                if (!isInviteFriendsReminder)
                {
                    m_LastTab = titem9;
                    isInviteFriendsReminder = true;
                }
            }
        }
        // Only added while the config flag is on and the reward count from the data pool is still
        // 0.
        if (GameConfig.m_useBindTwtterReward && SingletonMgr.GetDataPool().GetTwitterActiveRewardNum == 0)
        {
            GameObject goTwitter = UITools.InstantiateGameObject(m_TabItem_go, m_Grid.transform, true, true);
            goTwitter.name = "TabItem99999";
            TabItem titemTwitter = goTwitter.AddComponent<TabItem>();
            titemTwitter.Init(this, 9);
        }
        ///决定是否显示跳转网页入口
        TDStruct.default_value wangYeTiaoZhuan = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(178);
        if (wangYeTiaoZhuan.value != 0)
        {
            GameObject go10 = UITools.InstantiateGameObject(m_TabItem_go, m_Grid.transform, true, true);
            go10.name = "TabItem88888";
            TabItem titem10 = go10.AddComponent<TabItem>();
            titem10.Init(this, 10);
        }
        
        // Each config switch below adds fixed tabs with its own type code; the last switch adds
        // two tabs, with types 12 and 13.
        if(GameConfig.financeSwitchState != 0)
        {
            GameObject goFinance = UITools.InstantiateGameObject(m_TabItem_go, m_Grid.transform, true, true);
            goFinance.name = "TabItem88889";
            TabItem titemFinance = goFinance.AddComponent<TabItem>();
            titemFinance.Init(this, 11);
        }

        if (GameConfig.facebookAndMonthCardState != 0)
        {
            GameObject goFacebook = UITools.InstantiateGameObject(m_TabItem_go, m_Grid.transform, true, true);
            goFacebook.name = "TabItem88890";
            TabItem titemFacebook = goFacebook.AddComponent<TabItem>();
            titemFacebook.Init(this, 12);

            goFacebook = UITools.InstantiateGameObject(m_TabItem_go, m_Grid.transform, true, true);
            goFacebook.name = "TabItem88891";
            titemFacebook = goFacebook.AddComponent<TabItem>();
            titemFacebook.Init(this, 13);
        }

        // Collects this week's leader-star rows, whose ActivityID equals the week of year of
        // server time. The tab shows if any of them is open, unless the player has already
        // completed all of them.
        TDStruct.LeaderStarActivity[] astLeaderStarActivityList = TDRoot.getTable("LeaderStarActivity").GetAllStruct<TDStruct.LeaderStarActivity>();
        bool isShowLeaderStarActivity = false;
        List<TDStruct.LeaderStarActivity> showLeaderList = new List<TDStruct.LeaderStarActivity>();
        for (int i = 0; i < astLeaderStarActivityList.Length; i++)
        {
            if (astLeaderStarActivityList[i].ActivityID == TimeUtil.GetWeekOfYear1(TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime())))
            {
                showLeaderList.Add(astLeaderStarActivityList[i]);
                if (astLeaderStarActivityList[i].IsOpen == 1)
                {
                    isShowLeaderStarActivity = true;
                }
            }
        }
        int leaderStarNum = 0;
        // Progress only counts when the server list and this week's rows have the same size; a
        // pair matches on leader id with a star set as large as the row's Star list.
        if (SingletonMgr.GetDataPool().mLeaderStarActivityIndexSetS2C.Count == showLeaderList.Count)
        {
            for (int i = 0; i < SingletonMgr.GetDataPool().mLeaderStarActivityIndexSetS2C.Count; i++)
            {
                for (int j = 0; j < showLeaderList.Count; j++)
                {
                    if (SingletonMgr.GetDataPool().mLeaderStarActivityIndexSetS2C[i].Leaderid == showLeaderList[j].LeaderId &&
                    SingletonMgr.GetDataPool().mLeaderStarActivityIndexSetS2C[i].LeaderStarIndexSet.Count == showLeaderList[j].Star.Count)
                        leaderStarNum++;
                }
            }
        }
        // For example, two rows this week with both leaders' star sets complete on the server
        // gives leaderStarNum 2, which hides the tab; with no rows, 0 >= 0 also keeps it hidden.
        if(leaderStarNum >= showLeaderList.Count)
        {
            isShowLeaderStarActivity = false;
        }

        if (isShowLeaderStarActivity)
        {
            GameObject goleaderStar = UITools.InstantiateGameObject(m_TabItem_go, m_Grid.transform, true, true);
            goleaderStar.name = "TabItem88891";
            TabItem titemleaderStar = goleaderStar.AddComponent<TabItem>();
            titemleaderStar.Init(this, 99);
        }

        bool ShowInviteFriends = false;
        for (int serverIndex = 0; serverIndex < SingletonMgr.GetDataPool().m_ServerActivityTimeModule.Count; serverIndex++)
        {
            if (SingletonMgr.GetDataPool().m_ServerActivityTimeModule[serverIndex].Id == 11)
            {
                System.DateTime beginDateTime = new System.DateTime();
                System.DateTime endDateTime = new System.DateTime();
                System.DateTime nowDateTime = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());
                // TryParse leaves the default DateTime when a string cannot be parsed.
                System.DateTime.TryParse(SingletonMgr.GetDataPool().m_ServerActivityTimeModule[serverIndex].BeginTime, out beginDateTime);
                System.DateTime.TryParse(SingletonMgr.GetDataPool().m_ServerActivityTimeModule[serverIndex].EndTime, out endDateTime);

                //如果是有时间限制。在时间范围内显示
                if (nowDateTime > beginDateTime && nowDateTime< endDateTime)
                {
                    ShowInviteFriends = true;
                }

                break;
            }
        }
        ShowInviteFriends = false;
        if (ShowInviteFriends)
        {
            GameObject goInviteFriends = UITools.InstantiateGameObject(m_TabItem_go, m_Grid.transform, true, true);
            goInviteFriends.name = "TabItem88892";
            TabItem titemInviteFriends = goInviteFriends.AddComponent<TabItem>();
            titemInviteFriends.Init(this, 1011);
        }

        // All templates are hidden again so only the clones remain visible.
        m_TabItem_go.SetActive(false);
        m_Type1UI_go.SetActive(false);
        m_Type2UI_go.SetActive(false);
        m_Type3UI_go.SetActive(false);
        m_Type4UI_go.SetActive(false);
        m_Type5UI_go.SetActive(false);
        m_Type6UI_go.SetActive(false);
        m_Type7UI_go.SetActive(false);
        m_Type8UI_go.SetActive(false);

        // After layout, RepositionCallback highlights m_LastTab again.
        m_Grid.onReposition = RepositionCallback;
        m_Grid.Reposition();

        // Only the grid's first child in transform order receives FirstClick; the break ends the
        // loop after one pass, and an empty grid skips it.
        for (int tabIndex = 0; tabIndex < m_Grid.transform.childCount; tabIndex++)
        {
            m_Grid.transform.GetChild(0).gameObject.GetComponent<TabItem>().FirstClick();
            break;
        }
    }

    private void GetRewardCallback(int id, object value)
    {
        // value is null here if the event carries anything other than a list of IconData.
        List<IconData> iconData = value as List<IconData>; // 成就奖励物品列表.
        // With no pending requester, the reply is dropped.
        if (m_ConditionActivityItem_obj != null)
        {
            //奖励物品列表.
            m_ConditionActivityItem_obj.GetCallback(iconData);
        }
    }

    /// <summary>
    /// Runs after each grid layout and keeps the selected tab highlighted; it does nothing before
    /// any tab is selected.
    /// </summary>
    private void RepositionCallback()
    {
        if (m_LastTab != null)
            m_LastTab.SetSelect(true);
    }

    #endregion
}
