/*
 * Displays one day of the sign-in calendar: its day number, optional VIP doubling, a claim state
 * and a row of reward entries. The owning SignInUIManager calls Init with a state and a
 * Sign_reward row. Init fills the labels, loads the reward list by Reward_id and clones a template
 * once per reward into a grid. The claim button hands the item back to the manager's SignIn, and
 * SetState can be called again to change the visuals.
 */
using System.Collections.Generic;
using UnityEngine;
using Tuner.Data;

public class SignInItem : CMonoBehaviour
{
    private Transform m_trans;
    private UILabel m_Days_lbl;                //第*天和几倍
    private GameObject m_Vip_go;               //vip翻倍
    private GameObject m_Get_Btn;
    private GameObject m_Got_go;               //已领取
    private GameObject m_CannotGet_go;               //不可领取
    private UILabel m_VipLevel_lbl;            //vip等级和倍数
    private UILabel m_NeedLoginDays_lbl;       //需要连续登录的天数
    private GameObject m_SignInRewardItem_go;  //预制
    private UIGrid m_Gird;                     //装载
    /// <summary>
    /// Row set by Init, whose Times value fills both the day label and the login-days label.
    /// </summary>
    private TDStruct.Sign_reward m_Data;
    private List<IconData> m_RewardList;
    private SignInUIManager m_SignInUIManager_obj;
    private UILabel mMultiple;

    void Awake()
    {
        m_trans = transform;
        InitRely();
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDestroy()
    {

    }

    /// <summary>
    /// Must be called after Awake, because SetState uses the objects found in InitRely.
    /// </summary>
    public void Init(ESignInState state, TDStruct.Sign_reward data, SignInUIManager obj)
    {
        m_Data = data;
        m_SignInUIManager_obj = obj;
        SetState(state);
        m_Days_lbl.text = string.Format(MultiLanguageUtil.ConvertLanguage("第{0}日"), m_Data.Times.ToString());
        // In English the localized day text is replaced by the bare number.
        if (CommonUseConfig.m_Language == ELanguage.enEn)
        {
             m_Days_lbl.text = m_Data.Times.ToString();
        }
        // VIP 0 means no doubling, and any other value is a key into the vip_lv table, with the
        // multiplier always shown as the literal x2. The VIP object is only hidden here, since its
        // visible state comes from InitRely.
        if (m_Data.VIP == 0)
        {
            m_Vip_go.SetActive(false);
        }
        else
        {
            TDStruct.vip_lv _vip_lv_config = TDRoot.getTable("vip_lv").GetStruct<TDStruct.vip_lv>(m_Data.VIP);
            m_VipLevel_lbl.text = _vip_lv_config.title;
            mMultiple.text = "x2";
        }

        m_NeedLoginDays_lbl.text = m_Data.Times.ToString();
        m_RewardList = DataPool.GetRewardData(m_Data.Reward_id);
        CreateList();
    }

    public override void InitRely()
    {
        m_Vip_go = GUtil.FindGameObjectInChildren("VipDoble", m_trans);
        // Visibility starts from the global VIP switch, and Init may then hide it for rows with
        // VIP 0.
        m_Vip_go.SetActive(CommonUseConfig.m_isUseVip);
        m_Got_go = GUtil.FindGameObjectInChildren("Got", m_trans);
        m_CannotGet_go = GUtil.FindGameObjectInChildren("CannotGet", m_trans);
        m_SignInRewardItem_go = GUtil.FindGameObjectInChildren("SignInRewardItem", m_trans);

        m_Days_lbl = GUtil.FindGameObjectInChildren("Days", m_trans).GetComponent<UILabel>();
        m_VipLevel_lbl = GUtil.FindGameObjectInChildren("VipLevel", m_trans).GetComponent<UILabel>();
        m_NeedLoginDays_lbl = GUtil.FindGameObjectInChildren("LoginDays", m_trans).GetComponent<UILabel>();
        m_Gird = GUtil.FindGameObjectInChildren("Grid", m_trans).GetComponent<UIGrid>();
        
        m_Get_Btn = GUtil.FindGameObjectInChildren("GetBtn", m_trans);
        mMultiple = GUtil.FindGameObjectInChildren("multiple", m_trans).GetComponent<UILabel>();

        m_Get_Btn.AddComponent<ButtonEffect>();
        UIEventTrigger _GetBtn_ET = m_Get_Btn.AddComponent<UIEventTrigger>();
        EventDelegate _GetBtn_etd = new EventDelegate(ClickGetBtn);
        _GetBtn_ET.onClick.Add(_GetBtn_etd);
    }

    /// <summary>
    /// Exactly one of got, claim button and cannot-get is active in each state. Only the claimable
    /// state outlines the day label, with channels of 241, 229 and 198 divided by 255, so 241/255
    /// is about 0.945.
    /// </summary>
    public void SetState(ESignInState s)
    {
        switch (s)
        {
            case ESignInState.enGot:
                m_Got_go.SetActive(true);
                m_Get_Btn.SetActive(false);
                m_CannotGet_go.SetActive(false);
                m_Days_lbl.effectStyle = UILabel.Effect.None;
                break;
            case ESignInState.enCanGet:
                m_Got_go.SetActive(false);
                m_Get_Btn.SetActive(true);
                m_CannotGet_go.SetActive(false);
                m_Days_lbl.effectStyle = UILabel.Effect.Outline;
                m_Days_lbl.effectColor = new UnityEngine.Color(241 / 255f, 229 / 255f, 198 / 255f);
                break;
            case ESignInState.enCannotGet:
                m_Got_go.SetActive(false);
                m_Get_Btn.SetActive(false);
                m_CannotGet_go.SetActive(true);
                m_Days_lbl.effectStyle = UILabel.Effect.None;
                break;
        }

    }
    void ClickGetBtn()
    {
        SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_GetReward, false);
        // Passes this item so the manager can tell which day was clicked, which needs Init to have
        // set the manager.
        m_SignInUIManager_obj.SignIn(this);
    }
    /// <summary>
    /// Clears the grid, clones the template once per reward and repositions once after all clones,
    /// hiding the template after the loop. An empty list leaves only the hidden template.
    /// </summary>
    void CreateList()
    {
        UITools.ClearList(m_Gird.transform);
        for(int i = 0; i < m_RewardList.Count;i ++)
        {
            GameObject go = UITools.InstantiateGameObject(m_SignInRewardItem_go, m_Gird.transform, true, true);
            SignInRewardItem _item = go.AddComponent<SignInRewardItem>();
            _item.Init(m_RewardList[i]);
        }

        m_SignInRewardItem_go.SetActive(false);
        m_Gird.Reposition();
    }
}
