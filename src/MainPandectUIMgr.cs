/*
 * Fills a player overview panel with name, level, experience, fight value and resource figures
 * read from the shared data pool, config tables and a ResTipDataMgr. Awake caches the labels and
 * buttons by child name and wires up the click handlers, the rename event and ESC handling. Init
 * must be called after Awake, since it creates the ResTipDataMgr that both its own lines and the
 * once-a-second GetCount refresh read from. A rename event updates the name label, and clicking
 * the mask or pressing ESC destroys the panel, whose OnDestroy unregisters the event and the ESC
 * entry.
 */
using UnityEngine;
using Tuner.Data;
using TDStruct;

public class MainPandectUIMgr : MonoBehaviour,IEscHandler {
    private UILabel mName;
    private UILabel mLevel;
    private UILabel mExp;
    private UILabel mCost;
    private UILabel mFight;
    private UILabel mMoney;
    private UILabel mCoin;
    private UILabel mCoinOutput;
    private UILabel mFood;
    private UILabel mFoodOutput;
    private UILabel mLabour;
    private UILabel mLabourUse;
    private UILabel mHp;
    private UILabel mHpTime;
    private UILabel mNextHpTime;
    private UILabel mBuyCount;
    private UIButton mChangeName;
    private UIButton mVip;
    private UIButton mClose;
    private UISprite vip_sprite;
    /// <summary>
    /// 记录主界面资源详情
    /// </summary>
    private ResTipDataMgr m_resTipDataMgr;
	/// <summary>
	/// Each lookup expects the named child to exist. Most values sit in a child called Label, while
	/// the output ones sit in output/Label.
	/// </summary>
	private void Awake()
    {
        mName = GUtil.FindGameObjectInChildren("name", transform).GetComponent<UILabel>();
        mLevel = GUtil.FindGameObjectInChildren("lv", transform).transform.FindChild("Label").GetComponent<UILabel>();
        mExp = GUtil.FindGameObjectInChildren("exp", transform).transform.FindChild("Label").GetComponent<UILabel>();
        mCost = GUtil.FindGameObjectInChildren("cost", transform).transform.FindChild("Label").GetComponent<UILabel>();
        mFight = GUtil.FindGameObjectInChildren("fight", transform).transform.FindChild("Label").GetComponent<UILabel>();
        mMoney = GUtil.FindGameObjectInChildren("money", transform).transform.FindChild("Label").GetComponent<UILabel>();
        mCoin = GUtil.FindGameObjectInChildren("coin", transform).transform.FindChild("Label").GetComponent<UILabel>();
        mCoinOutput = GUtil.FindGameObjectInChildren("coinOutput", transform).transform.FindChild("output/Label").GetComponent<UILabel>();
        mFood = GUtil.FindGameObjectInChildren("food", transform).transform.FindChild("Label").GetComponent<UILabel>();
        mFoodOutput = GUtil.FindGameObjectInChildren("foodoutput", transform).transform.FindChild("output/Label").GetComponent<UILabel>();
        mLabour = GUtil.FindGameObjectInChildren("labour", transform).transform.FindChild("Label").GetComponent<UILabel>();
        mLabourUse = GUtil.FindGameObjectInChildren("labourUse", transform).transform.FindChild("output/Label").GetComponent<UILabel>();
        mHp = GUtil.FindGameObjectInChildren("troops", transform).transform.FindChild("Label").GetComponent<UILabel>();
        mHpTime = GUtil.FindGameObjectInChildren("time", transform).transform.FindChild("Label").GetComponent<UILabel>();
        mNextHpTime = GUtil.FindGameObjectInChildren("next", transform).transform.FindChild("Label").GetComponent<UILabel>();
        mBuyCount = GUtil.FindGameObjectInChildren("buy", transform).transform.FindChild("Label").GetComponent<UILabel>();
        
        mChangeName = GUtil.FindGameObjectInChildren("Changename", transform).GetComponent<UIButton>();
        mChangeName.onClick.Add(new EventDelegate(OnChangeNameClick));
        // The name label and the Changename button share one click handler, so tapping either
        // opens the rename panel.
        mName.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnChangeNameClick));

        mVip = GUtil.FindGameObjectInChildren("privilegeBtn", transform).GetComponent<UIButton>();
        mVip.onClick.Add(new EventDelegate(OnVipClick));
        // The privilege button is shown only when the CommonUseConfig VIP switch is on.
        mVip.gameObject.SetActive(CommonUseConfig.m_isUseVip);

        mClose = GUtil.FindGameObjectInChildren("mask", transform).GetComponent<UIButton>();
        mClose.onClick.Add(new EventDelegate(OnCloseClick));
        vip_sprite = GUtil.FindGameObjectInChildren("vip", transform).GetComponent<UISprite>();

        // Registered here and removed in OnDestroy, so the name label follows renames for as long
        // as the panel lives.
        SingletonMgr.GetEventMgr().addEventCallBack((int)EventID.RENAME_CALLBACK, ChangeUseNameCallBack);
        // Pushing this panel onto the ESC stack lets CallWhenEsc close it; OnDestroy pops it
        // again.
        SingletonMgr.GetJumpTo().PushESC(gameObject,this);
    }

    void OnDestroy()
    {
        // Undoes both registrations made in Awake, so neither the rename callback nor the ESC
        // entry outlives the destroyed panel.
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EventID.RENAME_CALLBACK,ChangeUseNameCallBack);
        SingletonMgr.GetJumpTo().PopESC(gameObject);
    }

    public void Init()
    {
        // Created here and not in Awake, so GetCount must not run before Init; starting
        // InvokeRepeating at the end of Init keeps that order.
        m_resTipDataMgr = new ResTipDataMgr();
        //vip信息
        if(SingletonMgr.GetDataPool().PlayerInfo.CurVIPLv > 0)
        {
            vip_sprite.gameObject.SetActive(true);
            vip_sprite.spriteName = UITools.GetVipSprName(SingletonMgr.GetDataPool().PlayerInfo.CurVIPLv);
        }
        else
        {
            // With no VIP level the VIP icon is hidden and the privilege button's label is moved
            // to the button's local origin.
            vip_sprite.gameObject.SetActive(false);
            mVip.transform.FindChild("Label").transform.localPosition = Vector3.zero;
        }
           
        mName.text = SingletonMgr.GetDataPool().PlayerInfo.UName;
        mLevel.text = SingletonMgr.GetDataPool().PlayerInfo.Level.ToString();
        //等级表
        player_exp one = TDRoot.getTable("player_exp").GetStruct<player_exp>(SingletonMgr.GetDataPool().PlayerInfo.Level);
        mExp.text = SingletonMgr.GetDataPool().PlayerInfo.Exp.ToString()+"/"+one.Exp;
        mCost.text = GetGov().ToString();
        mFight.text = SingletonMgr.GetDataPool().m_leaderDataMgr.GetAtkPlayerFightValue().ToString();
        mMoney.text = SingletonMgr.GetDataPool().PlayerRes.Money.ToString();
        // Resource labels read current/maximum, e.g. Coin 300 with a cap of 1000 shows 300/1000;
        // the output labels show a per-hour rate.
        mCoin.text = SingletonMgr.GetDataPool().PlayerRes.Coin.ToString() + "/" + m_resTipDataMgr.GetCoinMax().ToString();
        mCoinOutput.text = m_resTipDataMgr.GetMainCityCoinOutput().ToString() + "/" + MultiLanguageUtil.ConvertLanguage("小时");
        mFood.text = SingletonMgr.GetDataPool().PlayerRes.Food.ToString() + "/" + m_resTipDataMgr.GetFoodMax().ToString();
        mFoodOutput.text = m_resTipDataMgr.GetMainCityFoodOutput().ToString() + "/" + MultiLanguageUtil.ConvertLanguage("小时"); 
        mLabour.text = SingletonMgr.GetDataPool().PlayerRes.Person.ToString()+"/"+ SingletonMgr.GetDataPool().m_buildDataMgr.GetLaborMaxNum().ToString();
        mLabourUse.text = m_resTipDataMgr.GetCurUseLabor().ToString();
        mHp.text = SingletonMgr.GetDataPool().PlayerRes.Strength.ToString() + "/" + SingletonMgr.GetDataPool().PlayerRes.GetMaxStrenth().ToString();
        mNextHpTime.text = m_resTipDataMgr.GetNextGetStrengthTime().ToString();
        mBuyCount.text = m_resTipDataMgr.GetLastBuyStrengthCount().ToString();
        // Sets mHpTime right away, then refreshes it every second.
        InvokeRepeating("GetCount", 0, 1);
    }

    /// <summary>
    /// 修改角色名称回调
    /// </summary>
    void ChangeUseNameCallBack(int id, object value)
    {
        // The event payload is expected to be a string; any other type makes the label text null
        // through the as cast.
        mName.text = value as string;
    }
    /// <summary>
    /// 城主府开销
    /// </summary>
    /// <returns></returns>
    private int GetGov()
    {
        // Reads buildType row 8 and keeps the last buildList row whose type and level match the
        // player's building of that type. The result adds that row's Cost to the cost column of
        // the player's level row, e.g. 50 + 20 = 70. Missing tables or no matching row give 0.
        buildType bt = TDRoot.getTable("buildType").GetStruct<buildType>(8);
        buildList[] bl = TDRoot.getTable("buildList").GetAllStruct<buildList>();
        buildList tmpBl = null;
        if(bt == null || bl == null)
            return 0;
        foreach(var one in bl)
        {
            if(one.BuildType == bt.Id&& one.Level== SingletonMgr.GetDataPool().m_buildDataMgr.GetMsgBuildingInfo(bt.Id).Level)
            {
                tmpBl = one;
            }
        }
        int cost = 0;
        if (tmpBl != null)
        {
            cost = tmpBl.Cost+ TDRoot.getTable("player_exp").GetStruct<player_exp>(SingletonMgr.GetDataPool().PlayerInfo.Level).cost;
        }
        return cost;
    }

    void GetCount()
    {
        // Called once a second by InvokeRepeating so the recovery time label stays current.
        mHpTime.text =  m_resTipDataMgr.GetLastRecoveryStrengthTime().ToString();
    }

    void OnChangeNameClick()
    {
        // The rename panel is parented under the first UIRoot and gets a new
        // ChangePlayerNameUIManager, which is initialised straight away.
        GameObject go = UITools.InstantiateGameObject("ui/build/ChangePlayerName", UIRoot.list[0].transform, true, true);
        ChangePlayerNameUIManager mgr = go.AddComponent<ChangePlayerNameUIManager>();
        mgr.Init();
    }

    void OnVipClick()
    {
        //to vip
        JumpVIPData data = new JumpVIPData();
        // Asks the jump system to open the VIP UI on its description page with index 1.
        data.CurrentPanel = VIPUIManager.EVIP.EVIPDes;
        data.Index = 1;
        SingletonMgr.GetJumpTo().ActivateUI(EUIType.enVIP, data);

    }

    void OnCloseClick()
    {
        // Destroying the object triggers OnDestroy, which drops the rename listener and the ESC
        // entry.
        Destroy(gameObject);
    }

    public void CallWhenEsc()
    {
        // ESC closes the panel the same way as clicking the mask.
        OnCloseClick();
    }
}
