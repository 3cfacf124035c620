/*
 * Shows one leader's fragment entry: name, icons and quality from the leader table, and either an
 * owned state or fragment progress with a compose/obtain button. Awake caches all child widgets
 * and wires the button and the icon. Init, which must come after it, stores the data and calls
 * SetUIData. Owned leaders are shown in their awakened form, which the owning
 * LeaderDebrisListControl resolves. The button either asks that control to compose, or opens an
 * access popup for the leader or its part item.
 */
using UnityEngine;

public class LeaderListDebrisItem : MonoBehaviour 
{
    private Transform m_trans;
    private UIButton m_clickButton;
    private UILabel m_leaderNameLabel;
    private UILabel m_debrisLabel;
    private UISlider m_debrisSlider;

    private UISprite m_leaderIcon;//武将头像
    private UISprite m_armyType;//兵种
    private UISprite m_qualityLetter;//品质
    private UISprite m_LeaderFamily_spr;//武将家族
    private UISprite m_LeaderElement_spr;//武将属性
    private UISprite m_LeaderIconBound_spr;//武将头像边框


    private UISprite m_Background_spr;//碎片背景图


    private GameObject m_Had_go;
    private GameObject m_HaveNo_go;
    private GameObject m_Having_go;

    /// <summary>
    /// Owning list. It resolves awakened types, handles compose clicks and parents the detail
    /// panel.
    /// </summary>
    private LeaderDebrisListControl m_leaderDebrisListControl;
    private int m_leaderType;
    private int m_AwakenLeaderType;
    private int m_pos;
    private int m_hasDebris;
    private int m_needDebris;

    private UILabel m_compositeLabel;
    private bool m_IsHaveLeader;

    /// <summary>
    /// The child named "Sprite" under the leader icon, hidden when Init gets IsActive false.
    /// </summary>
    GameObject mSpr;

    /// <summary>
    /// Widget lookups run in Awake, so the fields exist before any Init call from the list.
    /// </summary>
    void Awake()
    {
        InitUI();
    }

    /// <summary>
    /// 打开一个活动传来的数据
    /// </summary>
    public void Init(LeaderDebrisListControl leaderDebrisListControl, int leaderType, int pos, int hasDebris, int needDebris, bool isHave, bool IsActive = true)
    {
        // Stores the leader type, list position, fragments held and needed, and ownership, then
        // redraws. A needDebris of 0 means the entry shows no fragment progress.
        m_leaderDebrisListControl = leaderDebrisListControl;
        m_leaderType = leaderType;
        m_pos = pos;

        m_hasDebris = hasDebris;
        m_needDebris = needDebris;
        m_IsHaveLeader = isHave;
        // Only false acts here: it hides mSpr. True leaves its current state unchanged.
        if (!IsActive)
        {
            mSpr.SetActive(false);
        }
            SetUIData();

    }

    private void InitUI()
    {
        m_trans = transform;
        m_clickButton = GUtil.FindGameObjectInChildren("hechengButton", m_trans).GetComponent<UIButton>();
        EventDelegate notifyClick = new EventDelegate(OnClick);
        // The "hechengButton" child routes clicks to OnClick.
        m_clickButton.onClick.Add(notifyClick);
        m_leaderNameLabel = GUtil.FindGameObjectInChildren("nameLabel", m_trans).GetComponent<UILabel>();
        m_debrisLabel = GUtil.FindGameObjectInChildren("debrisLabel", m_trans).GetComponent<UILabel>();
        m_debrisSlider = GUtil.FindGameObjectInChildren("expSlider", m_trans).GetComponent<UISlider>();

        m_leaderIcon = GUtil.FindGameObjectInChildren("leaderIcon", m_trans).GetComponent<UISprite>();
        mSpr = GUtil.FindGameObjectInChildren("Sprite", m_leaderIcon.transform).gameObject;
        m_armyType = GUtil.FindGameObjectInChildren("armyType", m_trans).GetComponent<UISprite>();
        m_qualityLetter = GUtil.FindGameObjectInChildren("quality", m_trans).GetComponent<UISprite>();
        m_LeaderElement_spr = GUtil.FindGameObjectInChildren("Element", m_trans).GetComponent<UISprite>();
        m_LeaderFamily_spr = GUtil.FindGameObjectInChildren("Family", m_trans).GetComponent<UISprite>();


        m_compositeLabel = GUtil.FindGameObjectInChildren("hechengLabel", m_trans).GetComponent<UILabel>();

        m_Had_go = GUtil.FindGameObjectInChildren("Had", m_trans);
        m_Having_go = GUtil.FindGameObjectInChildren("Having", m_trans);
        m_HaveNo_go = GUtil.FindGameObjectInChildren("HaveNo", m_trans);

        // The background is the UISprite on this item's own GameObject, not on a child.
        m_Background_spr = GetComponent<UISprite>();

        m_LeaderIconBound_spr = GUtil.FindGameObjectInChildren("leaderIconBound", m_trans).GetComponent<UISprite>();
        //给icon添加点击事件
        UIEventTrigger icon_script = m_leaderIcon.gameObject.AddComponent<UIEventTrigger>();
        // Clicking the leader icon opens the detail panel through ClickShowDetail.
        EventDelegate click_icon = new EventDelegate(ClickShowDetail);
        icon_script.onClick.Add(click_icon);


    }

    void OnEnable()
    {

    }

    /// <summary>
    /// 给ui设置数据
    /// </summary>
    public void SetUIData()
    {

        // Owned leaders display their awakened type from the list control. Unowned ones use the
        // raw type, so the name suffix below is never added for them.
        if (m_IsHaveLeader)
        {
            m_AwakenLeaderType = m_leaderDebrisListControl.GetAwakenType(m_leaderType);
        }
        else
        {
            m_AwakenLeaderType = m_leaderType;
        }
        TDStruct.leader leaderStruct = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(m_AwakenLeaderType);
        m_leaderNameLabel.text = leaderStruct.LeaderName;
        // Adds the translated awakening tag when the displayed type differs from the base type,
        // except in English.
        if (m_AwakenLeaderType != m_leaderType && CommonUseConfig.m_Language != ELanguage.enEn)
        {
            m_leaderNameLabel.text = m_leaderNameLabel.text + MultiLanguageUtil.ConvertLanguage("【觉醒】");
        }
        UITools.SetIconSprByName(m_leaderIcon, leaderStruct.squareFaceId);
        UITools.SetIconSprByName(m_armyType, LeaderDataMgr.GetLeaderArmySprite((ArmyType)leaderStruct.MemberId));

        m_qualityLetter.spriteName = SingletonMgr.GetDataPool().m_leaderDataMgr.GetSelfAwakeLeaderQuality(leaderStruct.LeaderId);
        m_qualityLetter.MakePixelPerfect();

        UITools.SetIconSprByName(m_LeaderFamily_spr, UITools.GetLeaderFamilySpritName((LeaderFamily)leaderStruct.Family));
        UITools.SetIconSprByName(m_LeaderElement_spr, UITools.GetLeaderElementSpriteName((LeaderElement)leaderStruct.property));


        // A needDebris of 0 means no fragment requirement. The entry shows either owned, or not
        // owned with an obtain label and no progress bar.
        if (m_needDebris == 0)
        {
            m_Having_go.SetActive(false);
            //拥有
            if (m_IsHaveLeader)
            {
                //hasLeader。激活文字已拥有背景变为彩色
                
                m_Had_go.SetActive(true);
                m_Having_go.SetActive(false);
                m_HaveNo_go.SetActive(false);
                m_clickButton.gameObject.SetActive(false);
                // 255F/255F is 1, so this is plain white, leaving the sprites untinted. The
                // 0F/255F colours below give black.
                m_Background_spr.color = new Color((255F / 255F), (255F / 255F), (255F / 255F));//设为彩色
                m_leaderIcon.color = new Color((255F / 255F), (255F / 255F), (255F / 255F));
                m_LeaderIconBound_spr.color = new Color((255F / 255F), (255F / 255F), (255F / 255F));
                UITools.SetIconSprByName(m_Background_spr, "di_wujiang");
                    



                
            }
                //没有
            else
            {
                // Not owned and no requirement: black silhouette, the "HaveNo" marker and the
                // obtain label. The button stays visible, and OnClick opens the access popup for
                // this case.
                m_compositeLabel.text = MultiLanguageUtil.ConvertLanguage("获取");
                m_Background_spr.color = new Color((0F / 255F), (0F / 255F), (0F / 255F));
                m_leaderIcon.color = new Color((0F / 255F), (0F / 255F), (0F / 255F));
                m_LeaderIconBound_spr.color = new Color((0F / 255F), (0F / 255F), (0F / 255F));
                m_HaveNo_go.SetActive(true);
                
            }
            
            
        }
        else
        {
            // Owned with a requirement looks the same as the owned case above. Progress is hidden
            // and the button is turned off.
            if (m_IsHaveLeader)
            {
                //hasLeader。激活文字已拥有背景变为彩色
                m_Had_go.SetActive(true);
                m_Having_go.SetActive(false);
                m_HaveNo_go.SetActive(false);
                m_clickButton.gameObject.SetActive(false);
                m_Background_spr.color = new Color((255F / 255F), (255F / 255F), (255F / 255F));//设为彩色
                m_leaderIcon.color = new Color((255F / 255F), (255F / 255F), (255F / 255F));
                m_LeaderIconBound_spr.color = new Color((255F / 255F), (255F / 255F), (255F / 255F));
                UITools.SetIconSprByName(m_Background_spr, "di_wujiang");
            }
            else
            {
                // Progress example: 30 held of 50 needed shows "30/50" and a slider of 0.6.
                // needDebris is non-zero in this branch.
                m_Having_go.SetActive(true);
                m_debrisLabel.text = m_hasDebris + "/" + m_needDebris;
                m_debrisSlider.value = (float)m_hasDebris / (float)m_needDebris;

                // Enough fragments switches the label to compose and uses the highlighted
                // background. Colours are left as they are.
                if (m_hasDebris >= m_needDebris)
                {
                    m_compositeLabel.text = MultiLanguageUtil.ConvertLanguage("合成");//显示合成
                    UITools.SetIconSprByName(m_Background_spr, "dikuang_wujiang_on");
                }
                else
                {
                    // Too few fragments: obtain label and black tint on the background, icon and
                    // border.
                    m_compositeLabel.text = MultiLanguageUtil.ConvertLanguage("获取");
                    m_Background_spr.color = new Color((0F / 255F), (0F / 255F), (0F / 255F));
                    m_leaderIcon.color = new Color((0F / 255F), (0F / 255F), (0F / 255F));
                    m_LeaderIconBound_spr.color = new Color((0F / 255F), (0F / 255F), (0F / 255F));

                }

            }
        }
    }


    /// <summary>
    /// Uses the same test as the first OnClick branch. 50 of 50 returns true, 60 of 50 also true,
    /// and 0 of 0 false, because a zero requirement is never composable.
    /// </summary>
    public bool IsCanComposite()
    {
        if (m_hasDebris >= m_needDebris && m_needDebris != 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Three cases: composable goes to the list control, no requirement opens access for the leader
    /// type, and a shortfall opens access for the part item.
    /// </summary>
    private void OnClick()
    {
        //可激活
        if (m_hasDebris >= m_needDebris && m_needDebris != 0)
        {
            // Passes this item so the list control can act on the clicked entry.
            m_leaderDebrisListControl.OnClick(m_leaderType, this);
        }
            //不需要激活
        else if (m_needDebris == 0)
        {
            SingletonMgr.GetPop().PopAccess(m_leaderType);
        }
            //不足需要激活的数目
        else
        {
           
            // Plays the obtain button sound before the part-item lookup.
            SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_LeaderDebiresGetBtn, false);
            // Reads the "items" row keyed by the leader type and opens access for its partId.
            TDStruct.items item = Tuner.Data.TDRoot.getTable("items").GetStruct<TDStruct.items>(m_leaderType);
            SingletonMgr.GetPop().PopAccess(item.partId); 
           
        }
    }

    /// <summary>
    ///  点击图标显示详情
    /// </summary>
    private void ClickShowDetail()
    {
        // The detail panel is parented under the list control. It gets the awakened leader's table
        // row and whether the base type is owned.
        GameObject go = UITools.InstantiateGameObject("ui/Leader/DebrisHandbookUIPanel", m_leaderDebrisListControl.transform, true, true);
        DebrisHandbookUIManager mgr = go.AddComponent<DebrisHandbookUIManager>();
        mgr.Init(Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(m_AwakenLeaderType), SingletonMgr.GetDataPool().m_leaderDataMgr.HasLeader(m_leaderType));
    }

}
