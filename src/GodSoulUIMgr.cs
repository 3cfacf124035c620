/*
 * Root of the god soul screen: binds the close and shop buttons, adds a coin display under
 * RightTopAnchor, and attaches GodSoulStrengthPanel to the strengthPanel child. Init binds all
 * widgets before InitData runs the strength panel's Init and Enter, which read m_warring and
 * m_godSoulCount.
 */
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using Tuner.Resource;
using TDStruct;
using Msg;
using Tuner.Data;

public class GodSoulUIMgr : MonoBehaviour, IJumper
{
    GameObject btn_CloseBtn;
    UILabel lbl_TotalCoinLabel;
    GameObject btn_GoShopBtn;
    GodSoulStrengthPanel m_strengthPanel;
    /// <summary>
    /// Shown by the strength panel's Enter when no souls are owned.
    /// </summary>
    public GameObject m_warring;
    /// <summary>
    /// Written by the right panel's SelectPos as "count/limit".
    /// </summary>
    public UILabel m_godSoulCount;

    public void Init()
    {
        InitUI();
        InitData();
    }

    void InitUI()
    {
        btn_CloseBtn = GUtil.FindGameObjectInChildren("closeButton", transform);
        btn_CloseBtn.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickBackBtn));

        btn_GoShopBtn = GUtil.FindGameObjectInChildren("GoShopBtn", transform);
        btn_GoShopBtn.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickGoShopBtn));

        GameObject subLabel = GUtil.FindGameObjectInChildren("RightTopAnchor", transform);
        GameObject coinAnchor = GUtil.InstancePrefab("ui/build/coin");
        coinAnchor.transform.parent = subLabel.transform;
        coinAnchor.transform.localScale = Vector3.one;
        coinAnchor.transform.localPosition = Vector3.zero;
        coinAnchor.AddComponent<HeadBarCoin>();
        coinAnchor.AddComponent<CoinTipUIManager>();

        m_strengthPanel = GUtil.FindGameObjectInChildren("strengthPanel", transform).AddComponent<GodSoulStrengthPanel>();

        m_warring = GUtil.FindGameObjectInChildren("Warring", transform);

        m_godSoulCount = GUtil.FindGameObjectInChildren("EquipCount", transform).GetComponent<UILabel>();
    }

    void InitData()
    {
        m_strengthPanel.Init(this);
        m_strengthPanel.Enter();
    }

    #region IJumper
    /// <summary>
    /// Destroys the whole screen when navigation jumps elsewhere.
    /// </summary>
    public void CallWhenJump()
    {
        Destroy(gameObject);
    }

    #endregion
    void OnDestroy()
    {

    }

    void ClickBackBtn()
    {
        SingletonMgr.GetSoundMgr().PlayUISound("click_page");
        SingletonMgr.GetJumpTo().BackUI();
    }

    /// <summary>
    /// Opens the shop on its coin resource page.
    /// </summary>
    void ClickGoShopBtn()
    {
        JumpShopData jumpData = new JumpShopData();
        jumpData.CurrentPanel = ShopUIManager.ShopShowPanel.EResourseCoin;
        SingletonMgr.GetJumpTo().ActivateUI(EUIType.enShop, jumpData);
    }
}
