/// <summary>
/// Drives a timed festival activity screen built from FestivalActivity rows whose Activity_ID
/// matches the open FourSacrifices activity. InitData must follow Awake: it sorts those rows by
/// reward_type into day login items, drop entries, shop items, two limited purchase boxes and a
/// trigger for a separately fetched shop, then refreshes state and may request the login award.
/// UpdateData redraws claimed days and purchase counts from DataPool.m_fourSacrifices, while the
/// shop reply handlers store DataPool.m_fourShop and call UpdateShop. Update counts down to the end
/// time and leaves the screen once it has passed.
/// </summary>
public class FourSacrificesUI : CMonoBehaviour, IJumper
{
    private string m_dayPath = "ui/FourSacrifices/DayItem";

    /// <summary>
    /// Day items in table order; UpdateData indexes this list by login day minus one, so the
    /// reward_type 1 rows are expected in day order from day 1.
    /// </summary>
    private System.Collections.Generic.List<FourSacrificesItem> m_dayList = new System.Collections.Generic.List<FourSacrificesItem>();

    private string m_shopPath = "ui/FourSacrifices/ShopItem";

    private System.Collections.Generic.List<FourSacrificesBuyItem> m_shopList = new System.Collections.Generic.List<FourSacrificesBuyItem>();

    private string m_dropPath = "ui/FourSacrifices/DropItem";

    /// <summary>
    /// One entry per drop row, keyed -6 minus reward_type (2 gives -8, 3 gives -9, 4 gives -10)
    /// with the row's reward as value, handed to ProbabilityUI.
    /// </summary>
    private System.Collections.Generic.List<Msg.ProtoHashInt2Int> m_probalityList = new System.Collections.Generic.List<Msg.ProtoHashInt2Int>();

    private string m_shopPath2 = "ui/FourSacrifices/CenteShopItem";

    /// <summary>
    /// Reused across UpdateShop calls: it grows to the largest shop size seen and existing items
    /// are re-initialized in place.
    /// </summary>
    private System.Collections.Generic.List<FourSacrificesCenterBuyItem> m_shopList2 = new System.Collections.Generic.List<FourSacrificesCenterBuyItem>();

    private UnityEngine.Transform m_trans;

    private UnityEngine.GameObject m_box1;

    private UILabel m_box1Name;

    private UILabel m_boxlLimit;

    private UILabel m_boxlPriceLabel;

    private UILabel m_boxlPriceLabel1;

    private UnityEngine.GameObject m_box2;

    private UILabel m_box2Name;

    private UILabel m_box2Limit;

    private UILabel m_box2PriceLabel;

    private UILabel m_box2PriceLabel1;

    private UIGrid m_dayGrid;

    private UIGrid m_dropGrid;

    private UIGrid m_shopGrid;

    private UILabel m_timeLabel;

    /// <summary>
    /// Server time as a DateTime; Update overwrites it each tick and InitData truncates it to a
    /// date for the day index.
    /// </summary>
    private System.DateTime m_curDate;

    private System.DateTime m_startDate;

    /// <summary>
    /// Activity end; it stays default(DateTime) when InitData does not set it, which makes the
    /// first Update tick close the screen.
    /// </summary>
    private System.DateTime m_endDate;

    private Msg.ServerActivityTimeModule m_activtyTime;

    /// <summary>
    /// Row with reward_type 7, shown in Box2 and counted against SevenShopMapMap.
    /// </summary>
    private TDStruct.FestivalActivity m_dayLimitTD;

    /// <summary>
    /// Row with reward_type 6, shown in Box1 and counted against SixShopMap.
    /// </summary>
    private TDStruct.FestivalActivity m_limitTD;

    private UnityEngine.GameObject m_shopGo;

    private UIGrid m_shopGrid2;

    private UILabel m_lastTime;

    private UILabel m_price;

    private UnityEngine.GameObject m_refreshBtn;

    /// <summary>
    /// Seconds accumulated since the last countdown refresh.
    /// </summary>
    private float step;

    private static PopWindow.CallYes se;

    private void Awake()
    {
        // Registering lets the jump system call CallWhenJump; OnDestroy cancels the registration.
        SingletonMgr.GetJumpTo().RegisterJumper(this);
        m_trans = base.transform;
        InitRely();
        SingletonMgr.GetEventMgr().addEventCallBack(20290, OnLoginReward);
        // The shop messages use global callbacks and deliver raw bytes that each handler
        // deserializes.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)Msg.CmdEnum.GetFourShop, OnFourShop);
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)Msg.CmdEnum.RefFourShop, OnRefFourShop);
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)Msg.CmdEnum.BuyFourShopItem, OnBuyFourShopItem);
    }

    public override void InitRely()
    {
        base.InitRely();
        m_dayGrid = GUtil.FindGameObjectInChildren("DayGrid", m_trans).GetComponent<UIGrid>();
        m_dropGrid = GUtil.FindGameObjectInChildren("DropGrid", m_trans).GetComponent<UIGrid>();
        m_shopGrid = GUtil.FindGameObjectInChildren("BoxGrid", m_trans).GetComponent<UIGrid>();
        m_box1 = GUtil.FindGameObjectInChildren("Box1", m_trans);
        m_box2 = GUtil.FindGameObjectInChildren("Box2", m_trans);
        m_timeLabel = GUtil.FindGameObjectInChildren("TimeLbel", m_trans).GetComponent<UILabel>();
        m_boxlLimit = GUtil.FindGameObjectInChildren("LimitLabel", m_box1.transform).GetComponent<UILabel>();
        m_boxlPriceLabel = GUtil.FindGameObjectInChildren("PriceLabel", m_box1.transform).GetComponent<UILabel>();
        m_boxlPriceLabel1 = GUtil.FindGameObjectInChildren("PriceLabel1", m_box1.transform).GetComponent<UILabel>();
        m_box1Name = GUtil.FindGameObjectInChildren("Lbel", m_box1.transform).GetComponent<UILabel>();
        // Box1 has two targets: the buy button starts a purchase and the box image shows item
        // tips; Box2 is wired the same way.
        GUtil.FindGameObjectInChildren("BuyBtn", m_box1.transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnBox1Click));
        GUtil.FindGameObjectInChildren("Box", m_box1.transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnBox1Click2));
        m_box2Limit = GUtil.FindGameObjectInChildren("LimitLabel", m_box2.transform).GetComponent<UILabel>();
        m_box2PriceLabel = GUtil.FindGameObjectInChildren("PriceLabel", m_box2.transform).GetComponent<UILabel>();
        m_box2PriceLabel1 = GUtil.FindGameObjectInChildren("PriceLabel1", m_box2.transform).GetComponent<UILabel>();
        m_box2Name = GUtil.FindGameObjectInChildren("Lbel", m_box2.transform).GetComponent<UILabel>();
        GUtil.FindGameObjectInChildren("BuyBtn", m_box2.transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnBox2Click));
        GUtil.FindGameObjectInChildren("Box", m_box2.transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnBox2Click2));
        GUtil.FindGameObjectInChildren("BackBtn", m_trans).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnClickClose));
        GUtil.FindGameObjectInChildren("HelpBtn", m_trans).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnClickHelp));
        m_shopGo = GUtil.FindGameObjectInChildren("ShopContainer", m_trans);
        // ShopContainer is optional; without it the shop grid, refresh button and both labels stay
        // null.
        if (m_shopGo != null)
        {
            m_shopGrid2 = GUtil.FindGameObjectInChildren("ShopGrid", m_shopGo.transform).GetComponent<UIGrid>();
            m_refreshBtn = GUtil.FindGameObjectInChildren("RefreshBtn", m_shopGo.transform);
            m_price = GUtil.FindGameObjectInChildren("PriceLabel", m_shopGo.transform).GetComponent<UILabel>();
            m_lastTime = GUtil.FindGameObjectInChildren("LastTimesLabel", m_shopGo.transform).GetComponent<UILabel>();
            m_refreshBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(RefFourShop));
        }
    }

    public void CallWhenJump()
    {
        UnityEngine.Object.Destroy(base.gameObject);
    }

    private void OnClickClose()
    {
        SingletonMgr.GetJumpTo().BackUI();
    }

    private void OnClickHelp()
    {
        SingletonMgr.GetPop().PopHelp(71);
    }

    private void OnProbabilityClick()
    {
        // Opens under the first UIRoot with the list built in InitData, which is empty if InitData
        // has not run or found no drop rows.
        UnityEngine.GameObject gameObject = UITools.InstantiateGameObject("ui/ShopUI/ProbabilityUI", UIRoot.list[0].transform);
        ProbabilityUI probabilityUI = gameObject.AddComponent<ProbabilityUI>();
        probabilityUI.InitDic3(m_probalityList);
    }

    private void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20290, OnLoginReward);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.GetFourShop, OnFourShop);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.RefFourShop, OnRefFourShop);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.BuyFourShopItem, OnBuyFourShopItem);
        SingletonMgr.GetJumpTo().CancelJumper(this);
    }

    private void Update()
    {
        step += UnityEngine.Time.deltaTime;
        // Throttles the countdown to roughly once a second instead of every frame.
        if (step >= 0.95f)
        {
            step = 0f;
            m_curDate = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());
            // Past the end the screen navigates back rather than showing a negative time.
            if (m_curDate > m_endDate)
            {
                OnClickClose();
                return;
            }
            System.TimeSpan timeSpan = m_endDate - m_curDate;
            // The cast drops fractional seconds.
            m_timeLabel.text = TimeUtil.FormatTime((long)timeSpan.TotalSeconds);
        }
    }

    public void InitData()
    {
        // With no open activity no rows are built and m_endDate stays default, so Update closes
        // the screen on its next tick.
        m_activtyTime = SingletonMgr.GetDataPool().GetOpenActive(ServerActivityIDEnum.FourSacrifices);
        if (m_activtyTime == null)
        {
            return;
        }
        m_curDate = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());
        m_startDate = default(System.DateTime);
        // TryParse leaves the date at default(DateTime) when the string does not parse.
        System.DateTime.TryParse(m_activtyTime.BeginTime, out m_startDate);
        System.DateTime.TryParse(m_activtyTime.EndTime, out m_endDate);
        TDStruct.FestivalActivity[] allStruct = Tuner.Data.TDRoot.getTable("FestivalActivity").GetAllStruct<TDStruct.FestivalActivity>();
        // 1-based position handed to each shop item in the order its rows appear.
        int num = 1;
        // Lets the reward_type 8 branch set the price and request the shop only once even if
        // several rows have that type.
        bool IsFirst = false;
        for (int i = 0; i < allStruct.Length; i++)
        {
            if (allStruct[i].Activity_ID != m_activtyTime.IntValue)
            {
                continue;
            }
            if (allStruct[i].reward_type == 1)
            {
                UnityEngine.GameObject gameObject = UITools.InstantiateGameObject(m_dayPath, m_dayGrid.transform);
                FourSacrificesItem fourSacrificesItem = gameObject.AddComponent<FourSacrificesItem>();
                m_dayList.Add(fourSacrificesItem);
                fourSacrificesItem.SetData(allStruct[i]);
            }
            else if (allStruct[i].reward_type == 2 || allStruct[i].reward_type == 3 || allStruct[i].reward_type == 4)
            {
                UnityEngine.GameObject dropObject = UITools.InstantiateGameObject(m_dropPath, m_dropGrid.transform);
                FourSacrificesDropItem fourSacrificesDropItem = dropObject.AddComponent<FourSacrificesDropItem>();
                fourSacrificesDropItem.SetData(allStruct[i]);
                Msg.ProtoHashInt2Int protoHashInt2Int = new Msg.ProtoHashInt2Int();
                protoHashInt2Int.Key = -6 - allStruct[i].reward_type;
                protoHashInt2Int.Value = allStruct[i].reward;
                m_probalityList.Add(protoHashInt2Int);
            }
            else if (allStruct[i].reward_type == 5)
            {
                UnityEngine.GameObject shopObject = UITools.InstantiateGameObject(m_shopPath, m_shopGrid.transform);
                FourSacrificesBuyItem fourSacrificesBuyItem = shopObject.AddComponent<FourSacrificesBuyItem>();
                m_shopList.Add(fourSacrificesBuyItem);
                fourSacrificesBuyItem.SetData(allStruct[i], num);
                num++;
            }
            else if (allStruct[i].reward_type == 6)
            {
                m_box1.SetActive(true);
                // If several rows share reward_type 6 the last one wins; the same holds for type 7
                // and Box2.
                m_limitTD = allStruct[i];
                m_boxlPriceLabel.text = m_limitTD.need_pay.ToString();
                m_boxlPriceLabel1.text = m_limitTD.sale.ToString();
                m_box1Name.text = m_limitTD.titile;
            }
            else if (allStruct[i].reward_type == 7)
            {
                m_box2.SetActive(true);
                m_dayLimitTD = allStruct[i];
                m_box2PriceLabel.text = m_dayLimitTD.need_pay.ToString();
                m_box2PriceLabel1.text = m_dayLimitTD.sale.ToString();
                m_box2Name.text = m_dayLimitTD.titile;
            }
            else if (allStruct[i].reward_type == 8 && !IsFirst)
            {
                IsFirst = true;
                // Entry 266 is the same value RefFourShop charges for a refresh, so this label
                // shows that cost.
                m_price.text = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(266uL)
                    .value.ToString();
                // The reply reaches OnFourShop, which stores the shop and fills its grid.
                SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.GetFourShop, new System.IO.MemoryStream());
            }
        }
        // Grids lay out children added above only when repositionNow is set.
        m_dayGrid.repositionNow = true;
        m_shopGrid.repositionNow = true;
        // Draws claimed days and purchase counts now that the items exist.
        UpdateData();
        // Dropping the time of day makes the index count calendar days: the start date gives 1 and
        // the next calendar day gives 2, even if fewer than 24 hours have passed since the start
        // time.
        m_curDate = new System.DateTime(m_curDate.Year, m_curDate.Month, m_curDate.Day);
        m_startDate = new System.DateTime(m_startDate.Year, m_startDate.Month, m_startDate.Day);
        int dayIndex = (m_curDate - m_startDate).Days + 1;
        UnityEngine.Debug.Log("tmpday : " + dayIndex);
        // The award request goes out when there is no activity data or today's index is missing
        // from LoginList, and only for days 1 to 7.
        if (SingletonMgr.GetDataPool().m_fourSacrifices == null || !SingletonMgr.GetDataPool().m_fourSacrifices.LoginList.Contains(dayIndex))
        {
            if (dayIndex < 8)
            {
                SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.FourSacrificesLoginAward, new System.IO.MemoryStream());
            }
        }
    }

    private void OnBox1Click2()
    {
        // Only the reward row's first item is shown; an id of zero shows nothing.
        TDStruct.reward structure = Tuner.Data.TDRoot.getTable("reward").GetStruct<TDStruct.reward>(m_limitTD.reward);
        if (structure.Items_1 != 0)
        {
            SingletonMgr.GetPop().PopTips(structure.Items_1);
        }
    }

    private void OnBox1Click()
    {
        // With no activity data the loop is skipped and the purchase is offered.
        int count = SingletonMgr.GetDataPool().m_fourSacrifices == null ? 0 : SingletonMgr.GetDataPool().m_fourSacrifices.SixShopMap.Count;
        for (int num = 0; num < count; num++)
        {
            // Blocks the purchase once the recorded count for Box1's row ID reaches its limit.
            if (SingletonMgr.GetDataPool().m_fourSacrifices.SixShopMap[num].Key == m_limitTD.ID && SingletonMgr.GetDataPool().m_fourSacrifices.SixShopMap[num].Value >= m_limitTD.times)
            {
                SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("购买次数已用完"));
                return;
            }
        }
        // The trailing 6 matches the value SendBuyBoxMsg tests to pick Box1's row.
        SingletonMgr.GetPop().PopWindowUnderUIRoot(string.Format(MultiLanguageUtil.ConvertLanguage("是否花费{0}判金购买？"), m_limitTD.need_pay), SendBuyBoxMsg, null, 6);
    }

    private void OnBox2Click2()
    {
        TDStruct.reward structure = Tuner.Data.TDRoot.getTable("reward").GetStruct<TDStruct.reward>(m_dayLimitTD.reward);
        if (structure.Items_1 != 0)
        {
            SingletonMgr.GetPop().PopTips(structure.Items_1);
        }
    }

    private void OnBox2Click()
    {
        // Same check as Box1 but against SevenShopMapMap and the reward_type 7 row.
        int count = SingletonMgr.GetDataPool().m_fourSacrifices == null ? 0 : SingletonMgr.GetDataPool().m_fourSacrifices.SevenShopMapMap.Count;
        for (int num = 0; num < count; num++)
        {
            if (SingletonMgr.GetDataPool().m_fourSacrifices.SevenShopMapMap[num].Key == m_dayLimitTD.ID && SingletonMgr.GetDataPool().m_fourSacrifices.SevenShopMapMap[num].Value >= m_dayLimitTD.times)
            {
                SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("购买次数已用完"));
                return;
            }
        }
        SingletonMgr.GetPop().PopWindowUnderUIRoot(string.Format(MultiLanguageUtil.ConvertLanguage("是否花费{0}判金购买？"), m_dayLimitTD.need_pay), SendBuyBoxMsg, null, 7);
    }

    private void SendBuyBoxMsg(object type)
    {
        Msg.FourSacrificesAuxiliaryAward fourSacrificesAuxiliaryAward = new Msg.FourSacrificesAuxiliaryAward();
        fourSacrificesAuxiliaryAward.Type = (int)type;
        // Type 6 selects Box1's row; any other value, such as Box2's 7, selects Box2's row. The
        // unboxing cast requires an int argument.
        if ((int)type == 6)
        {
            fourSacrificesAuxiliaryAward.ActivityId = m_limitTD.ID;
        }
        else
        {
            fourSacrificesAuxiliaryAward.ActivityId = m_dayLimitTD.ID;
        }
        System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
        Msg.FourSacrificesAuxiliaryAward.Serialize(memoryStream, fourSacrificesAuxiliaryAward);
        SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.FourSacrificesAuxiliaryAward, memoryStream);
    }

    private void OnLoginReward(int id, object obj)
    {
        // Login award updates refresh day states and purchase counts.
        UpdateData();
    }

    private void OnFourShop(int id, object value)
    {
        byte[] buff = value as byte[];
        Msg.GetFourShopS2C getFourShopS2C = Msg.GetFourShopS2C.Deserialize(buff);
        if (getFourShopS2C.ErrCode == 0)
        {
            // Stored in the data pool so RefFourShop and UpdateShop read the same snapshot.
            SingletonMgr.GetDataPool().m_fourShop = getFourShopS2C.FourSacrificesShop;
            UpdateShop();
        }
        else
        {
            NetErrorMgr.HandleError(getFourShopS2C.ErrCode);
        }
    }

    private void OnRefFourShop(int id, object value)
    {
        byte[] buff = value as byte[];
        Msg.RefFourShopS2C refFourShopS2C = Msg.RefFourShopS2C.Deserialize(buff);
        if (refFourShopS2C.ErrCode == 0)
        {
            // Money comes from the server reply rather than being deducted locally.
            SingletonMgr.GetDataPool().PlayerRes.Money = refFourShopS2C.LastMoney;
            SingletonMgr.GetDataPool().m_fourShop = refFourShopS2C.FourSacrificesShop;
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("刷新成功!"));
            UpdateShop();
        }
        else
        {
            NetErrorMgr.HandleError(refFourShopS2C.ErrCode);
        }
    }

    private void OnBuyFourShopItem(int id, object value)
    {
        byte[] buff = value as byte[];
        Msg.BuyFourShopItemS2C buyFourShopItemS2C = Msg.BuyFourShopItemS2C.Deserialize(buff);
        if (buyFourShopItemS2C.ErrCode == 0)
        {
            SingletonMgr.GetDataPool().PlayerRes.Money = buyFourShopItemS2C.LastMoney;
            // Shows the reward popup, records the reward in the data pool, then redraws the shop
            // from the new snapshot.
            System.Collections.Generic.List<IconData> awards = UITools.CalcGetRewardToIconDataList(buyFourShopItemS2C.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, awards);
            SingletonMgr.GetDataPool().SetMsgReward(buyFourShopItemS2C.Reward);
            SingletonMgr.GetDataPool().m_fourShop = buyFourShopItemS2C.FourSacrificesShop;
            UpdateShop();
        }
        else
        {
            NetErrorMgr.HandleError(buyFourShopItemS2C.ErrCode);
        }
    }

    private void BuyFourShopItem(int id)
    {
        // The result comes back through OnBuyFourShopItem.
        Msg.BuyFourShopItem buyFourShopItem = new Msg.BuyFourShopItem();
        buyFourShopItem.ItemId = id;
        System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
        Msg.BuyFourShopItem.Serialize(memoryStream, buyFourShopItem);
        SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.BuyFourShopItem, memoryStream);
    }

    public void UpdateShop()
    {
        // Nothing is drawn until a shop reply has filled m_fourShop.
        if (SingletonMgr.GetDataPool().m_fourShop == null)
        {
            return;
        }
        TDStruct.default_value structure = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(265uL);
        string arg = "F2F435";
        // Remaining refreshes are entry 265 minus RefreshTimes, clamped at zero and colored with
        // NGUI [RRGGBB]...[-] tags: a limit of 5 with 3 used shows 2 in F2F435; with 5 or more
        // used it shows 0 in FF0000.
        int num = structure.value - SingletonMgr.GetDataPool().m_fourShop.RefreshTimes;
        if (num <= 0)
        {
            num = 0;
            arg = "FF0000";
        }
        m_lastTime.text = string.Format(MultiLanguageUtil.ConvertLanguage("今日剩余 {0}次"), "[" + arg + "]" + num + "[-]");
        for (int i = 0; i < SingletonMgr.GetDataPool().m_fourShop.ShopItems.Count; i++)
        {
            // Items are created only when the list is shorter than ShopItems; existing ones are
            // reused.
            if (i >= m_shopList2.Count)
            {
                UnityEngine.GameObject gameObject = UITools.InstantiateGameObject(m_shopPath2, m_shopGrid2.transform);
                FourSacrificesCenterBuyItem fourSacrificesCenterBuyItem = gameObject.AddComponent<FourSacrificesCenterBuyItem>();
                m_shopList2.Add(fourSacrificesCenterBuyItem);
            }
            m_shopList2[i].Init(SingletonMgr.GetDataPool().m_fourShop.ShopItems[i]);
        }
        m_shopGrid2.repositionNow = true;
    }

    public void RefFourShop()
    {
        // m_fourShop is filled by the 10316 reply; until it arrives the button does nothing.
        if (SingletonMgr.GetDataPool().m_fourShop == null)
        {
            return;
        }
        TDStruct.default_value structure = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(265uL);
        // Refresh is refused once RefreshTimes reaches entry 265, the same limit UpdateShop
        // displays.
        if (structure.value <= SingletonMgr.GetDataPool().m_fourShop.RefreshTimes)
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("刷新次数已达上限"));
            return;
        }
        structure = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(266uL);
        // The cost is checked against local money before confirmation; the reply supplies the new
        // balance.
        if (structure.value > SingletonMgr.GetDataPool().PlayerRes.Money)
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("判金不足！"));
            return;
        }
        SingletonMgr.GetPop().PopWindowUnderUIRoot(string.Format(MultiLanguageUtil.ConvertLanguage("确定是否消耗{0}判金立即刷新？"), structure.value), delegate
        {
            // Sent with an empty body; OnRefFourShop handles the reply.
            SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.RefFourShop, new System.IO.MemoryStream());
        });
    }

    public void UpdateData()
    {
        // Without activity data every day item is reset and both limit labels show zero used.
        if (SingletonMgr.GetDataPool().m_fourSacrifices == null)
        {
            for (int i = 0; i < m_dayList.Count; i++)
            {
                m_dayList[i].SetSate(FourSacrificesItemState.None);
            }
            if (m_limitTD != null)
            {
                m_boxlLimit.text = string.Format(MultiLanguageUtil.ConvertLanguage("限购{0}/{1}"), "0", m_limitTD.times);
            }
            if (m_dayLimitTD != null)
            {
                m_box2Limit.text = string.Format(MultiLanguageUtil.ConvertLanguage("每日限购{0}/{1}"), "0", m_dayLimitTD.times);
            }
            for (int j = 0; j < m_shopList.Count; j++)
            {
                m_shopList[j].UpdateData();
            }
            return;
        }
        System.Collections.Generic.List<int> loginList = SingletonMgr.GetDataPool().m_fourSacrifices.LoginList;
        for (int k = 0; k < loginList.Count; k++)
        {
            int num = loginList[k];
            // Login day values map to list positions: day 3 marks m_dayList[2]. A value below 1 or
            // above the item count throws.
            m_dayList[num - 1].SetSate(FourSacrificesItemState.Geted);
        }
        int num2 = 0;
        if (m_limitTD != null)
        {
            // Takes the first entry for the row ID; the count stays zero if none matches.
            for (int l = 0; l < SingletonMgr.GetDataPool().m_fourSacrifices.SixShopMap.Count; l++)
            {
                if (SingletonMgr.GetDataPool().m_fourSacrifices.SixShopMap[l].Key == m_limitTD.ID)
                {
                    num2 = SingletonMgr.GetDataPool().m_fourSacrifices.SixShopMap[l].Value;
                    break;
                }
            }
            // Reaching the limit turns the label red.
            if (num2 >= m_limitTD.times)
            {
                m_boxlLimit.color = UnityEngine.Color.red;
            }
            m_boxlLimit.text = string.Format(MultiLanguageUtil.ConvertLanguage("限购{0}/{1}"), num2, m_limitTD.times);
        }
        // Reset so Box2's count does not inherit Box1's.
        num2 = 0;
        if (m_dayLimitTD != null)
        {
            for (int m = 0; m < SingletonMgr.GetDataPool().m_fourSacrifices.SevenShopMapMap.Count; m++)
            {
                if (SingletonMgr.GetDataPool().m_fourSacrifices.SevenShopMapMap[m].Key == m_dayLimitTD.ID)
                {
                    num2 = SingletonMgr.GetDataPool().m_fourSacrifices.SevenShopMapMap[m].Value;
                    break;
                }
            }
            if (num2 >= m_dayLimitTD.times)
            {
                m_box2Limit.color = UnityEngine.Color.red;
            }
            m_box2Limit.text = string.Format(MultiLanguageUtil.ConvertLanguage("每日限购{0}/{1}"), num2, m_dayLimitTD.times);
        }
        // Each shop item refreshes itself.
        for (int n = 0; n < m_shopList.Count; n++)
        {
            m_shopList[n].UpdateData();
        }
    }
}
