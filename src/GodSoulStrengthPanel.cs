/*
 * Drives the screen that levels up one god soul by feeding other souls into it. The right-hand
 * list (GodSoulStrengthRightPanel) calls ChangeItem when a soul is picked. ChangeItem fills in the
 * name, icon, experience bar, level pips and stat preview, then resets the material list.
 * Materials collect in m_willEatList, from the auto-add button or from the selection popup, and
 * RefreshEatList redraws them along with the coin cost. The strengthen and lock buttons only send
 * requests, and the screen is redrawn when events 20269 and 20270 arrive. Init must run before
 * Enter, because Enter uses m_uiMgr and the right panel calls back into ChangeItem.
 */
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using System.Collections.Generic;
using TDStruct;
using Tuner.Data;
using Tuner.Resource;
using Msg;

/// <summary>
/// Added at runtime by GodSoulUIMgr to the strengthPanel child; every widget is looked up by child
/// name in InitUI, so renaming a child in the prefab breaks the lookup.
/// </summary>
class GodSoulStrengthPanel : MonoBehaviour
{
    GodSoulUIMgr m_uiMgr;
    GodSoulStrengthRightPanel m_rightPanel;

    UILabel m_name;
    UISprite m_icon;
    UISprite m_kuang;
    GameObject m_lockBtn;
    UISprite m_lockSprite;
    UILabel m_lockLabel;

    /// <summary>
    /// Id of the soul being strengthened, where 0 means none. GodSoulStrengthRightPanel writes 0
    /// here before switching tabs so that its SelectPos picks the first item.
    /// </summary>
    public int m_curGodSoul = 0;

    GameObject m_autoAddBtn;
    GameObject m_strengthBtn;
    UILabel m_costLabel;
    UILabel lbl_CurrentExp;
    UILabel lbl_TotalExp;
    UIProgressBar exp_Bar;
    UIGrid m_levelGrid;

    GameObject mlan;
    GameObject mzi;
    /// <summary>
    /// Quality filter used only by auto-add: None, Blue or Purple. It does not limit the selection
    /// popup opened by OnAddGodSoulClick.
    /// </summary>
    EquipQuality m_qualityFilter;
    GameObject mgoulan;
    GameObject mgouzi;

    /// <summary>
    /// Ids of souls to be consumed, sent in the upgrade request. Cleared by ChangeItem and
    /// ClickAutoAdd, appended to by AddEatGodSoul, removed from by RemoveEatGodSoul.
    /// </summary>
    List<int> m_willEatList = new List<int>();

    UIGrid m_godSoulGrid;

    UILabel m_addNumLabel;
    GameObject mAddBtn;

    UILabel m_des;
    UILabel lbl_EffectName;

    UILabel lbl_CurrentValue;
    UILabel lbl_ChangeValue;
    UILabel lbl_AfterChangeValue;
    GameObject m_arrow;
    GameObject m_notHighest;
    GameObject m_highest;

    /// <summary>
    /// Limit on how many ids ClickAutoAdd puts in the list, and the denominator of the count label,
    /// e.g. "7/25".
    /// </summary>
    int m_maxEatCount = 25;

    public int GetCurSelect()
    {
        return m_curGodSoul;
    }

    /// <summary>
    /// Stores the manager and binds the widgets; it must run before Enter and ChangeItem, which
    /// read the fields set here.
    /// </summary>
    public void Init(GodSoulUIMgr uiMgr)
    {
        m_uiMgr = uiMgr;
        InitUI();
    }

    public GodSoulUIMgr GetSoulUiMgr()
    {
        return m_uiMgr;
    }

    void InitUI()
    {
        m_name = GUtil.FindGameObjectInChildren("lbl_Name", transform).GetComponent<UILabel>();
        m_icon = GUtil.FindGameObjectInChildren("icon", transform).GetComponent<UISprite>();
        m_kuang = GUtil.FindGameObjectInChildren("qulityBG", transform).GetComponent<UISprite>();
        m_lockBtn = GUtil.FindGameObjectInChildren("Lockbg", transform);
        // A new UIEventTrigger is added rather than fetched, so each click on the lock background
        // calls ClickLock.
        m_lockBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickLock));
        m_lockSprite = GUtil.FindGameObjectInChildren("Lock", transform).GetComponent<UISprite>();
        m_lockLabel = GUtil.FindGameObjectInChildren("LocakLabel", transform).GetComponent<UILabel>();

        m_autoAddBtn = GUtil.FindGameObjectInChildren("Btn_Auto", transform);
        m_autoAddBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickAutoAdd));
        m_strengthBtn = GUtil.FindGameObjectInChildren("Btn_Intensify", transform);
        m_strengthBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickStrengthBtn));
        m_costLabel = GUtil.FindGameObjectInChildren("lbl_Cost", transform).GetComponent<UILabel>();

        lbl_CurrentExp = GUtil.FindGameObjectInChildren("lbl_CurrentExp", transform).GetComponent<UILabel>();
        lbl_TotalExp = GUtil.FindGameObjectInChildren("lbl_TotalExp", transform).GetComponent<UILabel>();
        exp_Bar = GUtil.FindGameObjectInChildren("ProgressBar", transform).GetComponent<UIProgressBar>();

        m_levelGrid = GUtil.FindGameObjectInChildren("levelGrid", transform).GetComponent<UIGrid>();

        mlan = GUtil.FindGameObjectInChildren("lan", transform);
        mzi = GUtil.FindGameObjectInChildren("zi", transform);
        mlan.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnLanClick));
        mzi.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnZiClcik));
        mgoulan = GUtil.FindGameObjectInChildren("goulan", transform);
        mgouzi = GUtil.FindGameObjectInChildren("gouzi", transform);

        m_godSoulGrid = GUtil.FindGameObjectInChildren("Grid", transform).GetComponent<UIGrid>();

        m_addNumLabel = GUtil.FindGameObjectInChildren("AddNum", transform).GetComponent<UILabel>();
        mAddBtn = GUtil.FindGameObjectInChildren("0zAddBtn", transform);
        mAddBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnAddGodSoulClick));

        m_des = GUtil.FindGameObjectInChildren("lbl_Des", transform).GetComponent<UILabel>();

        lbl_EffectName = GUtil.FindGameObjectInChildren("lbl_EffectName", transform).GetComponent<UILabel>();

        lbl_CurrentValue = GUtil.FindGameObjectInChildren("lbl_CurrentValue", transform).GetComponent<UILabel>();
        lbl_ChangeValue = GUtil.FindGameObjectInChildren("lbl_ChangeValue", transform).GetComponent<UILabel>();
        lbl_AfterChangeValue = GUtil.FindGameObjectInChildren("lbl_AfterChangeValue", transform).GetComponent<UILabel>();
        m_arrow = GUtil.FindGameObjectInChildren("Arrow1", transform);
        m_notHighest = GUtil.FindGameObjectInChildren("NotHighest", transform);
        m_highest = GUtil.FindGameObjectInChildren("Highest", transform);

        // 20269 drives StrengthGodSoulCallback and 20270 drives ProtectGodSoulCallback; OnDestroy
        // removes both with the same delegates.
        SingletonMgr.GetEventMgr().addEventCallBack(20269, StrengthGodSoulCallback);
        SingletonMgr.GetEventMgr().addEventCallBack(20270, ProtectGodSoulCallback);
    }

    void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20269, StrengthGodSoulCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20270, ProtectGodSoulCallback);
    }

    public void Enter()
    {
        // The right panel lives under the manager, not under this panel. Its Init builds the list
        // and, when any soul exists, selects one, which calls back into ChangeItem before the
        // check below.
        m_rightPanel = GUtil.FindGameObjectInChildren("RightPanel", m_uiMgr.transform).AddComponent<GodSoulStrengthRightPanel>();
        m_rightPanel.Init(this);

        // With no souls owned, the warning object is shown and this panel is hidden instead.
        if (SingletonMgr.GetDataPool().m_godSoulDataMgr.m_SoulCaliburInfos.Count > 0)
        {
            m_uiMgr.m_warring.SetActive(false);
        }
        else
        {
            m_uiMgr.m_warring.SetActive(true);
            gameObject.SetActive(false);
        }
    }

    public void Leave()
    {

    }

    /// <summary>
    /// Loads everything for one soul. If the id isn't found in the data pool, the detail widgets
    /// keep their old text, but the filter and material list below are still reset.
    /// </summary>
    public void ChangeItem(int godSoulId)
    {
        m_curGodSoul = godSoulId;

        Msg.SoulCalibur godSoul = SingletonMgr.GetDataPool().m_godSoulDataMgr.GetGodSoul(godSoulId);
        if (godSoul != null)
        {
            // The soul's Type keys the GodSoul table, and that row's id then keys the items table
            // for the icon.
            TDStruct.GodSoul godSoulData = TDRoot.getTable("GodSoul").GetStruct<TDStruct.GodSoul>(godSoul.Type);
            m_name.text = godSoulData.name;
            m_kuang.spriteName = GodSoulDataMgr.GetQuality(godSoulData.quality);

            TDStruct.items godSoul_item = TDRoot.getTable("items").GetStruct<TDStruct.items>(godSoulData.id);
            UITools.SetIconSprByName(m_icon, godSoul_item.icon_name);

            lbl_CurrentExp.text = godSoul.Exp.ToString();

            TDStruct.GodSoul_exp nowLevelData = TDRoot.getTable("GodSoul_exp").GetStruct<TDStruct.GodSoul_exp>(godSoul.Level);
            m_des.text = godSoulData.description;

            // The bar's total is the experience needed for the next level, read from the next
            // level's row by quality: 2, 3 and 4 use the blue, purple and golden columns, and any
            // other quality leaves it at 0.
            TDStruct.GodSoul_exp nextLevelData = TDRoot.getTable("GodSoul_exp").GetStruct<TDStruct.GodSoul_exp>(godSoul.Level + 1);
            int curLevelMaxExp = 0;
            if (godSoulData.quality == 2)
            {
                curLevelMaxExp = nextLevelData.needblueExp;
            }
            else if (godSoulData.quality == 3)
            {
                curLevelMaxExp = nextLevelData.needpurpleExp;
            }
            else if (godSoulData.quality == 4)
            {
                curLevelMaxExp = nextLevelData.needgoldenExp;
            }
            lbl_TotalExp.text = "/" + curLevelMaxExp;
            // Example: Exp 50 with 200 needed puts the bar at 0.25.
            exp_Bar.value = (float)godSoul.Exp / curLevelMaxExp;

            // Nine pips, one per level. With Level 3, the first three get sh_lv and the other six
            // get sh_lv2. Missing children or sprites are skipped.
            for (int i = 0; i < 9; i++ )
            {
                Transform child = m_levelGrid.GetChild(i);
                if (child != null)
                {
                    UISprite sprite = child.GetComponent<UISprite>();
                    if (sprite != null)
                    {
                        if (i < godSoul.Level)
                        {
                            sprite.spriteName = @"sh_lv";
                        }
                        else
                        {
                            sprite.spriteName = @"sh_lv2";
                        }
                    }					
                }
            }

            GetLevelUpDes(godSoulData, godSoul.Level);
        }

        // Switching souls drops the pending materials and the filter, so materials picked for one
        // soul don't carry over to the next.
        m_qualityFilter = EquipQuality.None;
        RefreshFilter();
        m_willEatList.Clear();
        RefreshEatList();
        // This is set after RefreshEatList, so the text replaces the numeric cost that call just
        // wrote, until the material list changes again.
        m_costLabel.text = MultiLanguageUtil.ConvertLanguage("强化");
        RefreshLock();
    }

    /// <summary>
    /// Loads the level-up effect bundle asynchronously; m_kuang's transform is passed as the
    /// callback param and becomes the effect's parent.
    /// </summary>
    public void LoadLevelUpEffect()
    {
        string loadURL = Tuner.LocationHelper.GetLoadFileURL(EffectConfig.mUpEffect);
        FrameUtil.GetResRoot().AddRequestCheckCallback(loadURL, "ab", LoadLevelUpEffectCallBack, this.gameObject, m_kuang.transform);
    }

    void LoadLevelUpEffectCallBack(string url, object value, E_Resource_ErrorCode result, string message, object param)
    {

        if (result == E_Resource_ErrorCode.Request_Sccucessed)
        {
            GameObject go = value as GameObject;

            GameObject effect = Instantiate(go) as GameObject;
            // In Unity, setting a layer on the root doesn't change its children, so every
            // descendant is set to layer 9 as well.
            effect.layer = 9;
            List<GameObject> child = GUtil.GetAllChildRecursiveNew(effect.transform);
            foreach (GameObject g in child)
            {
                g.layer = 9;
            }
            Transform p = param as Transform;
            effect.transform.parent = p;
            effect.transform.localPosition = new Vector3(0, 0, 0);
            effect.transform.localScale = new Vector3(1, 1, 1);
            // The instance removes itself after three seconds. On a failed load, only an error is
            // logged.
            Destroy(effect, 3f);
        }
        else
        {
            Debug.LogError("LoadUICallBack error " + message);
        }
    }

    /// <summary>
    /// Returns nothing: it toggles the max-level widgets and writes the current and next stat
    /// values into labels.
    /// </summary>
    void GetLevelUpDes(TDStruct.GodSoul godSoulData, int curLevel)
    {
		
        // Level 9 or above is treated as max: the next-value preview and both strengthen buttons
        // are hidden, and the max marker is shown.
        if (curLevel >= 9)
        {
            lbl_ChangeValue.gameObject.SetActive(false);
            lbl_AfterChangeValue.gameObject.SetActive(false);
            m_arrow.SetActive(false);
            m_notHighest.SetActive(false);
            m_highest.SetActive(true);
            m_autoAddBtn.SetActive(false);
            m_strengthBtn.SetActive(false);
        }
        else
        {
            lbl_ChangeValue.gameObject.SetActive(true);
            lbl_AfterChangeValue.gameObject.SetActive(true);
            m_arrow.SetActive(true);
            m_notHighest.SetActive(true);
            m_highest.SetActive(false);
            m_autoAddBtn.SetActive(true);
            m_strengthBtn.SetActive(true);
        }

        string effectName = string.Empty;
        int baseValue = 0;
        GodSoulDataMgr.GetEffectNameAndBaseValue(godSoulData, ref effectName , ref baseValue);
        lbl_EffectName.text = effectName;

        float curPercent = GodSoulDataMgr.GetAddPercent(godSoulData.growth, curLevel);
        float afterLevelupPercent = GodSoulDataMgr.GetAddPercent(godSoulData.growth, curLevel + 1);

        // Each value is the base scaled by the growth percent for that level, then truncated.
        // Example: base 100, with 0.1 now and 0.2 next, gives 110, 120 and "(+10)". At max level
        // the next value is still computed, just hidden.
        int curValue = (int)(baseValue * (1 + curPercent));
        int afterValue = (int)(baseValue * (1 + afterLevelupPercent));

        lbl_CurrentValue.text = curValue.ToString();
        lbl_AfterChangeValue.text = afterValue.ToString();
        lbl_ChangeValue.text = "(+" + (afterValue - curValue) + ")";
    }

    /// <summary>
    /// Asks the server to flip protection: Type 2 when the soul is currently protected, 1 when it
    /// isn't. The icon isn't changed here; RefreshLock runs when event 20270 calls
    /// ProtectGodSoulCallback.
    /// </summary>
    void ClickLock()
    {
        Msg.SoulCalibur godSoul = SingletonMgr.GetDataPool().m_godSoulDataMgr.GetGodSoul (m_curGodSoul);
        if (godSoul != null)
        {
            SoulCaliburProtect protect = new SoulCaliburProtect();
            protect.SoulCaliburId = m_curGodSoul;
            if (godSoul.IsProtect)
            {
                protect.Type = 2;
            }
            else
            {
                protect.Type = 1;
            }
			
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            SoulCaliburProtect.Serialize(memoryStream, protect);
			
            SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.SoulCaliburProtect, memoryStream);
        }
    }

    /// <summary>
    /// Replaces the material list with candidates that share the current soul's position, have
    /// LeaderId 0, aren't protected, aren't the soul itself, are Blue or Purple quality, and match
    /// m_qualityFilter when one is set.
    /// </summary>
    void ClickAutoAdd()
    {
        SingletonMgr.GetSoundMgr().PlayUISound("click_swap");

        m_willEatList.Clear();
        Msg.SoulCalibur sc = SingletonMgr.GetDataPool().m_godSoulDataMgr.GetGodSoul(m_curGodSoul);
        if (sc == null)
        {
            return;
        }

        TDStruct.GodSoul gsData = TDRoot.getTable("GodSoul").GetStruct<TDStruct.GodSoul>(sc.Type);

        List<EquipQuality> autoList = new List<EquipQuality>();
        autoList.Add(EquipQuality.Blue);
        autoList.Add(EquipQuality.Purple);

        List<Msg.SoulCalibur> tmpGodSoulsList = new List<Msg.SoulCalibur>();
        for (int i = 0; i < (int)SingletonMgr.GetDataPool().m_godSoulDataMgr.m_SoulCaliburInfos.Count; i++)
        {
            Msg.SoulCalibur soul =SingletonMgr.GetDataPool().m_godSoulDataMgr.m_SoulCaliburInfos[i];
            if (soul.LeaderId == 0 && !soul.IsProtect && soul.Id != m_curGodSoul)
            {
                TDStruct.GodSoul godSoulData = TDRoot.getTable("GodSoul").GetStruct<TDStruct.GodSoul>(soul.Type);
                // The table's integer quality is cast to EquipQuality, so the enum's Blue and
                // Purple values must match the table's numbers.
                if (autoList.Contains((EquipQuality)godSoulData.quality))
                {
                    if (m_qualityFilter == EquipQuality.None || (int)m_qualityFilter == godSoulData.quality)
                    {
                        if (godSoulData.position == gsData.position)
                        {
                            tmpGodSoulsList.Add(soul);
                        }
                    }
                }
            }
        }
				
        // Sorted by CompareGodSoul and then reversed, so taking from the front picks souls in the
        // opposite of that comparer's order, up to m_maxEatCount. Example: 30 candidates yield the
        // first 25 after the reverse.
        tmpGodSoulsList.Sort(new CompareGodSoul());
        tmpGodSoulsList.Reverse();
				
        for (int i = 0; i < (int)tmpGodSoulsList.Count; i++)
        {
            Msg.SoulCalibur soul = tmpGodSoulsList[i];
            // The Contains check keeps an id from being added twice; the list was cleared above,
            // so it starts empty.
            if (!m_willEatList.Contains(soul.Id))
            {
                m_willEatList.Add(soul.Id);
                if (m_willEatList.Count >= m_maxEatCount)
                {
                    break;
                }
            }
        }
				
        RefreshEatList();
    }

    /// <summary>
    /// Sends the current id with the material ids and IsMoney false. Nothing changes locally; the
    /// screen refreshes when StrengthGodSoulCallback runs.
    /// </summary>
    void ClickStrengthBtn()
    {
        if (m_willEatList.Count == 0)
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("没有材料添加") });
            return;
        }
        Msg.UpgrageSoulCalibur req = new Msg.UpgrageSoulCalibur();
        req.Id = m_curGodSoul;
        req.EatSoulCaliburIds = m_willEatList;
        req.IsMoney = false;

        System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
        Msg.UpgrageSoulCalibur.Serialize(memoryStream, req);
        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.UpgrageSoulCalibur, memoryStream);
    }

    /// <summary>
    /// Clicking blue while blue is active clears the filter; otherwise it sets blue, replacing
    /// purple. Only the check marks update here, and the material list isn't rebuilt until auto-add
    /// is pressed again.
    /// </summary>
    void OnLanClick()
    {
        if (m_qualityFilter == EquipQuality.Blue)
        {
            m_qualityFilter = EquipQuality.None;
        }
        else
        {
            m_qualityFilter = EquipQuality.Blue;
        }

        RefreshFilter();
    }

    void OnZiClcik()
    {
        if (m_qualityFilter == EquipQuality.Purple)
        {
            m_qualityFilter = EquipQuality.None;
        }
        else
        {
            m_qualityFilter = EquipQuality.Purple;
        }

        RefreshFilter();
    }

    /// <summary>
    /// Shows at most one check mark, matching the filter; any other filter value leaves the marks
    /// as they were.
    /// </summary>
    void RefreshFilter()
    {
        if (m_qualityFilter == EquipQuality.None)
        {
            mgoulan.SetActive(false);
            mgouzi.SetActive(false);
        }
        else if (m_qualityFilter == EquipQuality.Blue)
        {
            mgoulan.SetActive(true);
            mgouzi.SetActive(false);
        }
        else if (m_qualityFilter == EquipQuality.Purple)
        {
            mgoulan.SetActive(false);
            mgouzi.SetActive(true);
        }
    }

    /// <summary>
    /// Called by the selection popup; the ids are appended as given, after whatever is already
    /// listed.
    /// </summary>
    public void AddEatGodSoul(List<int> godSoulList)
    {
        m_willEatList.AddRange(godSoulList);
        RefreshEatList();
    }

    /// <summary>
    /// List.Remove drops only the first matching id, then the grid is redrawn.
    /// </summary>
    public void RemoveEatGodSoul(int godSoulId)
    {
        m_willEatList.Remove(godSoulId);
        RefreshEatList();
    }

    /// <summary>
    /// Rebuilds the material grid from scratch. Ids whose soul is no longer in the data pool are
    /// skipped for display but stay in m_willEatList.
    /// </summary>
    void RefreshEatList()
    {
        List<Msg.SoulCalibur> list = new List<Msg.SoulCalibur>();
        for (int i = 0; i < m_willEatList.Count; i++)
        {
            Msg.SoulCalibur eatSoul = SingletonMgr.GetDataPool().m_godSoulDataMgr.GetGodSoul(m_willEatList[i]);
            if (eatSoul != null)
                list.Add(eatSoul);
        }
        list.Sort(new CompareGodSoul());
        List<Transform> childTrans = new List<Transform>();
        foreach (Transform child in m_godSoulGrid.transform)
        {
            // The add button sits in the same grid and is the only child kept.
            if (child.name != "0zAddBtn")
            {
                childTrans.Add(child);
            }
        }
        // Children are collected first and destroyed afterwards so the transform isn't changed
        // while it is being enumerated. Unparenting takes them out of the grid at once, since
        // Destroy is deferred to the end of the frame.
        foreach (Transform child in childTrans)
        {
            child.parent = null;
            GameObject.Destroy(child.gameObject);
        }

        for (int i = 0; i < list.Count; i++)
        {
            GameObject obj = GUtil.InstancePrefab("ui/GodSoul/GodSoulEatItem");
            obj.transform.parent = m_godSoulGrid.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            // Names count down from 999999, the reverse of the right panel's counting-up scheme.
            obj.name = (999999 - i).ToString();
            GodSoulWillEatItem eat = obj.AddComponent<GodSoulWillEatItem>();
            eat.Init(this, list[i]);
        }

        // The count shows the displayed souls, while the cost below multiplies
        // m_willEatList.Count, which also counts ids that weren't found. Example: 3 materials at a
        // cardcost of 100 for the current level cost 300.
        m_addNumLabel.text = list.Count + "/" + m_maxEatCount;

        m_godSoulGrid.Reposition();

        Msg.SoulCalibur sc = SingletonMgr.GetDataPool().m_godSoulDataMgr.GetGodSoul(m_curGodSoul);
        if (sc == null)
        {
            return;
        }

        TDStruct.GodSoul_exp godSoulLevelData = TDRoot.getTable("GodSoul_exp").GetStruct<TDStruct.GodSoul_exp>(sc.Level);
        int costCoin = m_willEatList.Count * godSoulLevelData.cardcost;
        m_costLabel.text = costCoin.ToString();
    }

    /// <summary>
    /// Collects every soul of the same position that has LeaderId 0, isn't protected and isn't the
    /// current one, with no quality or filter limit, and hands the sorted list to a new
    /// SelectEatGodSoulPanel placed under the manager.
    /// </summary>
    void OnAddGodSoulClick()
    {
        Msg.SoulCalibur sc = SingletonMgr.GetDataPool().m_godSoulDataMgr.GetGodSoul(m_curGodSoul);
        if (sc == null)
        {
            return;
        }

        TDStruct.GodSoul gsData = TDRoot.getTable("GodSoul").GetStruct<TDStruct.GodSoul>(sc.Type);

        List<Msg.SoulCalibur> scList = new List<Msg.SoulCalibur>();
        for (int i = 0; i < (int)SingletonMgr.GetDataPool().m_godSoulDataMgr.m_SoulCaliburInfos.Count; i++)
        {
            Msg.SoulCalibur soul = SingletonMgr.GetDataPool().m_godSoulDataMgr.m_SoulCaliburInfos[i];
            if (soul.LeaderId == 0 && !soul.IsProtect && soul.Id != m_curGodSoul)
            {
                TDStruct.GodSoul godSoulData = TDRoot.getTable("GodSoul").GetStruct<TDStruct.GodSoul>(soul.Type);
                if (godSoulData.position == gsData.position)
                {
                    scList.Add(soul);
                }
            }
        }

        scList.Sort(new CompareGodSoul());

        GameObject obj = GUtil.InstancePrefab("ui/GodSoul/SelectEatGodSoulPanel");
        obj.transform.parent = m_uiMgr.transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        SelectEatGodSoulPanel eatPanel = obj.AddComponent<SelectEatGodSoulPanel>();
        eatPanel.Init(this, scList);
    }

    /// <summary>
    /// value is unboxed as a bool, so the event must carry one. The right panel is refreshed first,
    /// and its SelectPos reselects the current soul if it is still listed. ChangeItem then runs
    /// again here, clearing the material list. The effect plays only when a level was gained.
    /// </summary>
    void StrengthGodSoulCallback(int id, object value)
    {
        bool isLevelUp = (bool)value;
        m_rightPanel.Refresh();
        ChangeItem(m_curGodSoul);
        if (isLevelUp)
        {
            LoadLevelUpEffect();
        }
    }

    /// <summary>
    /// Does nothing if the current soul isn't found, leaving the previous lock display in place.
    /// </summary>
    void RefreshLock()
    {
        Msg.SoulCalibur godSoul = SingletonMgr.GetDataPool().m_godSoulDataMgr.GetGodSoul(m_curGodSoul);
        if (godSoul != null)
        {
            if (godSoul.IsProtect)
            {
                m_lockSprite.spriteName = "baohusuo01";
                m_lockLabel.text = MultiLanguageUtil.ConvertLanguage("保护中");
                m_lockLabel.color = new Color32((byte)100, (byte)172, (byte)36, (byte)255);
            }
            else
            {
                m_lockSprite.spriteName = "baohusuo02";
                m_lockLabel.text = MultiLanguageUtil.ConvertLanguage("未保护");
                m_lockLabel.color = new Color32((byte)216, (byte)75, (byte)14, (byte)255);
            }
        }
    }

    void ProtectGodSoulCallback(int id, object value)
    {
        RefreshLock();
    }
}
