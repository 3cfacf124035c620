/*
 * Shows a reward panel for a social page: Awake finds the UI pieces, picks a background by
 * language and builds reward icons from a config row. Two server replies drive it. Pressing m_Btn
 * tells the server and opens a configured link. The FacebookButtonClick reply then sets
 * m_facebookRewardCanGet, which hides m_Btn and shows the claim button m_DisBtn. Claiming sends
 * FacebookRewardGet. Its reply records the reward and the claim count in the DataPool and disables
 * m_DisBtn once the count is above zero. Both flags live in the shared DataPool, so a reopened
 * panel starts in the last known state.
 */
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using System.Collections.Generic;
using System.IO;
using Msg;
using Tuner;
using Tuner.Data;
using Tuner.Event;

/// <summary>
/// facebook
/// </summary>
public class TypeFaceBookUI : CMonoBehaviour
{
    Transform m_trans;
    UIGrid m_Grid;
    UIButton m_Btn;
    UILabel m_BtnLbl;
    UILabel m_DesLbl;
    UILabel m_TitleLbl;
    UILabel m_RwardDesLabl;
    UIButton m_DisBtn;
    UILabel m_DisBtnLbl;
    UITexture m_BG;


    /// <summary>
    /// InitRely runs before the callbacks are registered, so the initial button state is read from
    /// the DataPool rather than from a reply.
    /// </summary>
    void Awake()
    {
        m_trans = transform;
        InitRely();

        // Both listeners get their payload as raw bytes and deserialize it themselves; OnDestroy
        // removes both.
        SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.FacebookRewardGet, OnGetCallBack);
        SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.FacebookButtonClick, OnClickCallBack);
        
    }

    public override void InitRely()
    {
        base.InitRely();

        m_Grid = GUtil.FindGameObjectInChildren("Grid", m_trans).GetComponent<UIGrid>();

        m_Btn = GUtil.FindGameObjectInChildren("Btn", m_trans).GetComponent<UIButton>();

        // The first button only requests unlocking the reward; claiming goes through m_DisBtn.
        m_Btn.onClick.Add(new EventDelegate(OnOpenFacebooClick));

        m_BtnLbl = GUtil.FindGameObjectInChildren("Label", m_Btn.transform).GetComponent<UILabel>();

        m_DesLbl = GUtil.FindGameObjectInChildren("Des", m_trans).GetComponent<UILabel>();

        m_BG = GUtil.FindGameObjectInChildren("bg", m_trans).GetComponent<UITexture>();
        m_DisBtn = GUtil.FindGameObjectInChildren("disbtn", m_trans).GetComponent<UIButton>();
        m_DisBtn.onClick.Add(new EventDelegate(OnBtnClick));
        m_DisBtnLbl = GUtil.FindGameObjectInChildren("Label", m_DisBtn.transform).GetComponent<UILabel>();

        // There is no default case, so any other language leaves whatever texture the prefab
        // already has on m_BG.
        switch (CommonUseConfig.m_Language)
        {
            case ELanguage.enZh_cn:
                m_BG.mainTexture = ResourcesWrapper.Load("texture/res_ch/OperatingActivity/facebook") as Texture;
                break;
            case ELanguage.enZh_TW:
                m_BG.mainTexture = ResourcesWrapper.Load("texture/res_ct/OperatingActivity/facebook") as Texture; 
                break;
            case ELanguage.enJa_JP:
                m_BG.mainTexture = ResourcesWrapper.Load("texture/res_jp/OperatingActivity/facebook") as Texture;
                break;
            case ELanguage.enEn:
                m_BG.mainTexture = ResourcesWrapper.Load("texture/res_en/OperatingActivity/facebook") as Texture;
                break;
        }
        // Any claim count above zero marks the reward as taken, e.g. 1 disables the button, 0
        // keeps it clickable.
        if (SingletonMgr.GetDataPool().m_FacebookRewardGetTimes > 0)
        {
            m_DisBtn.isEnabled = false;

            m_DisBtnLbl.text = MultiLanguageUtil.ConvertLanguage("已领取");
        }
        else
        {
            m_DisBtn.isEnabled = true;

            m_DisBtnLbl.text = MultiLanguageUtil.ConvertLanguage("领取");
        }

        // Exactly one of the two buttons is visible at a time: the link button until the server
        // reports the reward can be taken, then the claim button.
        if (!SingletonMgr.GetDataPool().m_facebookRewardCanGet)
        {
            m_Btn.gameObject.SetActive(true);
            m_DisBtn.gameObject.SetActive(false);
        }
        else
        {
            m_Btn.gameObject.SetActive(false);
            m_DisBtn.gameObject.SetActive(true);
        }
        LoadData();
    }

    public void Init(TabItem tabitem)
    {

    }

    /// <summary>
    /// Sends an empty-bodied click message first, then opens the link, so the server learns of the
    /// click whether or not the link opens.
    /// </summary>
    void OnOpenFacebooClick()
    {
        MemoryStream stream = new MemoryStream();

        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.FacebookButtonClick, stream);

        // The link text comes from value2 of row 20007 in the default_value table.
        var tuner = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(20007);
        
        Application.OpenURL(tuner.value2);
    }


    void OnBtnClick()
    {
        MemoryStream stream = new MemoryStream();

        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.FacebookRewardGet, stream);

    }


    /// <summary>
    /// Nothing changes unless ErrCode is 0, so a failed claim leaves the button as it was.
    /// </summary>
    void OnGetCallBack(int id, object value)
    {
        byte[] msgBytes = value as byte[];
        FacebookRewardGetS2C msg = FacebookRewardGetS2C.Deserialize(msgBytes);
        if (msg.ErrCode == 0)
        {
            List <IconData>   listdata =   UITools.CalcGetRewardToIconDataList(msg.Reward);

            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, listdata);

            // The reward and the new claim count are saved in the DataPool so later panels see
            // them too.
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward,true);
            SingletonMgr.GetDataPool().m_FacebookRewardGetTimes = msg.RewardGetTimes;
            if (msg.RewardGetTimes > 0)
            {
                m_DisBtn.isEnabled = false;

                m_DisBtnLbl.text = MultiLanguageUtil.ConvertLanguage("已领取");
            }
            else
            {
                m_DisBtn.isEnabled = true;

                m_DisBtnLbl.text = MultiLanguageUtil.ConvertLanguage("领取");
            }
        }
    }

    /// <summary>
    /// The flag is stored before the buttons are switched, and the same visibility rule as in
    /// InitRely is applied.
    /// </summary>
    void OnClickCallBack(int id, object value)
    {
        byte[] msgBytes = value as byte[];
        FacebookButtonClickS2C msg = FacebookButtonClickS2C.Deserialize(msgBytes);
        SingletonMgr.GetDataPool().m_facebookRewardCanGet = msg.FacebookRewardCanGet;

        if (!SingletonMgr.GetDataPool().m_facebookRewardCanGet)
        {
            m_Btn.gameObject.SetActive(true);
            m_DisBtn.gameObject.SetActive(false);
        }
        else
        {
            m_Btn.gameObject.SetActive(false);
            m_DisBtn.gameObject.SetActive(true);
        }
    }


    /// <summary>
    /// Builds one reward icon per entry of the reward id held in row 10003 of default_value; an
    /// empty list leaves the grid empty.
    /// </summary>
    void LoadData()
    {
        var tdVIP = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(10003);

        List<IconData> iconList = DataPool.GetRewardData(tdVIP.value);

        if (iconList.Count>0)
        {
            for (int i = 0; i < iconList.Count; i++)
            {
                GameObject go = UITools.InstantiateGameObject(GameConfig.RewardItemPath, m_Grid.transform);

                RewardItemInfo info = go.AddNoReapeatComponent<RewardItemInfo>();

                info.Init(iconList[i], true, false, false, false);

                // Each icon is shrunk to 75% before the grid lays them out.
                go.transform.localScale = new Vector3(0.75f, 0.75f, 0);
            }
        
        }

        m_Grid.Reposition();
    }

    /// <summary>
    /// Uses delayed removal with the same ids and handlers that Awake registered.
    /// </summary>
    void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.FacebookRewardGet, OnGetCallBack);

        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.FacebookButtonClick, OnClickCallBack);
    }
}
