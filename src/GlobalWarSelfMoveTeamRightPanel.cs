/*
 * Side panel for one of the player's own formations that shows its leader, soldier count, element,
 * start and end coordinates, and state. The buttons shown depend on the formation's state, and
 * pressing them sends a back, attack or fast-back request. The panel closes on ESC, on a screen
 * press outside itself (event 97), when CheckClose finds that a return or move has ended, and
 * after most button actions. Init must run before any other call, because every handler reads
 * m_formationInfo.
 */
using UnityEngine;
using System.IO;

class GlobalWarSelfMoveTeamRightPanel : MonoBehaviour, IEscHandler
{
    private GlobalWarFormationWrapper m_formationInfo;
    private GlobalWarUiMgr m_uiMgr;
    /// <summary>
    /// Parent for the leader icon created in InitData.
    /// </summary>
    private GameObject m_leaderPos;
    private UIButton m_backButton;
    private UIButton m_battleButton;
    private UIButton m_immediateButton;
    /// <summary>
    /// Shows the fast-back price, read from default_value row 11123.
    /// </summary>
    private UILabel m_immediateBackLabel;
    private UILabel m_nameLabel;
    private UILabel m_personLabel;
    private UISprite m_property;
    private UILabel m_fromLabel;
    private UILabel m_toLabel;
    private UILabel m_stateLabel;

    /// <summary>
    /// Server time of the last battle click; it starts at 0, so the first click passes once server
    /// time exceeds 5000.
    /// </summary>
    private long m_LastClickTime = 0L;

    /// <summary>
    /// Registers the panel for ESC handling; OnDestroy removes it again.
    /// </summary>
    private void Awake()
    {
        SingletonMgr.GetJumpTo().PushESC(gameObject, this);
    }

    /// <summary>
    /// The fields must be set before InitUI, because InitUI chooses which buttons to show from the
    /// formation's state.
    /// </summary>
    public void Init(GlobalWarFormationWrapper formationInfo, GlobalWarUiMgr uiMgr)
    {
        m_formationInfo = formationInfo;
        m_uiMgr = uiMgr;

        InitUI();
        InitData();
    }

    /// <summary>
    /// In state 4 the panel closes once the return has ended. In state 5 it closes once the return
    /// has ended or the formation is arriving. Other states, or a null formation, leave it open.
    /// </summary>
    public void CheckClose()
    {
        if (m_formationInfo != null)
        {
            if (m_formationInfo.m_formationMsg.State == 4)//判断撤退是否结束
            {
                if (GlobalWarFormationWrapper.IsReturnEnd(m_formationInfo.m_formationMsg))
                {
                    Destroy(this.gameObject);
                }
            }
            else if (m_formationInfo.m_formationMsg.State == 5) //判断移动是否结束
            {
                if (GlobalWarFormationWrapper.IsReturnEnd(m_formationInfo.m_formationMsg) || GlobalWarFormationWrapper.IsArriving(m_formationInfo.m_formationMsg))
                {
                    Destroy(this.gameObject);
                }
            }
        }
    }

    public void Start()
    {
        // The handler casts the event value to Vector3, so senders of event 97 must pass a screen
        // position.
        SingletonMgr.GetEventMgr().addEventCallBack(97, enter);
    }

    public void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(97, enter);
        SingletonMgr.GetJumpTo().PopESC(gameObject);
    }

    /// <summary>
    /// Casts a ray from the NGUI camera through the pressed screen point, up to 10000 units, on the
    /// NGUI layer only. A miss, or a hit outside this panel, destroys the panel.
    /// </summary>
    void enter(int id, object value)
    {
        Vector3 pos = (Vector3)value;

        Ray ray = m_uiMgr.GetModule().m_nguiCamera.ScreenPointToRay(pos);
        RaycastHit hit = new RaycastHit();

        if (Physics.Raycast(ray, out hit, 10000, LayerMask.GetMask("NGUI")))
        {
            Transform parent = hit.collider.gameObject.transform;
            bool isFind = false;

            // The loop moves to the parent before comparing, so only objects strictly below the
            // panel root count as inside. It keeps walking up to the scene root even after a
            // match.
            while (parent != null)
            {
                parent = parent.parent;
                if (parent == this.gameObject.transform)
                {
                    isFind = true;
                    
                    }
            }
            if (!isFind)
            {
                Destroy(this.gameObject);

            }
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// All three buttons are hidden first, then the first matching state shows its own. An arriving
    /// march shows back and battle; any other march, schedule or defend state shows back only; a
    /// return shows fast-back. Any other state shows no button.
    /// </summary>
    private void InitUI()
    {
        m_leaderPos = GUtil.FindGameObjectInChildren("iconPos", transform);
        m_backButton = GUtil.FindGameObjectInChildren("backButton", transform).GetComponent<UIButton>();
        EventDelegate onClickBack = new EventDelegate(OnClickBack);
        m_backButton.onClick.Add(onClickBack);
        m_battleButton = GUtil.FindGameObjectInChildren("battleButton", transform).GetComponent<UIButton>();
        EventDelegate onClickBattle = new EventDelegate(OnClickBattle);
        m_battleButton.onClick.Add(onClickBattle);
        m_immediateButton = GUtil.FindGameObjectInChildren("immediateBackButton", transform).GetComponent<UIButton>();
        EventDelegate onClickImmediateBack = new EventDelegate(OnClickImmediateBack);
        m_immediateButton.onClick.Add(onClickImmediateBack);
        m_immediateBackLabel = GUtil.FindGameObjectInChildren("immediateBackLabel", transform).GetComponent<UILabel>();
        m_nameLabel = GUtil.FindGameObjectInChildren("leaderName", transform).GetComponent<UILabel>();
        m_personLabel = GUtil.FindGameObjectInChildren("soliderNum", transform).GetComponent<UILabel>();
        m_property = GUtil.FindGameObjectInChildren("property", transform).GetComponent<UISprite>();
        m_fromLabel = GUtil.FindGameObjectInChildren("fromLabel", transform).GetComponent<UILabel>();
        m_toLabel = GUtil.FindGameObjectInChildren("toLabel", transform).GetComponent<UILabel>();
        m_stateLabel = GUtil.FindGameObjectInChildren("stateLabel", transform).GetComponent<UILabel>();

        m_backButton.gameObject.SetActive(false);
        m_battleButton.gameObject.SetActive(false);
        m_immediateButton.gameObject.SetActive(false);


        if (m_formationInfo.IsMarchState() && GlobalWarFormationWrapper.IsArriving(m_formationInfo.m_formationMsg))
        {
            m_backButton.gameObject.SetActive(true);
            m_battleButton.gameObject.SetActive(true);
        }
        else if (m_formationInfo.IsMarchState())
        {
            m_backButton.gameObject.SetActive(true);
        }
        else if (m_formationInfo.IsScheduleState())
        {
            m_backButton.gameObject.SetActive(true);
        }
        else if (m_formationInfo.IsDefendState())
        {
            m_backButton.gameObject.SetActive(true);
        }
        else if (m_formationInfo.IsReturnState())
        {
            m_immediateButton.gameObject.SetActive(true);
            // The same row is checked against the player's Money in OnClickImmediateBack.
            TDStruct.default_value dv1 = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(11123);
            // Shows the bare value here; UpdateData later writes it with an "X" prefix.
            m_immediateBackLabel.text = dv1.value.ToString();
        }
    }

    private void InitData()
    {
        int leaderId = m_formationInfo.GetMainLeaderId();

        Msg.LeaderInfo info = SingletonMgr.GetDataPool().m_leaderDataMgr.GetMsgLeaderInfo(leaderId);
        // The icon is only created when leader info is found; the name and element below come from
        // the leader table either way.
        if (info != null)
        {
            IconData icon = new IconData(info);
            GameObject item = UITools.InstantiateGameObject(GameConfig.RewardItemPath, m_leaderPos.transform, true, true);
            item.AddNoReapeatComponent<RewardItemInfo>().Init(icon, false, false, false, false);
        }

        TDStruct.leader leaderTD = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderId);
        m_nameLabel.text = leaderTD.LeaderName;

        m_personLabel.text = m_formationInfo.GetTotalPerson().ToString();

        m_property.spriteName = PlayerLeaderItem.GetLeaderElementIcon(leaderTD.property);

        Vector2ixy fromPoint = GlobalWarCellWorld.ConvertServerIdToLogicPos(m_formationInfo.m_formationMsg.BeginPointId);

        Vector2ixy toPoint = GlobalWarCellWorld.ConvertServerIdToLogicPos(m_formationInfo.m_formationMsg.EndPointId);

        // Positions from ConvertServerIdToLogicPos are shown as "x,y", for example "12,7".
        m_fromLabel.text = fromPoint.m_x + "," + fromPoint.m_y;
        m_toLabel.text = toPoint.m_x + "," + toPoint.m_y;

        m_stateLabel.text = m_formationInfo.GetStateDes();

        m_stateLabel.color = m_formationInfo.GetStateColor();
    }

    /// <summary>
    /// Ignores updates for other formation ids. For its own id, it re-applies button visibility and
    /// every label from the current m_formationInfo, so it shows the wrapper as it stands at call
    /// time. The leader icon is not rebuilt.
    /// </summary>
    public void UpdateData(int value)
    {
        if (value != m_formationInfo.m_formationMsg.FormationId)
        {
            return;
        }

        m_backButton.gameObject.SetActive(false);
        m_battleButton.gameObject.SetActive(false);
        m_immediateButton.gameObject.SetActive(false);


        if (m_formationInfo.IsMarchState() && GlobalWarFormationWrapper.IsArriving(m_formationInfo.m_formationMsg))
        {
            m_backButton.gameObject.SetActive(true);
            m_battleButton.gameObject.SetActive(true);
        }
        else if (m_formationInfo.IsMarchState())
        {
            m_backButton.gameObject.SetActive(true);
        }
        else if (m_formationInfo.IsScheduleState())
        {
            m_backButton.gameObject.SetActive(true);
        }
        else if (m_formationInfo.IsDefendState())
        {
            m_backButton.gameObject.SetActive(true);
        }
        else if (m_formationInfo.IsReturnState())
        {
            m_immediateButton.gameObject.SetActive(true);

            TDStruct.default_value dv1 = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(11123);
            m_immediateBackLabel.text = "X" + dv1.value;
        }

        int leaderId = m_formationInfo.GetMainLeaderId();

        Msg.LeaderInfo info = SingletonMgr.GetDataPool().m_leaderDataMgr.GetMsgLeaderInfo(leaderId);
        TDStruct.leader leaderTD = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderId);
        m_nameLabel.text = leaderTD.LeaderName;

        m_personLabel.text = m_formationInfo.GetTotalPerson().ToString();

        m_property.spriteName = PlayerLeaderItem.GetLeaderElementIcon(leaderTD.property);


        Vector2ixy fromPoint = GlobalWarCellWorld.ConvertServerIdToLogicPos(m_formationInfo.m_formationMsg.BeginPointId);

        Vector2ixy toPoint = GlobalWarCellWorld.ConvertServerIdToLogicPos(m_formationInfo.m_formationMsg.EndPointId);

        m_fromLabel.text = fromPoint.m_x + "," + fromPoint.m_y;
        m_toLabel.text = toPoint.m_x + "," + toPoint.m_y;

        m_stateLabel.text = m_formationInfo.GetStateDes();

        m_stateLabel.color = m_formationInfo.GetStateColor();

    }

    /// <summary>
    /// An arriving march asks for confirmation first and sends the back request only if the player
    /// confirms; the panel stays open in that case. Every other state sends the request at once and
    /// closes the panel.
    /// </summary>
    private void OnClickBack()
    {

        Debug.Log("OnClickBack");

        if (m_formationInfo.IsMarchState() && GlobalWarFormationWrapper.IsArriving(m_formationInfo.m_formationMsg))
        {
            TDStruct.default_value dv1 = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(110621);

            // Turns the fraction into a percentage for the prompt; 0.25 becomes "25%".
            string showStr = (dv1.value3 * 100) + "%";

            SingletonMgr.GetPop().PopWindowUnderUIRoot(string.Format(MultiLanguageUtil.ConvertLanguage("到达地块后，未开始战斗，返回将损失{0}兵力。是否返回"), showStr), (obj) =>
            {
                Msg.CountryWarFormationBack sendMessage = new Msg.CountryWarFormationBack();

                sendMessage.FormationId = m_formationInfo.m_formationMsg.FormationId;

                MemoryStream stream = new MemoryStream();
                Msg.CountryWarFormationBack.Serialize(stream, sendMessage);
                SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.CountryWarFormationBack, stream);
            }, null, null);
        }
        else
        {
            Msg.CountryWarFormationBack sendMessage = new Msg.CountryWarFormationBack();

            sendMessage.FormationId = m_formationInfo.m_formationMsg.FormationId;

            MemoryStream stream = new MemoryStream();
            Msg.CountryWarFormationBack.Serialize(stream, sendMessage);
            SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.CountryWarFormationBack, stream);

            Destroy(this.gameObject);
        }

    }

    /// <summary>
    /// Allows one attack request per 5000 server-time units. For example, a last click at 100000
    /// and a new click at 103000 give a difference of 3000, so the click is refused with a prompt.
    /// </summary>
    private void OnClickBattle()
    {
        Debug.Log("OnClickBattle");

        if (SingletonMgr.GetHeartBeatMgr().GetServerTime() - m_LastClickTime<5000)
        {

            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("请不要频繁点击") });

            return;
        }

        // The time is stored before sending, so a request sent right afterwards still starts the
        // throttle window.
        m_LastClickTime = SingletonMgr.GetHeartBeatMgr().GetServerTime();


        Msg.CountryWarBeginAttack sendMessage = new Msg.CountryWarBeginAttack();

        sendMessage.FormationId = m_formationInfo.m_formationMsg.FormationId;

        MemoryStream stream = new MemoryStream();
        Msg.CountryWarBeginAttack.Serialize(stream, sendMessage);
        SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.CountryWarBeginAttack, stream);

        Destroy(this.gameObject);
    }

    /// <summary>
    /// Checks the player's Money against the same default_value row that InitUI shows. If the money
    /// is short, the panel closes without sending a request.
    /// </summary>
    private void OnClickImmediateBack()
    {
        TDStruct.default_value dv1 = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(11123);

        if (SingletonMgr.GetDataPool().PlayerRes.Money < dv1.value)
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("判金不足") });
            Destroy(this.gameObject);
            return;
        }


        Msg.CountryWarFormationFastBack sendMessage = new Msg.CountryWarFormationFastBack();

        sendMessage.FormationId = m_formationInfo.m_formationMsg.FormationId;

        MemoryStream stream = new MemoryStream();
        Msg.CountryWarFormationFastBack.Serialize(stream, sendMessage);
        SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.CountryWarFormationFastBack, stream);

        Destroy(this.gameObject);
    }

    /// <summary>
    /// Destroying the panel runs OnDestroy, which removes the event 97 listener and the ESC entry.
    /// </summary>
    public void CallWhenEsc()
    {
        Destroy(this.gameObject);
    }
}
