/// <summary>
/// Shows the add-friends panel: one table of pending friend applicants and a second table that
/// holds either recommended players or a single search result. Awake finds the child widgets and
/// wires the search, return and input-click handlers. Start subscribes to three events and
/// OnDestroy removes them. Init must run after Awake because it fills both tables and writes into
/// the input. A search validates the trimmed name, checks local applicants first and otherwise asks
/// the server, whose reply replaces the second table; the return button brings the recommendations
/// back.
/// </summary>
public class AddFriendsUI : CMonoBehaviour
{
    /// <summary>
    /// Freshness window for the cached recommendation list, in the whole minutes that CheckTime
    /// computes.
    /// </summary>
    private long GetRecommenderListDeltaTime = 60L;

    /// <summary>
    /// Applicant row prefab; ClickSearch also places it in Table2 when the searched name belongs to
    /// a pending applicant.
    /// </summary>
    private string path1 = "ui/Friends/ApplicantItem";

    private string path2 = "ui/Friends/SearchItem";

    private UnityEngine.Transform m_Trans;

    private UnityEngine.Transform tran_Table1;

    /// <summary>
    /// Holds either the recommendations or one search result; every path clears it before adding
    /// rows.
    /// </summary>
    private UnityEngine.Transform tran_Table2;

    private UIInput Inp_Name;

    private UnityEngine.GameObject btn_Search;

    private UnityEngine.GameObject btn_Return;

    private UnityEngine.GameObject obj_NoApplicant;

    private void Awake()
    {
        m_Trans = base.transform;
        // Resolves widgets and handlers before Start or Init touch them.
        InitRely();
    }

    private void Start()
    {
        SingletonMgr.GetEventMgr().addEventCallBack(20120, OnOperFriendApply);
        SingletonMgr.GetEventMgr().addEventCallBack(20121, OnGetRecommenderList);
        SingletonMgr.GetEventMgr().addEventCallBack(20123, OnGetSimplePlayer);
    }

    private void Update()
    {
    }

    private void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20120, OnOperFriendApply);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20121, OnGetRecommenderList);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20123, OnGetSimplePlayer);
    }

    public override void InitRely()
    {
        tran_Table1 = GUtil.FindGameObjectInChildren("Table1", m_Trans).transform;
        tran_Table2 = GUtil.FindGameObjectInChildren("Table2", m_Trans).transform;
        Inp_Name = GUtil.FindGameObjectInChildren("NameInput", m_Trans).GetComponent<UIInput>();
        btn_Search = GUtil.FindGameObjectInChildren("btn_Search", m_Trans);
        btn_Return = GUtil.FindGameObjectInChildren("btn_Return", m_Trans);
        obj_NoApplicant = GUtil.FindGameObjectInChildren("NoApplicant", m_Trans);
        EventDelegate delegateAdd = new EventDelegate(ClickSearch);
        UIEventTrigger component = btn_Search.GetComponent<UIEventTrigger>();
        component.onClick.Add(delegateAdd);
        EventDelegate returnDelegate = new EventDelegate(ReturnRecommend);
        UIEventTrigger returnTrigger = btn_Return.GetComponent<UIEventTrigger>();
        returnTrigger.onClick.Add(returnDelegate);
        EventDelegate clearDelegate = new EventDelegate(ClearText);
        // The input box carries its own click trigger so tapping it empties the hint text that
        // Init writes into its value.
        UIEventTrigger inputTrigger = Inp_Name.gameObject.GetComponent<UIEventTrigger>();
        inputTrigger.onClick.Add(clearDelegate);
    }

    public void Init()
    {
        CreateProposerList();
        CreateRecommenderList();
        // The hint is written into value, so it stays until ClearText empties it; a search with
        // the hint still present is validated like any other name.
        Inp_Name.value = MultiLanguageUtil.ConvertLanguage("输入玩家名称以添加好友");
        btn_Return.SetActive(value: false);
    }

    private void CreateProposerList()
    {
        UITools.ClearList(tran_Table1);
        // With no applicants the empty-state object is shown and the table stays cleared.
        if (SingletonMgr.GetDataPool().m_friendDataMgr.m_FriendApplicantList.Count == 0)
        {
            obj_NoApplicant.SetActive(value: true);
        }
        else
        {
            obj_NoApplicant.SetActive(value: false);
            for (int i = 0; i < SingletonMgr.GetDataPool().m_friendDataMgr.m_FriendApplicantList.Count; i++)
            {
                UnityEngine.GameObject gameObject = UITools.InstantiateGameObject(path1, tran_Table1);
                ApplicantItem applicantItem = gameObject.AddComponent<ApplicantItem>();
                applicantItem.Init(SingletonMgr.GetDataPool().m_friendDataMgr.m_FriendApplicantList[i]);
            }
            tran_Table1.GetComponent<UITable>().Reposition();
        }
    }

    private void CreateRecommenderList()
    {
        UITools.ClearList(tran_Table2);
        // CheckTime returns true when the cache is stale, so this branch draws the stored list.
        if (!CheckTime())
        {
            if (SingletonMgr.GetDataPool().m_friendDataMgr.RecommendList != null && SingletonMgr.GetDataPool().m_friendDataMgr.RecommendList.Count > 0)
            {
                for (int i = 0; i < SingletonMgr.GetDataPool().m_friendDataMgr.RecommendList.Count; i++)
                {
                    UnityEngine.GameObject gameObject = UITools.InstantiateGameObject(path2, tran_Table2);
                    SearchItem searchItem = gameObject.AddComponent<SearchItem>();
                    searchItem.Init(SingletonMgr.GetDataPool().m_friendDataMgr.RecommendList[i]);
                }
            }
            tran_Table2.GetComponent<UITable>().Reposition();
        }
        else
        {
            // Stale cache: Table2 stays empty until OnGetRecommenderList runs and calls this
            // method again.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.GetRecommendFriends, stream);
        }
    }

    private bool CheckTime()
    {
        long serverTime = SingletonMgr.GetHeartBeatMgr().GetServerTime();
        // Dividing by 1000 then 60 treats the gap as milliseconds and truncates to whole minutes,
        // and only a result above 60 counts as stale: 3,660,000 gives 61 (stale), 3,659,999 gives
        // 60 (fresh).
        return (serverTime - SingletonMgr.GetDataPool().m_friendDataMgr.m_LastGetFriendRecommendListTime) / 1000 / 60 > GetRecommenderListDeltaTime;
    }

    private void ClickSearch()
    {
        string text = Inp_Name.value.Trim();
        string str = CheckMpName(text);
        if (str != null)
        {
            SingletonMgr.GetPop().PopPrompt(str);
            return;
        }
        // A pending applicant's name is shown as an applicant row and no server query goes out;
        // the comparison is ordinal and case-sensitive.
        for (int i = 0; i < SingletonMgr.GetDataPool().m_friendDataMgr.m_FriendApplicantList.Count; i++)
        {
            if (SingletonMgr.GetDataPool().m_friendDataMgr.m_FriendApplicantList[i].SimplePlayer.UName.Equals(text))
            {
                UITools.ClearList(tran_Table2);
                UnityEngine.GameObject gameObject = UITools.InstantiateGameObject(path1, tran_Table2);
                ApplicantItem applicantItem = gameObject.AddComponent<ApplicantItem>();
                applicantItem.Init(SingletonMgr.GetDataPool().m_friendDataMgr.m_FriendApplicantList[i]);
                tran_Table2.GetComponent<UITable>().Reposition();
                // Return lets the player go back from this single result to the recommendations.
                btn_Return.SetActive(value: true);
                return;
            }
        }
        Msg.GetSimplePlayer getSimplePlayer = new Msg.GetSimplePlayer();
        // The server query sends the same trimmed text used by the checks and the applicant match
        // above.
        getSimplePlayer.TargetUName = text;
        System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
        Msg.GetSimplePlayer.Serialize(memoryStream, getSimplePlayer);
        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.GetSimplePlayer, memoryStream);
    }

    private string CheckMpName(string name)
    {
        // The word check's message takes priority; null or empty means the name passed it.
        string text = CheckWords.CheckPlayerName(name);
        if (!string.IsNullOrEmpty(text))
        {
            return text;
        }
        if (name.Equals(SingletonMgr.GetDataPool().PlayerInfo.UName))
        {
            return MultiLanguageUtil.ConvertLanguage("不可以添加自己为好友");
        }
        // Null tells ClickSearch the name is valid.
        return null;
    }

    private void ReturnRecommend()
    {
        btn_Return.SetActive(value: false);
        // If the cache has gone stale this sends a request instead of redrawing.
        CreateRecommenderList();
    }

    private void ClearText()
    {
        Inp_Name.value = string.Empty;
    }

    private void OnOperFriendApply(int id, object value)
    {
        Msg.OperpplyFriendS2C operpplyFriendS2C = value as Msg.OperpplyFriendS2C;
        // Only a successful operation rebuilds the applicant list.
        if (operpplyFriendS2C.ErrorCode == 0)
        {
            CreateProposerList();
        }
    }

    private void OnGetRecommenderList(int id, object value)
    {
        // The payload is ignored; the list is read from the data pool.
        CreateRecommenderList();
    }

    private void OnGetSimplePlayer(int id, object value)
    {
        Msg.GetSimplePlayerS2C getSimplePlayerS2C = value as Msg.GetSimplePlayerS2C;
        // Success replaces Table2 with exactly one row; code 10000 shows a prompt and any other
        // code is only logged under its ErrorEnum name.
        if (getSimplePlayerS2C.ErrorCode == 0)
        {
            UITools.ClearList(tran_Table2);
            UnityEngine.GameObject gameObject = UITools.InstantiateGameObject(path2, tran_Table2);
            SearchItem searchItem = gameObject.AddComponent<SearchItem>();
            searchItem.Init(getSimplePlayerS2C.SimplePlayer);
            tran_Table2.GetComponent<UITable>().Reposition();
            btn_Return.SetActive(value: true);
        }
        else if (getSimplePlayerS2C.ErrorCode == 10000)
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("抱歉，没有找到该名玩家。"));
        }
        else
        {
            UnityEngine.Debug.LogError("OnGetSimplePlayer " + (Msg.ErrorEnum)getSimplePlayerS2C.ErrorCode);
        }
    }
}
