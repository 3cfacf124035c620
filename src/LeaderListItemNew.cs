/*
 * Drives one entry in the leader grid built by LeaderListControlNew. Init stores the leader id and
 * grid position, InitUI caches child widgets and subscribes to two game events, and SetUIData
 * fills name, level, icons, quality, rank, stars, power, cost and the awakening and formation
 * markers from the leader's current info and tables. The change event redraws the entry and the
 * level/star-max event loads an effect onto the "Huan" button, each only for this leader's id.
 * OnDestroy removes both listeners. A click forwards the id to the list, and the item at position
 * 0 also drives the tutorial guides.
 */
using System.Collections.Generic;
using Msg;
using Tuner.Data;
using Tuner.Event;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

internal class LeaderListItemNew : MonoBehaviour
{
    private UIButton m_clickButton;
    private UILabel m_leaderNameLabel;
    private UILabel m_leaderLevelLabel;
    private GameObject m_info;

    private UISprite m_leaderIcon;//武将头像
    private UISprite m_armyType;//兵种
    private UISprite m_qualityLetter;//品质
    private UISprite m_Element_spr;//元素
    private UISprite m_Family_spr;//家族
    private UISprite m_iconBound;
    private UILabel m_leaderAdvanceLabel;//武将阶级

    private UISprite m_star;//星级
    private UILabel m_battlePointLabel;//战力
    private UILabel m_costLabel;//cost

    private UISprite m_Awake_spr;//觉醒显示


    /// <summary>
    /// Leader id used to fetch LeaderInfo, to filter incoming events and to report clicks.
    /// </summary>
    private int m_leaderId;
    /// <summary>
    /// Index in the grid. Only position 0 registers and completes tutorial guides.
    /// </summary>
    private int m_pos;
    private LeaderListControlNew m_leaderListControlNew;
    GameObject mHuan;

    /// <summary>
    /// Set by SetUIData. The star sprite and SetHuanState read it, so SetUIData must run before
    /// them.
    /// </summary>
    Msg.LeaderInfo leaderInfo;
    public void Init(LeaderListControlNew leaderListControlNew, int leaderId, int pos)
    {
        // Order matters here: InitUI sets the widget fields SetUIData writes to, and the star name
        // needs the leaderInfo that SetUIData loads.
        m_leaderListControlNew = leaderListControlNew;
        m_leaderId = leaderId;
        m_pos = pos;
        InitUI();
        SetUIData();

        m_star.spriteName = SingletonMgr.GetDataPool().m_leaderDataMgr.StarName(leaderInfo);
    }

    void InitUI()
    {
        // The click button is the UIButton on this item's root, so the whole entry is clickable.
        m_clickButton = gameObject.GetComponent<UIButton>();
        EventDelegate notifyClick = new EventDelegate(NotifyClick);
        m_clickButton.onClick.Add(notifyClick);
        m_leaderNameLabel = GUtil.FindGameObjectInChildren("nameLabel", transform).GetComponent<UILabel>();
        m_leaderLevelLabel = GUtil.FindGameObjectInChildren("levelLabel", transform).GetComponent<UILabel>();
        m_info = GUtil.FindGameObjectInChildren("InFormation", transform);

        m_leaderIcon = GUtil.FindGameObjectInChildren("leaderIcon", transform).GetComponent<UISprite>();
        m_armyType = GUtil.FindGameObjectInChildren("armyType", transform).GetComponent<UISprite>();
        m_qualityLetter = GUtil.FindGameObjectInChildren("quality", transform).GetComponent<UISprite>();
        m_Element_spr = GUtil.FindGameObjectInChildren("Element", transform).GetComponent<UISprite>();
        m_Family_spr = GUtil.FindGameObjectInChildren("Famliy", transform).GetComponent<UISprite>();
        m_Awake_spr = GUtil.FindGameObjectInChildren("AwakeSpr", transform).GetComponent<UISprite>();

        m_iconBound = GUtil.FindGameObjectInChildren("leaderIconBound", transform).GetComponent<UISprite>();
        m_leaderAdvanceLabel = GUtil.FindGameObjectInChildren("jinjieLabel", transform).GetComponent<UILabel>();

        m_star = GUtil.FindGameObjectInChildren("star1", transform).GetComponent<UISprite>();
        m_battlePointLabel = GUtil.FindGameObjectInChildren("zhanliLabel", transform).GetComponent<UILabel>();
        m_costLabel = GUtil.FindGameObjectInChildren("costLabel", transform).GetComponent<UILabel>();

        mHuan = GUtil.FindGameObjectInChildren("Huan", transform);
        // The "Huan" button's first visibility comes from whether the feature is active. SetUIData
        // may refine it through SetHuanState.
        mHuan.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnHuanClick));
        mHuan.SetActive(SingletonMgr.GetDataPool().m_leaderDataMgr.IsActiveHuan());
        // These subscriptions are matched by the removals in OnDestroy.
        SingletonMgr.GetEventMgr().addEventCallBack((int)EGameEvent.eEvent_LeaderLgChangeCallback,LeaderLgChangeCallback);
        SingletonMgr.GetEventMgr().addEventCallBack((int)EGameEvent.eEvent_LeaderLevelMaxCallback, LeaderLevel100AndStarMaxCallback);

        if(CommonUseConfig.m_Language == ELanguage.enEn)
        {
            // English swaps the formation marker to its English sprite.
            GUtil.FindGameObjectInChildren("SpriteEn", m_info.transform).SetActive(true);
            GUtil.FindGameObjectInChildren("Sprite", m_info.transform).SetActive(false);
        }
    
    }
    /// <summary>
    /// Events are broadcast for any leader, and the payload is the changed LeaderInfo. Only a
    /// matching id triggers a redraw.
    /// </summary>
    void LeaderLgChangeCallback(int id, object value)
    {
        Msg.LeaderInfo info = value as Msg.LeaderInfo;
        if(info.Id == m_leaderId)
        {
            SetUIData();
        }
    }

    /// <summary>
    /// Loads the "Huan" effect only when the event's leader is this item's leader.
    /// </summary>
    void LeaderLevel100AndStarMaxCallback(int id, object value)
    {
        Msg.LeaderInfo info = value as Msg.LeaderInfo;
        if (info.Id == m_leaderId)
        {
            LaodHuanEff();
        }
    }

    void OnDestroy()
    {
        // Unsubscribes the two callbacks registered in InitUI.
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EGameEvent.eEvent_LeaderLgChangeCallback, LeaderLgChangeCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EGameEvent.eEvent_LeaderLevelMaxCallback, LeaderLevel100AndStarMaxCallback);
    }
    void SetUIData()
    {

        // Re-reads the leader's info from the data manager on every redraw, so event refreshes
        // show current values.
        leaderInfo = SingletonMgr.GetDataPool().m_leaderDataMgr.GetMsgLeaderInfo(m_leaderId);
        TDStruct.leader leaderStruct = TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo.LeaderRealId);

        bool IsAwaken = false;
        // A leader counts as awakenable when its Id matches LeaderID in any "Awaken" row. This is
        // a linear scan of the whole table.
        TDStruct.Awaken[] AwakenStruct = TDRoot.getTable("Awaken").GetAllStruct<TDStruct.Awaken>();
        for (int i = 0; i < AwakenStruct.Length; i++)
        {
            if (leaderInfo.Id == AwakenStruct[i].LeaderID)
            {
                IsAwaken = true;
                break;
            }
        }

        if (IsAwaken)
        {
            m_Awake_spr.gameObject.SetActive(true);
            // Black when Id equals AwakeLeaderId, white otherwise.
            if (leaderInfo.Id == leaderInfo.AwakeLeaderId)
            {
                m_Awake_spr.color = new Color(0f, 0f, 0f);
            }
            else
            {
                m_Awake_spr.color = new Color(1f, 1f, 1f);//白色
            }

            
        }
        else
        {
            m_Awake_spr.gameObject.SetActive(false);
        }

        m_leaderNameLabel.text = leaderStruct.LeaderName + " Lv" + leaderInfo.LeaderLevel.ToString();
        // The level is folded into the name text, for example "Name Lv30", so the separate level
        // label stays hidden.
        m_leaderLevelLabel.gameObject.SetActive(false);
        UITools.SetIconSprByName(m_Element_spr, UITools.GetLeaderElementSpriteName((LeaderElement)leaderStruct.property));
        UITools.SetIconSprByName(m_Family_spr, UITools.GetLeaderFamilySpritName((LeaderFamily)leaderStruct.Family));

        //在布阵上
        if (SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(m_leaderId))
        {
            m_info.gameObject.SetActive(true);
        }
        else
        {
            m_info.gameObject.SetActive(false);
        }
        UITools.SetIconSprByName(m_leaderIcon, leaderStruct.squareFaceId);
        UITools.SetIconSprByName(m_armyType, LeaderDataMgr.GetLeaderArmySprite((ArmyType)leaderStruct.MemberId));

        m_qualityLetter.spriteName = SingletonMgr.GetDataPool().m_leaderDataMgr.GetSelfAwakeLeaderQuality(leaderStruct.LeaderId);
        m_qualityLetter.MakePixelPerfect();

        int qulity = 1;
        int order = 0;
        // The starting values 1 and 0 are overwritten by the out parameters.
        LeaderDataMgr.GetLeaderCurQulityAndOrder(leaderInfo,out qulity,out order);
        // The icon border sprite is picked by the leader's current quality.
        UITools.SetIconSprByName(m_iconBound, UITools.GetSpriteNameFormTypeAndQulity((int)eSpriteType.LeaderIconSprite, qulity, 0));

        m_leaderAdvanceLabel.text = "+" + order;
        // An order of 0 would read "+0", so the label is hidden.
        if (order == 0)
        {
            m_leaderAdvanceLabel.gameObject.SetActive(false);
        }

        // The star sprite is widened 26 pixels per star: 3 stars give a width of 78.
        m_star.width = 26 * leaderInfo.Star;
        m_battlePointLabel.text = MultiLanguageUtil.ConvertLanguage("战力: ") + leaderInfo.AtkFormationProp.Capability;
        m_costLabel.text = "cost: " + leaderStruct.Cost.ToString();


        // Only the first grid item is hooked into the guide, weak-boot and trigger-guide systems.
        // NotifyClick completes those same steps.
        if (m_pos == 0)
        {
            SingletonMgr.GetNewMemberGuideManager().RegisterGuideObj(EGuide.ESelectLeader, m_clickButton.gameObject);
            SingletonMgr.GetWeakBootUIManager().RegisterEvent(UIGuideEvent.ResLvl162002, m_clickButton.gameObject);

            SingletonMgr.GetNewMemberTriggerGuideManager().RegisterTriggerGuideObj(ETriggerGuide.EChooseLeader, m_clickButton.gameObject);
        }

        // The "Huan" state is only recalculated while the feature is active.
        if (SingletonMgr.GetDataPool().m_leaderDataMgr.IsActiveHuan())
        {
            SetHuanState();
        }
    }
    public void SetHuanState()
    {
        // Visible only for an LG leader whose LG isn't broken yet. Every other case hides it.
        if (SingletonMgr.GetDataPool().m_leaderDataMgr.IsLGLeader(m_leaderId))
        {
            if (!SingletonMgr.GetDataPool().m_leaderDataMgr.IsBreakLG(leaderInfo))
            {
                mHuan.SetActive(true);
            }
            else
            {
                mHuan.SetActive(false);
            }
        }
        else
        {
            mHuan.SetActive(false);
        }
        // The tint is set whether or not the button is visible: white when the condition is met,
        // black otherwise, always opaque.
        if (SingletonMgr.GetDataPool().m_leaderDataMgr.IsAchieveCondition(leaderInfo.Id))
        {
            mHuan.GetComponent<UISprite>().color = new Color32(255,255,255,255);
        }
        else
        {
            mHuan.GetComponent<UISprite>().color = new Color32(0, 0, 0, 255);
        }
    }

    void LaodHuanEff()
    {
        string url = "/assets/effect/eff_JH_huantishi_01_xiao.assetbundle";
        // Requests the effect bundle by its resolved URL and passes this GameObject along with the
        // request.
        FrameUtil.GetResRoot().AddRequestCheckCallback(Tuner.LocationHelper.GetLoadFileURL(url), "ab", LoadHuanEffCallBack, gameObject);
    }
    void LoadHuanEffCallBack(string url, object value, Tuner.Resource.E_Resource_ErrorCode result, string message, object param)
    {
        if (result == Tuner.Resource.E_Resource_ErrorCode.ERROR_OK)
        {
            // On success the effect is placed under the "Huan" button at unit scale and moved to
            // the NGUI-only layer. Every child gets the same layer, and any MeshCollider is
            // removed.
            GameObject ui_prefab = value as GameObject;
            GameObject HuanEff = UITools.InstantiateGameObject(ui_prefab, mHuan.transform, true, true);
            HuanEff.transform.localScale = Vector3.one;
            HuanEff.layer = (int)UILAYER.NGUI_ONLY;
            List<GameObject> childarry = GUtil.GetAllChildRecursiveNew(HuanEff.transform);
            foreach (GameObject g in childarry)
            {
                g.layer = (int)UILAYER.NGUI_ONLY;
                MeshCollider c = g.GetComponent<MeshCollider>();
                if (c != null)
                {
                    Object.Destroy(c);
                }
            }
            // Sets the effect's render queue from the "Huan" sprite so it draws with that widget.
            UITools.ChangeUIEffectRenderQueueByMax(mHuan.GetComponent<UISprite>(), HuanEff);
        }
        else
        {
            // Failed loads are only logged, and no effect is added.
            Debug.LogError("LoadLeaderLevelUpEffectCallback error " + result);
        }
    }
    void NotifyClick()
    {
        // The list opens the info screen first, then the first item's guide steps are marked done.
        m_leaderListControlNew.OnItemClick(m_leaderId);
        if (m_pos == 0)
        {
            Debug.Log("OnClickLeaderItem 0");
            SingletonMgr.GetNewMemberGuideManager().IsSaveGuide(EGuide.ESelectLeader);
            SingletonMgr.GetWeakBootUIManager().TriggerEvent(UIGuideEvent.ResLvl162002);
            SingletonMgr.GetNewMemberTriggerGuideManager().IsSaveTriggerGuide(ETriggerGuide.EChooseLeader);
        }
    }

    /// <summary>
    /// 换装按钮
    /// </summary>
    private void OnHuanClick()
    {
        // When the condition is met the outfit screen opens, otherwise the unlock screen. Both are
        // parented under the first UIRoot and get this leader's id.
        if (SingletonMgr.GetDataPool().m_leaderDataMgr.IsAchieveCondition(m_leaderId))
        {
            GameObject go = UITools.InstantiateGameObject("ui/LeaderLG/LeaderHuanUIMgr", UIRoot.list[0].transform, true, true);
            LeaderLGInfoUIMgr mgr = go.AddComponent<LeaderLGInfoUIMgr>();
            mgr.Init(m_leaderId);
        }
        else
        {
           
            GameObject go = UITools.InstantiateGameObject("ui/LeaderLG/LeaderLGUnlock", UIRoot.list[0].transform, true, true);
            LeaderLGUnLockUIMgr mgr = go.AddComponent<LeaderLGUnLockUIMgr>();
            mgr.Init(m_leaderId);
        }
    }
}
