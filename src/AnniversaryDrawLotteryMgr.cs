/*
 * Runs an anniversary lottery panel. It binds its child widgets, shows the player's material
 * count, draw progress and cost, and sends a draw request once the player confirms. The server
 * reply records the drawn index in the shared data pool, refreshes the panel through Init and
 * starts the animation. Events raised later recolor the ball and open the result window. Init
 * needs the widgets bound in Awake, and the color and finish handlers read mS2c, which is set only
 * by a reply.
 */
using UnityEngine;
using Tuner.Data;

public class AnniversaryDrawLotteryMgr : CMonoBehaviour
{
    private UILabel mMoney;

    private UILabel mProgress;

    private UILabel mConsume;

    private GameObject mPlayBtn;

    private UILabel mHelp;

    private GameObject mRecordBtn;

    /// <summary>
    /// Row 231 of default_value: value4[0] is the material item id and value4[1] is the amount one
    /// draw costs.
    /// </summary>
    private TDStruct.default_value value;

    private UnityEngine.Animation mAnim;

    /// <summary>
    /// Last server reply, kept so that OnChangeColor and OnAnimFinished can read the drawn index
    /// and reward after the animation starts.
    /// </summary>
    private Msg.AnniversaryJadeLuckDrawS2C mS2c;

    private GameObject mBlue;

    private GameObject mColor;

    private GameObject mGreen;

    private GameObject mPurple;
    
    private GameObject mOrange;

    private GameObject mMask;

    private GameObject mFinished;

    private GameObject mRemind;

    private int needMoney;

	private AnniversaryActivityMgr mMgr;

    /// <summary>
    /// Recomputed on each Init call; lets OnPlayClick refuse a draw locally, without sending a
    /// request.
    /// </summary>
    private bool IsEnough = true;

    /// <summary>
    /// Starts at 1 so the first Update checks the remind marker at once, then about once per
    /// second.
    /// </summary>
    private float Timer = 1;

    void Awake()
    {	
        InitRely();
		// These three registrations are undone by the matching removals in OnDestroy.
		SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.AnniversaryJadeLuckDraw, OnPlaycallBack);
		SingletonMgr.GetEventMgr().addEventCallBack(20264, OnChangeColor);
		SingletonMgr.GetEventMgr().addEventCallBack(20265, OnAnimFinished);
    }

    /// <summary>
    /// 代码注入静态资源
    /// </summary>
    public override void InitRely()
    {
        //本地化处理
        mMoney = GUtil.FindGameObjectInChildren("Money", this.transform).GetComponent<UILabel>();
        UILabel mProgressTitle = GUtil.FindGameObjectInChildren("ProgressTitle", this.transform).GetComponent<UILabel>();
        UISprite mTitle = GUtil.FindGameObjectInChildren("titleSprite", this.transform).GetComponent<UISprite>();
        // For English, labels shrink their text to fit fixed widths instead of overflowing.
        if (CommonUseConfig.m_Language == ELanguage.enEn)
        {
            mMoney.overflowMethod = UILabel.Overflow.ShrinkContent;
            mProgressTitle.overflowMethod = UILabel.Overflow.ShrinkContent;
            mMoney.width = 45;
            mProgressTitle.width = 160;
            mTitle.MakePixelPerfect();
        }
        mProgress = GUtil.FindGameObjectInChildren("Progress", this.transform).GetComponent<UILabel>();
        mConsume = GUtil.FindGameObjectInChildren("CumsonNum", this.transform).GetComponent<UILabel>();
        mPlayBtn = GUtil.FindGameObjectInChildren("PlayBtn", this.transform);
        mPlayBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnPlayClick));
        mHelp = GUtil.FindGameObjectInChildren("Help", this.transform).GetComponent<UILabel>();
        mRecordBtn = GUtil.FindGameObjectInChildren("CJJLbtn", this.transform);
        mRecordBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnRecordClick));
        mAnim = GUtil.FindGameObjectInChildren("yaojiangxiang_animation", this.transform).GetComponent<UnityEngine.Animation>();
        mBlue = GUtil.FindGameObjectInChildren("blue", mAnim.transform);
        mColor = GUtil.FindGameObjectInChildren("color", mAnim.transform);
        mGreen = GUtil.FindGameObjectInChildren("green", mAnim.transform);
        mPurple = GUtil.FindGameObjectInChildren("purple", mAnim.transform);
        // The child named "brown" serves as the orange ball, which is shown for colour 4.
        mOrange = GUtil.FindGameObjectInChildren("brown", mAnim.transform);
        mMask = GUtil.FindGameObjectInChildren("tab3mask", this.transform);
        mFinished = GUtil.FindGameObjectInChildren("Finished", this.transform);
        mRemind = GUtil.FindGameObjectInChildren("Remind", mRecordBtn.transform);

       
    }

    void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.AnniversaryJadeLuckDraw, OnPlaycallBack);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20264, OnChangeColor);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20265, OnAnimFinished);
    }

	public void Init(AnniversaryActivityMgr Mgr)
    {
		mMgr = Mgr;
        value = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(231);
        mMoney.text = SingletonMgr.GetDataPool().PlayerRes.GetMaterialNum(value.value4[0]).ToString();
        TDStruct.DrawLottery[] list = TDRoot.getTable("DrawLottery").GetAllStruct<TDStruct.DrawLottery>();

        // Shows drawn count over prize-table rows, e.g. 3 drawn of 10 rows gives "3/10"; the
        // bracketed hex codes set label colors and [-] ends each one.
        mProgress.text = "[237F0A]" + SingletonMgr.GetDataPool().mDrawlotteryList.Count + "[-][7B5843]/" + list.Length + "[-]";
        string color = "[7B5843]";
        IsEnough = true;

        // If the player owns less than the cost, e.g. 4 items against a cost of 5, the cost text
        // turns red and draws are blocked.
        if (SingletonMgr.GetDataPool().PlayerRes.GetMaterialNum(value.value4[0]) < value.value4[1])
        {
            color = "[DC143C]";
            IsEnough = false;
        }

        mConsume.text = color + "x"+value.value4[1] + "[-]";
        needMoney = value.value4[1];
        TDStruct.Des_Help Des_Help = TDRoot.getTable("Des_Help").GetStruct<TDStruct.Des_Help>(38);
        mHelp.text = Des_Help.Priority_2;

        // When the drawn count reaches the row count, every prize is taken. The play button and
        // the cost panel (the cost label's grandparent) are hidden and the finished marker is
        // shown.
        if (SingletonMgr.GetDataPool().mDrawlotteryList.Count >= list.Length)
        {
            mPlayBtn.SetActive(false);
            mConsume.transform.parent.parent.gameObject.SetActive(false);
            mFinished.SetActive(true);
        }
        else
        {
            mPlayBtn.SetActive(true);
            mConsume.transform.parent.parent.gameObject.SetActive(true);
            mFinished.SetActive(false);
        }
    }

    void Update()
    {
        // Throttles the remind check instead of running it every frame.
        if(Timer >= 1)
        {
            Timer = 0;
            if (mRemind != null)
            {
                mRemind.SetActive(CheckAnniversaryActivityRemind.CheckActivityThreeRemind());
            }
        }
        Timer += Time.deltaTime;
    }

    private void OnPlayClick()
    {
		// Checks run in order: activity period, then material count, then a confirmation dialog
		// before anything is sent.
		if(mMgr.IsActivityEnd(2))
		{
			SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("不在活动时间内"));
			return;
		}

        if (!IsEnough)
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("所需道具数量不足。"));
            return;
        }

        TDStruct.items items = TDRoot.getTable("items").GetStruct<TDStruct.items>(value.value4[0]);
        SingletonMgr.GetPop().PopWindowUnderUIRoot(string.Format(MultiLanguageUtil.ConvertLanguage("是否花费{0}{1}摇一次"), needMoney, items.name),
                       (o) =>
                       {
                           // The draw request carries an empty body.
                           System.IO.MemoryStream stream = new System.IO.MemoryStream();
                           SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.AnniversaryJadeLuckDraw, stream);
                           // The mask blocks further input until OnAnimFinished hides it.
                           mMask.SetActive(true);
                           SingletonMgr.GetSoundMgr().PlayUISound("se_yaoyu", false);
                       }, null, null);
    }

    /// <summary>
    /// 服务器返回摇奖结果
    /// </summary>
    private void OnPlaycallBack(int id, object value)
    {
        byte[] buffer = value as byte[];
        Msg.AnniversaryJadeLuckDrawS2C serverValue = Msg.AnniversaryJadeLuckDrawS2C.Deserialize(buffer);
        mS2c = serverValue;
        if (serverValue.ErrCode == 0)
        {
            // The Contains check keeps duplicate indices out of the list, so the progress count is
            // not inflated.
            if (!SingletonMgr.GetDataPool().mDrawlotteryList.Contains(serverValue.ItemIndex))
            {
                SingletonMgr.GetDataPool().mDrawlotteryList.Add(serverValue.ItemIndex);
            }
			// Cost is applied before Init, so the money label and IsEnough reflect the new
			// balance.
			SingletonMgr.GetDataPool().PlayerRes.OnAnalysisCost(serverValue.Cost);
            Init(mMgr);
            // The color and finish callbacks that follow read mS2c, set above.
            mAnim.Play("Take0001");
        }
        else
        {
            NetErrorMgr.HandleError(serverValue.ErrCode);
        }
    }

    /// <summary>
    /// 当命中后对碰撞体换色
    /// </summary>
    private void OnChangeColor(int id, object value)
    {
        // All five balls are hidden first so only the matching one shows; a Ball_Colour outside
        // 1–5 leaves all hidden.
        mBlue.SetActive(false);
        mColor.SetActive(false);
        mGreen.SetActive(false);
        mPurple.SetActive(false);
        mOrange.SetActive(false);
        TDStruct.DrawLottery drawLottery = TDRoot.getTable("DrawLottery").GetStruct<TDStruct.DrawLottery>(mS2c.ItemIndex);
        switch (drawLottery.Ball_Colour)
        {
            case 1:
                mGreen.SetActive(true);
                break;
            case 2:
                mBlue.SetActive(true);
                break;
            case 3:
                mPurple.SetActive(true);
                break;
            case 4:
                mOrange.SetActive(true);
                break;
            case 5:
                mColor.SetActive(true);
                break;
        }

    }

    /// <summary>
    /// 动画播放结束
    /// </summary>
    private void OnAnimFinished(int id, object value)
    {
        // The result window is created under this panel and given the drawn index and reward from
        // the stored reply.
        GameObject obj = UITools.InstantiateGameObject("ui/AnniversaryActivity/LotteryResultUI", this.transform,true,true);
        obj.AddComponent<LotteryResultUIMgr>().Init(mS2c.ItemIndex,mS2c.Reward);
        mMask.SetActive(false);
    }

    private void OnRecordClick()
    {
        // The record window gets the same activity manager that Init stored.
        GameObject obj = UITools.InstantiateGameObject("ui/AnniversaryActivity/LotteryRecord", this.transform,true,true);
        obj.AddComponent<LotteryRecord>().Init(mMgr);
    }
}
