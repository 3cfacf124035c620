/*
 * Renders one reward entry of a sign-in day as a localized name, a count and an icon instance.
 * Init picks the label text from the reward's Type, and for resources from its ResType as well. It
 * then creates the reward-item prefab under a parent and initializes that prefab's RewardItemInfo
 * with the same data.
 */
using UnityEngine;

using Tuner.Data;

public class SignInRewardItem : CMonoBehaviour
{
    private Transform m_trans;
    private GameObject m_RewardItemParent_go;
    private UILabel m_RewardName_lbl;
    private UILabel m_RewardNum_lbl;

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
    /// Types 1 to 4 show a category name and a count with an x in front, so Type 2 with Num 3 gives
    /// "x3". Type 5 shows the resource name and the bare number, such as 500. Types outside 1 to 5,
    /// and resource kinds with no case, leave both labels unchanged.
    /// </summary>
    public void Init(IconData data)
    {
        switch (data.Type)
        {
            case 1:
                m_RewardName_lbl.text = MultiLanguageUtil.ConvertLanguage("装备");
                m_RewardNum_lbl.text = "x" + data.Num.ToString();
                break;
            case 2:
                m_RewardName_lbl.text = MultiLanguageUtil.ConvertLanguage("卡牌");
                m_RewardNum_lbl.text = "x" + data.Num.ToString();
                break;
            case 3:
                m_RewardName_lbl.text = MultiLanguageUtil.ConvertLanguage("碎片");
                m_RewardNum_lbl.text = "x" + data.Num.ToString();
                break;
            case 4:
                m_RewardName_lbl.text = MultiLanguageUtil.ConvertLanguage("材料");
                m_RewardNum_lbl.text = "x" + data.Num.ToString();
                break;
            case 5:
                switch(data.ResType)
                {
                    case EResrouceIcon.enCoin:
                        m_RewardName_lbl.text = MultiLanguageUtil.ConvertLanguage("铜币");
                        m_RewardNum_lbl.text = data.Num.ToString();
                        break;
                        case EResrouceIcon.enFood:
                        m_RewardName_lbl.text = MultiLanguageUtil.ConvertLanguage("粮食");
                        m_RewardNum_lbl.text = data.Num.ToString();
                        break;
                        case EResrouceIcon.enGold:
                        m_RewardName_lbl.text = MultiLanguageUtil.ConvertLanguage("判金");
                        m_RewardNum_lbl.text = data.Num.ToString();
                        break;
                        case EResrouceIcon.enHammer:
                        m_RewardName_lbl.text = MultiLanguageUtil.ConvertLanguage("锤子");
                        m_RewardNum_lbl.text = data.Num.ToString();
                        break;
                        case EResrouceIcon.enBoxKey:
                        m_RewardName_lbl.text = MultiLanguageUtil.ConvertLanguage("宝箱钥匙");
                        m_RewardNum_lbl.text = data.Num.ToString();
                        break;
                        case EResrouceIcon.enHeath:
                        m_RewardName_lbl.text = MultiLanguageUtil.ConvertLanguage("体力");
                        m_RewardNum_lbl.text = data.Num.ToString();
                        break;
                }
                
                break;
        }

        // A new icon is created on every call, so calling Init twice on one item leaves two icons
        // under the parent.
        GameObject _rewordItem_go = UITools.InstantiateGameObject(GameConfig.RewardItemPath, m_RewardItemParent_go.transform, true, true);
        RewardItemInfo rewordBtn_obj = _rewordItem_go.AddNoReapeatComponent<RewardItemInfo>();
        rewordBtn_obj.Init(data, true, false, false, false);
    }

    public override void InitRely()
    {
        // Children are found by name, and these lookups run in Awake, before Init can be called.
        m_RewardItemParent_go = GUtil.FindGameObjectInChildren("RewardItemParent", m_trans);
        m_RewardName_lbl = GUtil.FindGameObjectInChildren("name", m_trans).GetComponent<UILabel>();
        m_RewardNum_lbl = GUtil.FindGameObjectInChildren("num", m_trans).GetComponent<UILabel>();
    }
}
