/*
 * Shows one leader card as a popup with a timed reveal. Awake caches the child widgets through
 * InitRely and registers the card with the ESC stack. Init must then run: it stores the leader row
 * and level, starts the synthesis effect, and schedules ShowCard at 2 s and the close-on-click
 * hookup at 4.5 s. ShowCard starts two texture loads, and the background callback fills the labels
 * and adds effects from the leader_LG table. A click or ESC destroys the card, and OnDestroy pops
 * the ESC entry pushed in Awake.
 */
using System.Collections.Generic;
using Tuner;
using Tuner.Data;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using TDStruct;
using Msg;

public class Card : CMonoBehaviour, IEscHandler
{
    private Transform m_Trans;
    private GameObject obj;
    private UITexture tex_CardBG;
    private UITexture tex_CardIcon;
    private UILabel lbl_Name;
    private UISprite spr_Type;
    private UISprite spr_Qulity;
    private UILabel lbl_Cost;
    private UILabel lbl_Power;
    private UILabel lbl_Strategy;
    private UILabel lbl_Reign;
    private GameObject btn_mask;
    private TDStruct.leader m_LeaderData;

    private UILabel mlevel;
    private int mLevel = 1;
    void Awake()
    {
        m_Trans = transform;
        InitRely();
        // Paired with PopESC in OnDestroy, so the entry is removed however the card gets
        // destroyed.
        SingletonMgr.GetJumpTo().PushESC(gameObject, this);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Finds widgets by child name, so the prefab must contain every name used here or GetComponent
    /// runs on a missing object. English text gets smaller fonts: 18 instead of 24 for the name,
    /// and 15 for the three caption labels, which otherwise keep their prefab size.
    /// </summary>
    public override void InitRely()
    {
        obj = GUtil.FindGameObjectInChildren("GameObject", m_Trans);
        tex_CardBG = GUtil.FindGameObjectInChildren("CardBG", m_Trans).GetComponent<UITexture>();
        tex_CardIcon = GUtil.FindGameObjectInChildren("CardIcon", m_Trans).GetComponent<UITexture>();
        lbl_Name = GUtil.FindGameObjectInChildren("lbl_Name", m_Trans).GetComponent<UILabel>();
        if (CommonUseConfig.m_Language == ELanguage.enEn)
        {
            lbl_Name.fontSize = 18;
        }
        else
        {
            lbl_Name.fontSize = 24;
        }
        spr_Type = GUtil.FindGameObjectInChildren("type", m_Trans).GetComponent<UISprite>();
        spr_Qulity = GUtil.FindGameObjectInChildren("qulity", m_Trans).GetComponent<UISprite>();
        lbl_Cost = GUtil.FindGameObjectInChildren("cost", m_Trans).GetComponent<UILabel>();
        lbl_Power = GUtil.FindGameObjectInChildren("power", m_Trans).GetComponent<UILabel>();
        lbl_Strategy = GUtil.FindGameObjectInChildren("strategy", m_Trans).GetComponent<UILabel>();
        lbl_Reign = GUtil.FindGameObjectInChildren("Reign", m_Trans).GetComponent<UILabel>();
        btn_mask = GUtil.FindGameObjectInChildren("mask", m_Trans);
        mlevel = GUtil.FindGameObjectInChildren("Level", m_Trans).GetComponent<UILabel>();
        UILabel forceNameLabel = GUtil.FindGameObjectInChildren("forceNameLabel", m_Trans).GetComponent<UILabel>();
        UILabel ployNameLabel = GUtil.FindGameObjectInChildren("ployNameLabel", m_Trans).GetComponent<UILabel>();
        UILabel guideNameLabel = GUtil.FindGameObjectInChildren("guideNameLabel", m_Trans).GetComponent<UILabel>();
        if (CommonUseConfig.m_Language == ELanguage.enEn)
        {
            forceNameLabel.fontSize = 15;
            ployNameLabel.fontSize = 15;
            guideNameLabel.fontSize = 15;
        }
    }

    /// <summary>
    /// Must follow Awake, because ShowCard and the click hookup use the widgets cached there. The
    /// delays order the reveal: effect at once, card at 2 s, and the mask gets its close handler
    /// only at 4.5 s.
    /// </summary>
    public void Init(TDStruct.leader LeaderData, int Level = 1)
    {
        m_LeaderData = LeaderData;
        mLevel = Level;
        PlayEffect();
        Invoke("ShowCard", 2f);
        Invoke("AddEventTriggerOnClick", 4.5f);
    }

    void ShowCard()
    {
        obj.SetActive(true);

        GUtil.LoadTexture(m_LeaderData.Card, this.LoadTextureCallBack_0, gameObject);

        // The background name is the quality appended to a fixed prefix, so Quality 3 gives
        // "card_bg3".
        string BG_name = "card_bg" + m_LeaderData.Quality;
        GUtil.LoadTexture(BG_name, this.LoadTextureCallBack_1, gameObject);

    }

    void LoadTextureCallBack_0(Texture tex)
    {
        this.tex_CardIcon.mainTexture = tex;
    }

    /// <summary>
    /// Text is filled only when the background arrives, so the labels keep their prefab text until
    /// this load succeeds. The icon load is separate and may finish first or last.
    /// </summary>
    void LoadTextureCallBack_1(Texture tex)
    {
        this.tex_CardBG.mainTexture = tex;
        this.lbl_Name.text = m_LeaderData.LeaderName;
        UITools.SetIconSprByName(spr_Type, GetType(m_LeaderData.MemberId), false);
        // The quality sprite comes from the player's awakened state for this leader, not from the
        // row's Quality field.
        spr_Qulity.spriteName = SingletonMgr.GetDataPool().m_leaderDataMgr.GetSelfAwakeLeaderQuality(m_LeaderData.LeaderId);
        spr_Qulity.MakePixelPerfect();
        this.lbl_Cost.text = m_LeaderData.Cost.ToString();
        this.lbl_Power.text = m_LeaderData.Force.ToString();
        this.lbl_Strategy.text = m_LeaderData.Ploy.ToString();
        this.lbl_Reign.text = m_LeaderData.Guide.ToString();
        mlevel.text = mLevel.ToString();

        // Each leader_LG row whose LeaderId_LG matches starts one more effect load, so two
        // matching rows attach two effects.
        leader_LG[] TempleaderLgList = Tuner.Data.TDRoot.getTable("leader_LG").GetAllStruct<leader_LG>();
        for (int i = 0; i < TempleaderLgList.Length; i++)
        {
            if (TempleaderLgList[i].LeaderId_LG == m_LeaderData.LeaderId)
            {
                LoadLgEff(TempleaderLgList[i].Card_Effcet);
            }
        }

        // Quality 5 also selects the other synthesis effect in PlayEffect.
        if (m_LeaderData.Quality == 5)
        {
            lbl_Name.color = new Color(0.0f, 0.0f, 0.0f);
        }
    }

    void LoadLgEff(string Eff)
    {
        string url = LocationHelper.GetLoadFileURL("/assets/effect/" + Eff + ".assetbundle");
        FrameUtil.GetResRoot().AddRequestCheckCallback(url, "ab", LoadUIEffectCallBack, this.gameObject, null);
    }

    /// <summary>
    /// Any member id outside 1 to 5 returns an empty string.
    /// </summary>
    string GetType(int memberId)
    {
        string type = string.Empty;
        switch (memberId)
        {
            case 1:
                type = "Class_Qiangbing";
                break;
            case 2:
                type = "Class_Qibing";
                break;
            case 3:
                type = "Class_Gongbing";
                break;
            case 4:
                type = "Class_Yinyangshi";
                break;
            case 5:
                type = "Class_Paobing";
                break;
        }

        return type;
    }

    void PlayEffect()
    {
        string url = string.Empty;
        url = LocationHelper.GetLoadFileURL(EffectConfig.m_CardSynthesis);
        if (m_LeaderData.Quality == 5)
        {
            url = LocationHelper.GetLoadFileURL(EffectConfig.m_LGCardSynthesis);
        }
        FrameUtil.GetResRoot().AddRequestCheckCallback(url, "ab", LoadUIEffectCallBack, this.gameObject, null);
    }

    /// <summary>
    /// Shared by PlayEffect and LoadLgEff. On success it clones the prefab, sets it and every
    /// descendant to layer 9, and parents it under the card at unit scale. On failure it only logs
    /// the message.
    /// </summary>
    void LoadUIEffectCallBack(string url, object value, Tuner.Resource.E_Resource_ErrorCode result, string message, object param)
    {
        if (result == Tuner.Resource.E_Resource_ErrorCode.Success)
        {
            GameObject _Prefab = value as GameObject;
            GameObject mEffect = Instantiate(_Prefab) as GameObject;
            mEffect.layer = 9;
            List<GameObject> childLists = GUtil.GetAllChildRecursiveNew(mEffect.transform);
            foreach (var child in childLists)
            {
                child.layer = 9;
            }
            mEffect.transform.parent = gameObject.transform; ;
            mEffect.transform.localPosition = gameObject.transform.position;
            mEffect.transform.localScale = Vector3.one;
        }
        else
        {
            Debug.LogError("LoadUICallBack error " + message);
        }
    }

    /// <summary>
    /// Uses GetComponent, so the mask child must already carry a UIEventTrigger.
    /// </summary>
    void AddEventTriggerOnClick()
    {
        UIEventTrigger listener = btn_mask.GetComponent<UIEventTrigger>();
        EventDelegate oDel = new EventDelegate(ClickClose);
        listener.onClick.Add(oDel);
    }

    void ClickClose()
    {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// ESC closes the card the same way as a click, even before the 4.5 s hookup.
    /// </summary>
    public void CallWhenEsc()
    {
        ClickClose();
    }

    void OnDestroy()
    {
        SingletonMgr.GetJumpTo().PopESC(gameObject);
    }
}
