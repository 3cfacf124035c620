/*
 * Runs the card-flip guessing tab. Init builds one item per card id in the data pool's guess-card
 * list, then shows the start button, its price, the warning text and the life sprite from that
 * list's state. Pressing start checks the player's money, may ask for confirmation, and sends a
 * buy-times request. The reply replaces the pooled list, re-initializes the existing items and
 * redraws the price. A card-open reply also replaces the pooled list and is re-broadcast as event
 * 20257. Init relies on the widgets Awake resolves, and RefreshInfo relies on Iteminfo already
 * being filled by Init.
 */
using UnityEngine;
using TDStruct;
using Tuner.Data;
using System;
using System.Collections.Generic;
using Msg;
using System.IO;


public class AnniversaryActivityGuessInfo : CMonoBehaviour
{

    private UIGrid mGrid;
    private GameObject mStartBtn;
    private UILabel mStartlbl;
    private UILabel mWarrning;
    private GameObject mStartDi;
    private GameObject mHelp;


    /// <summary>
    /// Mirrors the pooled list's IsBrand flag. Init and both server replies set it, and items read
    /// it through GetIsStart.
    /// </summary>
    private bool IsStart=false;
    private bool IsUseMoney=false;
    /// <summary>
    /// Price of the next start, read from the default_value table. It starts at 0 and is only
    /// written when a paid start is shown. While it is 0, OnStartClick sends without asking for
    /// confirmation.
    /// </summary>
    private int mMoney;
    private UISprite mLife;

    private AnniversaryActivityMgr mMgr;

    private string ItemPath = "ui/AnniversaryActivity/Tab1GameItem";

    /// <summary>
    /// Item components in card order. Entry i matches GuessCardItemIds[i], and RefreshInfo depends
    /// on that.
    /// </summary>
    private List<GuessActivityItem> Iteminfo = new List<GuessActivityItem>();
    /// <summary>
    /// Colliders that items register through AddItemBoxCollider. SetItemBoxCollider switches them
    /// all together.
    /// </summary>
    private List<BoxCollider> mItemsBoxCollider = new List<BoxCollider>();

    void Awake()
    {
        // Child widgets are resolved before anything uses them. The open and buy-times callbacks
        // stay registered for the object's whole lifetime and are removed in OnDestroy.
        InitRely();

        SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.GuessCardOpen, GuessCardOpenCallBack);
        SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.GuessCardBuyTimes, GuessCardBuyTimesCallBack);

    }

    void OnEnable()
    {
        // Event 20263 is only listened to while this tab is active; OnDisable removes the listener
        // again.
        SingletonMgr.GetEventMgr().addEventCallBack(20263, GuessCardPushCallBack);
    }

    void OnDisable()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20263, GuessCardPushCallBack);
    }

    private void GuessCardPushCallBack(int id, object value)
    {
        // On this push a reminder is shown, and its callback destroys the parent of this tab.
        SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("活动数据已刷新，请重新打开活动！"), delegate() { Destroy(transform.parent.gameObject); });
    }



    public override void InitRely()
    {
        mGrid = GUtil.FindGameObjectInChildren("Grid", this.transform).GetComponent<UIGrid>();
        UISprite title = GUtil.FindGameObjectInChildren("titleSprite", this.transform).GetComponent<UISprite>();
        if (CommonUseConfig.m_Language == ELanguage.enEn)
        {
            title.MakePixelPerfect();
        }
        mStartBtn = GUtil.FindGameObjectInChildren("Startbtn", this.transform);
        mStartBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnStartClick));
        mStartlbl = GUtil.FindGameObjectInChildren("startlbl", mStartBtn.transform).GetComponent<UILabel>();
        mWarrning = GUtil.FindGameObjectInChildren("warring", this.transform).GetComponent<UILabel>();
        mStartDi = GUtil.FindGameObjectInChildren("StartDi", this.transform);
        mLife = GUtil.FindGameObjectInChildren("Life", this.transform).GetComponent<UISprite>();

        mHelp = GUtil.FindGameObjectInChildren("Help", this.transform);
        mHelp.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnHelpClick));

    }

    public void Init(AnniversaryActivityMgr Mgr)
    {
        // Stores the manager, which items receive and OnSendMessage asks about the activity
        // window.
        mMgr = Mgr;
        // With no card list, no items are built and the start price is not set.
        if (SingletonMgr.GetDataPool().mGuessCardList != null)
        {
            IsStart = SingletonMgr.GetDataPool().mGuessCardList.IsBrand;

            // Creates one item prefab per card id under the grid. Each item receives its id, its
            // position, this view and the manager. For example, three ids give items 0, 1 and 2.
            for (int i = 0; i < SingletonMgr.GetDataPool().mGuessCardList.GuessCardItemIds.Count; i++)
            {
                GameObject obj = UITools.InstantiateGameObject(ItemPath, mGrid.transform);
                obj.AddComponent<GuessActivityItem>().Init(SingletonMgr.GetDataPool().mGuessCardList.GuessCardItemIds[i], i, this, mMgr);

                Iteminfo.Add(obj.GetComponent<GuessActivityItem>());
            }

            // Lays the new children out once all of them have been added.
            mGrid.Reposition();

            SetStartPrice();
        }
    }


    private void OnHelpClick()
    {
        SingletonMgr.GetPop().PopHelp(31);
    }

    public void AddItemBoxCollider(BoxCollider bc)
    {
        mItemsBoxCollider.Add(bc);
    }

    /// <summary>
    /// Enables or disables every collider registered so far. Colliders added later keep their own
    /// state until the next call.
    /// </summary>
    public void SetItemBoxCollider(bool IsActive)
    {
        for (int i = 0; i < mItemsBoxCollider.Count; i++)
        {
            mItemsBoxCollider[i].enabled = IsActive;
        }
    }

    public void RefreshInfo()
    {

        // Re-runs Init on the items already built instead of creating new ones. The pooled id list
        // must therefore hold at least Iteminfo.Count entries.
        for (int i = 0; i < Iteminfo.Count; i++)
        {
            Iteminfo[i].Init(SingletonMgr.GetDataPool().mGuessCardList.GuessCardItemIds[i], i, this, mMgr);
        }

        SetStartPrice();
    }


    private void SetStartPrice()
    {
        // Row 230's value4 works as a price list indexed by the number of starts already used, and
        // its Count as the limit on starts.
        default_value mDefaultValueTd = TDRoot.getTable("default_value").GetStruct<default_value>(230);

        // While a round is running, the button and its backing are hidden, the warning label shows
        // the in-progress text and the life sprite is shown.
        if (SingletonMgr.GetDataPool().mGuessCardList.IsBrand)
        {
            mStartBtn.gameObject.SetActive(false);
            mWarrning.gameObject.SetActive(true);
            mWarrning.text = MultiLanguageUtil.ConvertLanguage("游戏进行中，点击手札进行翻牌~");

            mLife.gameObject.SetActive(true);

            mStartDi.SetActive(false);

            
        }
        else
        {
            mLife.gameObject.SetActive(false);

            // Example with value4 = [a, b, c]: GuessCardTimes 0 shows the free start, 1 shows
            // price b and 2 shows price c. A value of 3 or more hides the button and shows the
            // used-up text. Entry a is never read because the zero case is free.
            if (SingletonMgr.GetDataPool().mGuessCardList.GuessCardTimes >= mDefaultValueTd.value4.Count)
            {
                mStartBtn.SetActive(false);
                mWarrning.gameObject.SetActive(true);
                mWarrning.text = MultiLanguageUtil.ConvertLanguage("今日次数已用完");
                
                mStartDi.SetActive(false);
            }
            else
            {
                mStartBtn.SetActive(true);
                mWarrning.gameObject.SetActive(false);

                if (SingletonMgr.GetDataPool().mGuessCardList.GuessCardTimes == 0 &&(!SingletonMgr.GetDataPool().mGuessCardList.IsBrand))
                {
                    mStartlbl.text = MultiLanguageUtil.ConvertLanguage("免费开始游戏");
                    mStartDi.SetActive(true);
                }
                else
                {
                    mMoney = mDefaultValueTd.value4[SingletonMgr.GetDataPool().mGuessCardList.GuessCardTimes];
                    mStartlbl.text = string.Format(MultiLanguageUtil.ConvertLanguage("{0}判金开始游戏"), mMoney);
                    IsUseMoney = true;
                    mStartDi.SetActive(false);
                }
            }

        }

        // A FlopNum of 0 or 1 selects life01 and anything higher selects life02. This runs after
        // both branches.
        if (SingletonMgr.GetDataPool().mGuessCardList.FlopNum <= 1)
        {
            mLife.spriteName = "life01";
        }
        else
        {
            mLife.spriteName = "life02";
        }
    }


    /// <summary>
    /// Counts the card ids that are not 0 and returns true only when every id is non-zero. An empty
    /// list also returns true.
    /// </summary>
    public bool CheckIsAllFinish()
    {
        int index = 0;
        for (int i=0; i<SingletonMgr.GetDataPool().mGuessCardList.GuessCardItemIds.Count; i++)
        {
            if (SingletonMgr.GetDataPool().mGuessCardList.GuessCardItemIds[i] != 0)
            {
                index++;
            }
        }

        if (index < SingletonMgr.GetDataPool().mGuessCardList.GuessCardItemIds.Count)
        {
            return false;
        }

        return true;
    }


    public bool GetIsStart()
    {
        return IsStart;
    }

    /// <summary>
    /// Creates the pop under this tab's parent. The index picks the text, and callBack runs when
    /// the pop closes.
    /// </summary>
    public void InitPop(int index, ClosePopCallBack callBack)
    {
        GameObject obj = UITools.InstantiateGameObject("ui/AnniversaryActivity/AnniversaryActivityPop", transform.parent.transform);
        obj.AddComponent<AnniversaryActivityPop>().Init(index, callBack);
    }


   
    private void OnStartClick()
    {
        // Blocks the start when the current price exceeds the player's money. A free start has
        // price 0 and is never blocked here.
        if (mMoney > SingletonMgr.GetDataPool().PlayerRes.Money)
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("判金不足"));
            return;
        }

        // A zero price sends the request at once. Otherwise the same request is sent only after
        // the player confirms the price.
        if (mMoney == 0)
        {
            OnSendMessage();
        }
        else
        {
            SingletonMgr.GetPop().PopWindowUnderUIRoot(string.Format(MultiLanguageUtil.ConvertLanguage("是否花费{0}判金开始游戏?"), mMoney),
                new PopWindow.CallYes(obj => { OnSendMessage(); }), null, null);
        }
    }


    private void OnSendMessage()
    {
        //inform server
        if (mMgr.IsActivityEnd(0))
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("不在活动时间内"));
            return;
        }

        // The buy-times request carries an empty body.
        MemoryStream stream = new MemoryStream();
        SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.GuessCardBuyTimes, stream);
    }



    private void GuessCardOpenCallBack(int id, object value)
    {
        byte[] body = value as byte[];
        Msg.GuessCardOpenS2C response = Msg.GuessCardOpenS2C.Deserialize(body);
        // On ErrCode 0 the pooled list is replaced before the event is dispatched, so listeners
        // see the new state.
        if (response.ErrCode == 0)
        {
            SingletonMgr.GetDataPool().mGuessCardList = response.GuessCard;
            IsStart = response.GuessCard.IsBrand;

            // The life sprite only changes here on a settlement reply, using the same FlopNum rule
            // as SetStartPrice.
            if (response.IsSettlement)
            {
                if (response.GuessCard.FlopNum <= 1)
                {
                    mLife.spriteName = "life01";
                }
                else
                {
                    mLife.spriteName = "life02";
                }
            }
            
            SingletonMgr.GetEventMgr().DispatchEvent(20257, response);
        }
        else
        {
            NetErrorMgr.HandleError(response.ErrCode);
        }
    }


    private void GuessCardBuyTimesCallBack(int id, object value)
    {
        byte[] body = value as byte[];
        Msg.GuessCardBuyTimesS2C response = Msg.GuessCardBuyTimesS2C.Deserialize(body);
        if (response.ErrCode == 0)
        {
            // A successful buy marks the round as started even when the reply carries no list. A
            // missing GuessCard or Cost leaves the pooled values as they were.
            IsStart = true;
            if (response.GuessCard != null)
            {
                SingletonMgr.GetDataPool().mGuessCardList = response.GuessCard;
            }
            if (response.Cost != null)
            {
                SingletonMgr.GetDataPool().PlayerRes.OnAnalysisCost(response.Cost);
            }
            
            mStartDi.SetActive(false);
            // Re-initializes the items from the pooled list, then shows pop text 1 with no close
            // callback.
            RefreshInfo();

            InitPop(1, null);
            SetStartPrice();
        }
        else
        {
            NetErrorMgr.HandleError(response.ErrCode);
        }
    }


    void OnDestroy()
    {
        // Removes the two lifetime listeners that Awake added.
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.GuessCardOpen, GuessCardOpenCallBack);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.GuessCardBuyTimes, GuessCardBuyTimesCallBack);
    }
}
