/*
 * Hosts the anniversary event window. It builds four tab items, switches between four content
 * panels, and shows the active activity's time window in the Time label. SetType maps a tab index
 * to an AnnType. InitActivityInfo then highlights the matching tab, shows its panel, attaches the
 * panel's component on the first visit, and calls SetTime with the same index. SetTime and
 * IsActivityEnd share one lookup: indexes 0, 1 and 2 read the mNewYearTime entries with ActivityId
 * 7, 8 and 9, and index 3 reads the m_ServerActivityTimeModule entry with Id 2. Init must run
 * before SetType because InitActivityInfo reads grid children 0 to 3.
 */
using System;
using UnityEngine;

using Tuner.Data;
using TDStruct;

public class AnniversaryActivityMgr : CMonoBehaviour, IEscHandler
{

	private GameObject mMask;
    private GameObject mBack;
    private UILabel mTime;

    private UIGrid mTabGrid;

    private GameObject mTab1Info1;
    private GameObject mTab2Info2;
    private GameObject mTab3Info3;
    private GameObject mTab4Info4;


    private string TabPath = "ui/AnniversaryActivity/TabItem";

    /// <summary>
    /// Current tab, set only by SetType. It decides which panel InitActivityInfo shows.
    /// </summary>
    private AnnType mType;

    void Awake()	
	{
        // Listens for event 20262 to pick a tab, joins the escape stack so Esc closes the window,
        // and switches the background music. OnDestroy undoes all three.
        SingletonMgr.GetEventMgr().addEventCallBack(20262, OnLoadEffCallBack);

        SingletonMgr.GetJumpTo().PushESC(this.gameObject, this);

        InitRely();

        // The background music comes from row 6 of the resources table.
        SingletonMgr.GetSoundMgr().PlayBgMusic(TDRoot.getTable("resources").GetStruct<resources>(6).resource);
	}
	
	public override void InitRely()
	{
        mBack = GUtil.FindGameObjectInChildren("BackBtn", this.transform);
        mBack.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnBackClick));
        mTime = GUtil.FindGameObjectInChildren("Time", this.transform).GetComponent<UILabel>();

        mTabGrid = GUtil.FindGameObjectInChildren("TabGrid", this.transform).GetComponent<UIGrid>();

        mTab1Info1 = GUtil.FindGameObjectInChildren("Tab1Info", this.transform);
        mTab2Info2 = GUtil.FindGameObjectInChildren("Tab2Info", this.transform);
        mTab3Info3 = GUtil.FindGameObjectInChildren("Tab3Info", this.transform);
        mTab4Info4 = GUtil.FindGameObjectInChildren("Tab4Info", this.transform);

        UISprite left = GUtil.FindGameObjectInChildren("leftSprite", this.transform).GetComponent<UISprite>();
        if (CommonUseConfig.m_Language == ELanguage.enEn)
        {
            left.MakePixelPerfect();
        }
	}



    public void SetType(int index)
    {

        // Indexes 0 to 3 map to Activity1 to Activity4. Any other index leaves mType as it was,
        // and InitActivityInfo still redraws that tab.
        switch (index)
        {
            case 0:
                mType = AnnType.Activity1;
                break;
            case 1:
                mType = AnnType.Activity2;
                break;
            case 2:
                mType = AnnType.Activity3;
                break;
            case 3:
                mType = AnnType.Activity4;
                break;
        }

        InitActivityInfo();
    }



    void OnDestroy()
    {
        // Drops the listener, leaves the escape stack and restores the main city music, reversing
        // Awake.
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20262, OnLoadEffCallBack);

        SingletonMgr.GetJumpTo().PopESC(this.gameObject);

        //back ori music
        SingletonMgr.GetSoundMgr().PlayBgMusic(GUtil.GetMainCityBgMusic());
    }

    public void Init()
    { 
        // Creates four tabs with indexes 0 to 3 in grid order, so grid child i is tab i.
        // InitActivityInfo and OnLoadEffCallBack rely on that order.
        for (int i=0; i<3; i++)
        {
            GameObject obj = UITools.InstantiateGameObject(TabPath, mTabGrid.transform);
            obj.AddComponent<AnniversaryActivityTabItem>().Init(this, i);
        }
        GameObject lastTab = UITools.InstantiateGameObject(TabPath, mTabGrid.transform);
        lastTab.AddComponent<AnniversaryActivityTabItem>().Init(this, 3);

        mTabGrid.Reposition();
    }

    private void OnLoadEffCallBack(int id, object value)
    {
        // Clicks the first tab in grid order whose GetState returns false, then stops. If every
        // tab returns true, nothing is clicked.
        for (int i = 0; i < mTabGrid.transform.childCount; i++)
        {
            if (mTabGrid.transform.GetChild(i).GetComponent<AnniversaryActivityTabItem>().GetState() == false)
            { 
                mTabGrid.transform.GetChild(i).GetComponent<AnniversaryActivityTabItem>().ClickMe();
                break;
            }
        }
    }


    /// <summary>
    /// Writes the start and end of the given activity index's window into the Time label. With no
    /// matching entry, both dates stay at the default DateTime. A failed TryParse leaves that date
    /// at the default too.
    /// </summary>
    private void SetTime(int index)
    {

        NewyearActivity2018 td=null;
        DateTime dtstart= new DateTime();
        DateTime dtend = new DateTime();

        // This loop runs for every index, but only 0, 1 and 2 have a branch; index 3 is handled by
        // the next block. The first matching entry wins.
        for (int i = 0; i < SingletonMgr.GetDataPool().mNewYearTime.Count; i++)
        {
            if (index == 0 && SingletonMgr.GetDataPool().mNewYearTime[i].ActivityId == 7)
            {

                // td is read from the NewyearActivity2018 table using the same ActivityId.
                td = TDRoot.getTable("NewyearActivity2018").GetStruct<NewyearActivity2018>(SingletonMgr.GetDataPool().mNewYearTime[i].ActivityId);
                DateTime.TryParse(SingletonMgr.GetDataPool().mNewYearTime[i].BeginTime, out dtstart);
                DateTime.TryParse(SingletonMgr.GetDataPool().mNewYearTime[i].EndTime, out dtend);
                break;
            }
            else if (index == 1 && SingletonMgr.GetDataPool().mNewYearTime[i].ActivityId == 8)
            {
                td = TDRoot.getTable("NewyearActivity2018").GetStruct<NewyearActivity2018>(SingletonMgr.GetDataPool().mNewYearTime[i].ActivityId);
                DateTime.TryParse(SingletonMgr.GetDataPool().mNewYearTime[i].BeginTime, out dtstart);
                DateTime.TryParse(SingletonMgr.GetDataPool().mNewYearTime[i].EndTime, out dtend);
                break;
            }
            else if (index == 2 && SingletonMgr.GetDataPool().mNewYearTime[i].ActivityId == 9)
            {
                td = TDRoot.getTable("NewyearActivity2018").GetStruct<NewyearActivity2018>(SingletonMgr.GetDataPool().mNewYearTime[i].ActivityId);
                DateTime.TryParse(SingletonMgr.GetDataPool().mNewYearTime[i].BeginTime, out dtstart);
                DateTime.TryParse(SingletonMgr.GetDataPool().mNewYearTime[i].EndTime, out dtend);
                break;
            }
        }

        if (index == 3)
        {
            for (int i=0; i<SingletonMgr.GetDataPool().m_ServerActivityTimeModule.Count; i++)
            {
                if(SingletonMgr.GetDataPool().m_ServerActivityTimeModule[i].Id == 2)
                {
                    DateTime.TryParse(SingletonMgr.GetDataPool().m_ServerActivityTimeModule[i].BeginTime, out dtstart);
                    DateTime.TryParse(SingletonMgr.GetDataPool().m_ServerActivityTimeModule[i].EndTime, out dtend);
                    break;
                }
            }
        }

        string StrBegin = string.Empty;
        // The start weekday text always ends in 00:00 and the end text in 23:59, whatever hour the
        // parsed dates carry.
        switch (dtstart.DayOfWeek)
        {
            case DayOfWeek.Monday:
                StrBegin = MultiLanguageUtil.ConvertLanguage("【星期一}00:00");
                break;
            case DayOfWeek.Tuesday:
                StrBegin = MultiLanguageUtil.ConvertLanguage("【星期二}00:00");
                break;
            case DayOfWeek.Wednesday:
                StrBegin = MultiLanguageUtil.ConvertLanguage("【星期三}00:00");
                break;
            case DayOfWeek.Thursday:
                StrBegin = MultiLanguageUtil.ConvertLanguage("【星期四}00:00");
                break;
            case DayOfWeek.Friday:
                StrBegin = MultiLanguageUtil.ConvertLanguage("【星期五}00:00");
                break;
            case DayOfWeek.Saturday:
                StrBegin = MultiLanguageUtil.ConvertLanguage("【星期六}00:00");
                break;
            case DayOfWeek.Sunday:
                StrBegin = MultiLanguageUtil.ConvertLanguage("【星期日}00:00");
                break;
        }

        string StrEnd = string.Empty;
        switch (dtend.DayOfWeek)
        {
            case DayOfWeek.Monday:
                StrEnd = MultiLanguageUtil.ConvertLanguage("【星期一}23:59");
                break;
            case DayOfWeek.Tuesday:
                StrEnd = MultiLanguageUtil.ConvertLanguage("【星期二}23:59");
                break;
            case DayOfWeek.Wednesday:
                StrEnd = MultiLanguageUtil.ConvertLanguage("【星期三}23:59");
                break;
            case DayOfWeek.Thursday:
                StrEnd = MultiLanguageUtil.ConvertLanguage("【星期四}23:59");
                break;
            case DayOfWeek.Friday:
                StrEnd = MultiLanguageUtil.ConvertLanguage("【星期五}23:59");
                break;
            case DayOfWeek.Saturday:
                StrEnd = MultiLanguageUtil.ConvertLanguage("【星期六}23:59");
                break;
            case DayOfWeek.Sunday:
                StrEnd = MultiLanguageUtil.ConvertLanguage("【星期日}23:59");
                break;
        }


        // Each date goes part by part through GetTimeZoneServerTime and is formatted by
        // ConvertTimeToStr7. The label reads: prefix, start date, start weekday text, separator,
        // end date, end weekday text.
        mTime.text = MultiLanguageUtil.ConvertLanguage("期间：") +
            TimeUtil.ConvertTimeToStr7(TimeUtil.GetTimeZoneServerTime(dtstart.Year, dtstart.Month, dtstart.Day, dtstart.Hour, dtstart.Minute, dtstart.Second)) + StrBegin + " ～ " +
            TimeUtil.ConvertTimeToStr7(TimeUtil.GetTimeZoneServerTime(dtend.Year, dtend.Month, dtend.Day, dtend.Hour, dtend.Minute, dtend.Second)) + StrEnd;
    }


    private void InitActivityInfo()
    {
        // Each branch highlights exactly one tab child and clears the other three. It activates
        // one panel and deactivates the rest, then fills in the time for the matching index.
        if (mType == AnnType.Activity1)
        {
            mTabGrid.transform.GetChild(0).GetComponent<AnniversaryActivityTabItem>().SetEff(true);
            mTabGrid.transform.GetChild(2).GetComponent<AnniversaryActivityTabItem>().SetEff(false);
            mTabGrid.transform.GetChild(1).GetComponent<AnniversaryActivityTabItem>().SetEff(false);
            mTabGrid.transform.GetChild(3).GetComponent<AnniversaryActivityTabItem>().SetEff(false);

            mTab1Info1.SetActive(true);
            mTab2Info2.SetActive(false);
            mTab3Info3.SetActive(false);
            mTab4Info4.SetActive(false);

            // The panel component is added and initialized only on the first visit. Later visits
            // just reactivate the panel and keep its built state.
            if (mTab1Info1.GetComponent<AnniversaryActivityGuessInfo>() == null)
            {
                mTab1Info1.AddComponent<AnniversaryActivityGuessInfo>().Init(this);
            }

            SetTime(0);
        }

        if (mType == AnnType.Activity2)
        {
            mTabGrid.transform.GetChild(0).GetComponent<AnniversaryActivityTabItem>().SetEff(false);
            mTabGrid.transform.GetChild(2).GetComponent<AnniversaryActivityTabItem>().SetEff(false);
            mTabGrid.transform.GetChild(1).GetComponent<AnniversaryActivityTabItem>().SetEff(true);
            mTabGrid.transform.GetChild(3).GetComponent<AnniversaryActivityTabItem>().SetEff(false);

            mTab1Info1.SetActive(false);
            mTab2Info2.SetActive(true);
            mTab3Info3.SetActive(false);
            mTab4Info4.SetActive(false);

            if (mTab2Info2.GetComponent<AnniversaryLiZhiZhuanActivity>() == null)
            {
                mTab2Info2.AddComponent<AnniversaryLiZhiZhuanActivity>().Init(this);
            }

            SetTime(1);
        }

        if (mType == AnnType.Activity3)
        {
            mTabGrid.transform.GetChild(2).GetComponent<AnniversaryActivityTabItem>().SetEff(true);
            mTabGrid.transform.GetChild(0).GetComponent<AnniversaryActivityTabItem>().SetEff(false);
            mTabGrid.transform.GetChild(1).GetComponent<AnniversaryActivityTabItem>().SetEff(false);
            mTabGrid.transform.GetChild(3).GetComponent<AnniversaryActivityTabItem>().SetEff(false);

            mTab1Info1.SetActive(false);
            mTab2Info2.SetActive(false);
            mTab3Info3.SetActive(true);
            mTab4Info4.SetActive(false);

            if (mTab3Info3.GetComponent<AnniversaryDrawLotteryMgr>() == null)
            {
                mTab3Info3.AddComponent<AnniversaryDrawLotteryMgr>().Init(this);
            }

            SetTime(2);
        }

        if (mType == AnnType.Activity4)
        {
            mTabGrid.transform.GetChild(3).GetComponent<AnniversaryActivityTabItem>().SetEff(true);
            mTabGrid.transform.GetChild(2).GetComponent<AnniversaryActivityTabItem>().SetEff(false);
            mTabGrid.transform.GetChild(0).GetComponent<AnniversaryActivityTabItem>().SetEff(false);
            mTabGrid.transform.GetChild(1).GetComponent<AnniversaryActivityTabItem>().SetEff(false);

            mTab1Info1.SetActive(false);
            mTab2Info2.SetActive(false);
            mTab3Info3.SetActive(false);
            mTab4Info4.SetActive(true);


            if (mTab4Info4.GetComponent<AnniversaryBingoMgr>() == null)
            {
                // The bingo panel is initialized with 235 instead of this manager.
                mTab4Info4.AddComponent<AnniversaryBingoMgr>().Init(235);
            }

            SetTime(3);
        }


    }


    private void SetTabBtn(int index)
    {

    }



    /// <summary>
    /// Returns false only when the server time falls inside the window of the given index, bounds
    /// included, and true otherwise. It uses the same lookup as SetTime.
    /// </summary>
    public bool IsActivityEnd(int index)
    {
        bool state = true;
        NewyearActivity2018 td = null;
        DateTime dtstart = new DateTime();
        DateTime dtend = new DateTime();

        // The current time comes from the heartbeat manager's server time, not the device clock.
        DateTime dt = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());

        for (int i = 0; i < SingletonMgr.GetDataPool().mNewYearTime.Count; i++)
        {
            if (index == 0 && SingletonMgr.GetDataPool().mNewYearTime[i].ActivityId == 7)
            {

                td = TDRoot.getTable("NewyearActivity2018").GetStruct<NewyearActivity2018>(SingletonMgr.GetDataPool().mNewYearTime[i].ActivityId);
                DateTime.TryParse(SingletonMgr.GetDataPool().mNewYearTime[i].BeginTime, out dtstart);
                DateTime.TryParse(SingletonMgr.GetDataPool().mNewYearTime[i].EndTime, out dtend);
                break;
            }
            else if (index == 1 && SingletonMgr.GetDataPool().mNewYearTime[i].ActivityId == 8)
            {
                td = TDRoot.getTable("NewyearActivity2018").GetStruct<NewyearActivity2018>(SingletonMgr.GetDataPool().mNewYearTime[i].ActivityId);
                DateTime.TryParse(SingletonMgr.GetDataPool().mNewYearTime[i].BeginTime, out dtstart);
                DateTime.TryParse(SingletonMgr.GetDataPool().mNewYearTime[i].EndTime, out dtend);
                break;
            }
            else if (index == 2 && SingletonMgr.GetDataPool().mNewYearTime[i].ActivityId == 9)
            {
                td = TDRoot.getTable("NewyearActivity2018").GetStruct<NewyearActivity2018>(SingletonMgr.GetDataPool().mNewYearTime[i].ActivityId);
                DateTime.TryParse(SingletonMgr.GetDataPool().mNewYearTime[i].BeginTime, out dtstart);
                DateTime.TryParse(SingletonMgr.GetDataPool().mNewYearTime[i].EndTime, out dtend);
                break;
            }
        }

        if (index == 3)
        {
            for (int i = 0; i < SingletonMgr.GetDataPool().m_ServerActivityTimeModule.Count; i++)
            {
                if (SingletonMgr.GetDataPool().m_ServerActivityTimeModule[i].Id == 2)
                {
                    DateTime.TryParse(SingletonMgr.GetDataPool().m_ServerActivityTimeModule[i].BeginTime, out dtstart);
                    DateTime.TryParse(SingletonMgr.GetDataPool().m_ServerActivityTimeModule[i].EndTime, out dtend);
                    break;
                }
            }
        }


        // Example: for a window from 10:00 to 20:00, the result is false at 10:00, 15:00 and
        // 20:00, and true at 20:01. If nothing matched, both bounds stay at the default DateTime,
        // so any later time reports the activity as ended.
        if (dt >= dtstart && dt <= dtend)
        {
            state = false;
        }

        return state;
    }



    /// <summary>
    /// Esc and the back button both destroy the window, which triggers the cleanup in OnDestroy.
    /// </summary>
    public void CallWhenEsc()
    {
        Destroy(gameObject);
    }



    private void OnBackClick()
    {
        Destroy(gameObject);
    }
}
