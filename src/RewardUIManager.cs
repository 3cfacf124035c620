/*
 * Runs a four-tab reward screen for targets, daily activity, achievements and sign-in. One child
 * panel is shown at a time, driven by its own manager component, which is added the first time the
 * panel is shown. Init runs after Awake has wired the buttons: it reads claimable counts and
 * completed-id lists from shared singletons and opens the requested tab. A claim leaves through
 * GetReward as a CommitTask message, and the reply reaches CommitTaskCallback, which pops the
 * rewards, applies them and re-inits the current panel. Update checks server time about once a
 * second and reloads daily data when the date advances, while GoToUI saves the tab and jumps to
 * another screen.
 */
using System.Collections.Generic;
using UnityEngine;
using Tuner.Data;
using Tuner.Event;
using Msg;
using System.IO;

/// <summary>
/// Registered as a jumper in Start so the jump manager can call CallWhenJump, which destroys this
/// screen.
/// </summary>
public class RewardUIManager : CMonoBehaviour, IJumper
{
    // tabs
    public enum ERewardType
    {
        enTask,
        enDailyActivity,
        enAchievement,
        enSignIn,
    }

    private Transform m_Trans;
    private GameObject m_TaskUI_go;
    private GameObject m_DailyActivityUI_go;
    private GameObject m_AchievementUI_go;
    private GameObject m_SignInUI_go;
    /// <summary>
    /// Panel currently shown, null until the first Show call, which is why every Show method checks
    /// it before hiding it.
    /// </summary>
    private GameObject m_CurrentUI_go;
    private GameObject m_SignInReminder_go;

    private UIToggle m_Task_tab;
    private UIToggle m_DailyActivity_tab;
    private UIToggle m_Achievement_tab;
    private UIToggle m_SignIn_tab;

    private GameObject m_Back_btn;

    /// <summary>
    /// Completed-id lists handed to the panel managers, taken from the task data manager in Init
    /// and read again after claims.
    /// </summary>
    private List<int> m_CompletedTargetTaskList;
    private List<int> m_CompletedDailyTaskList;
    private List<int> m_CompletedAchievementList;


    private UILabel m_TaskNum_lbl;
    private UILabel m_DailyTaskNum_lbl;
    private UILabel m_AnchievementNum_lbl;

    /// <summary>
    /// Seconds gathered since the last date check, reset to zero once it reaches one second.
    /// </summary>
    private float ClockTime = 0f;

    private int m_TaskCangetNum;   //可领取任务数
    private int m_DailyTaskNum;    //每日任务可领取数
    private int m_AnchieveentNum;  //成就可领取数

    /// <summary>
    /// Filled by GetReward for the pending claim, and m_GetId is read in CommitTaskCallback, so if
    /// two claims overlap only the latest request's id is kept.
    /// </summary>
    private int m_GetExp = 0;
    private int m_GetId;
    private List<IconData> m_GetList;

    private ERewardType m_CurrentType = ERewardType.enTask;

    /// <summary>
    /// Server date saved by SaveNextDay, which RefreshTime compares against to detect a new day.
    /// </summary>
    private int Year = 0;
    private int Month = 0;
    private int Day = 0;
    private int Minute = 0;

    // Use this for initialization
    void Awake()
    {
        m_Trans = this.transform;
        InitRely();
    }

    // Update is called once per frame
    void Update()
    {

        // The check comes before deltaTime is added, so the first date check happens on the frame
        // after about one second has built up.
        if (this.ClockTime >= 1f)
        {
            this.RefreshTime();
            this.ClockTime = 0f;
        }
        this.ClockTime += UnityEngine.Time.deltaTime;
    }

    /// <summary>
    /// Must follow Awake, because the Show methods use the references found in InitRely. aType
    /// picks the opening tab, and the counts read here are replaced by RefreshCangetNum, which
    /// recomputes them first.
    /// </summary>
    public void Init(ERewardType aType = ERewardType.enTask)
    {
        m_TaskCangetNum = SingletonMgr.GetRewardBackgroundDetection().TaskNum;   //可领取任务数
        m_DailyTaskNum = SingletonMgr.GetRewardBackgroundDetection().DailyTaskNum;    //每日任务可领取数
        m_AnchieveentNum = SingletonMgr.GetRewardBackgroundDetection().AnchievementNum;  //成就可领取数
        m_CompletedTargetTaskList = SingletonMgr.GetDataPool().m_taskDataMgr.CompletedTargetTask;
        m_CompletedDailyTaskList = SingletonMgr.GetDataPool().m_taskDataMgr.CompletedDailyTask;
        m_CompletedAchievementList = SingletonMgr.GetDataPool().m_taskDataMgr.CompletedAchievements;

        m_CurrentType = aType;

        switch (m_CurrentType)
        {
            case ERewardType.enTask:
                ShowTaskUI();
                break;
            case ERewardType.enDailyActivity:
                ShowDailyActivityUI();
                break;
            case ERewardType.enAchievement:
                ShowAchievementUI();
                break;
            case ERewardType.enSignIn:
                ShowSignInUI();
                break;
        }
        RefreshCangetNum();
        CalcSignInReminder();
    }

    /// <summary>
    /// Finds every panel, tab, badge label and button by child name, so renaming a child in the
    /// prefab breaks the lookup with a null reference. Each tab gets a click effect and a trigger
    /// routed to its Click method, and the achievement tab calls ClickBounds.
    /// </summary>
    public override void InitRely()
    {
        m_TaskUI_go = GUtil.FindGameObjectInChildren("TaskUI", m_Trans);
        m_DailyActivityUI_go = GUtil.FindGameObjectInChildren("DailyActivityUI", m_Trans);
        m_AchievementUI_go = GUtil.FindGameObjectInChildren("AchievementUI", m_Trans);
        m_SignInUI_go = GUtil.FindGameObjectInChildren("SignInUI", m_Trans);
        m_Back_btn = GUtil.FindGameObjectInChildren("Back", m_Trans);

        m_Task_tab = GUtil.FindGameObjectInChildren("TaskTab", m_Trans).GetComponent<UIToggle>();
        m_DailyActivity_tab = GUtil.FindGameObjectInChildren("DailyActivityTab", m_Trans).GetComponent<UIToggle>();
        m_Achievement_tab = GUtil.FindGameObjectInChildren("AchievementTab", m_Trans).GetComponent<UIToggle>();
        m_SignIn_tab = GUtil.FindGameObjectInChildren("SignInTab", m_Trans).GetComponent<UIToggle>();

        m_TaskNum_lbl = GUtil.FindGameObjectInChildren("TaskNum", m_Trans).GetComponent<UILabel>();
        m_DailyTaskNum_lbl = GUtil.FindGameObjectInChildren("DailyTaskNum", m_Trans).GetComponent<UILabel>();
        m_AnchievementNum_lbl = GUtil.FindGameObjectInChildren("AnchievementNum", m_Trans).GetComponent<UILabel>();
        m_SignInReminder_go= GUtil.FindGameObjectInChildren("SignInReminder", m_Trans);

        m_Back_btn.AddComponent<ButtonEffect>();
        UIEventTrigger _Back_ET = m_Back_btn.AddComponent<UIEventTrigger>();
        EventDelegate _Back_etd = new EventDelegate(ClickBack);
        _Back_ET.onClick.Add(_Back_etd);

        m_Task_tab.gameObject.AddComponent<ButtonEffect>();
        UIEventTrigger _TaskTab_ET = m_Task_tab.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate _TaskTab_etd = new EventDelegate(ClickTask);
        _TaskTab_ET.onClick.Add(_TaskTab_etd);

        m_DailyActivity_tab.gameObject.AddComponent<ButtonEffect>();
        UIEventTrigger _DailyActivityTab_ET = m_DailyActivity_tab.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate _DailyActivityTab_etd = new EventDelegate(ClickDailyActivity);
        _DailyActivityTab_ET.onClick.Add(_DailyActivityTab_etd);

        m_Achievement_tab.gameObject.AddComponent<ButtonEffect>();
        UIEventTrigger _Achievement_tab_ET = m_Achievement_tab.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate _Achievement_tab_etd = new EventDelegate(ClickBounds);
        _Achievement_tab_ET.onClick.Add(_Achievement_tab_etd);

        m_SignIn_tab.gameObject.AddComponent<ButtonEffect>();
        UIEventTrigger _SignIn_tab_ET = m_SignIn_tab.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate _SignIn_tab_etd = new EventDelegate(ClickSignIn);
        _SignIn_tab_ET.onClick.Add(_SignIn_tab_etd);

		//注册新手
		SingletonMgr.GetNewMemberGuideManager ().RegisterGuideObj (EGuide.EDailyReward, m_DailyActivity_tab.gameObject);
    }

    /// <summary>
    /// Leaves through the jump manager's back navigation and does not destroy the object here.
    /// </summary>
    public void ClickBack()
    {
        SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_BackBtn, false);
        SingletonMgr.GetJumpTo().BackUI();
    }

    public void ClickTask()
    {
        SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_ParadeGroundResetBtn, false);

        // Clicking the tab that is already active plays the sound but does not re-initialize the
        // panel.
        if(m_CurrentType == ERewardType.enTask)
            return;

        m_CurrentType = ERewardType.enTask;
        ShowTaskUI();
    }

    public void ClickDailyActivity()
    {
        SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_ParadeGroundResetBtn, false);

        // The guide step is recorded only when switching into this tab, after the same-tab early
        // return.
        if (m_CurrentType == ERewardType.enDailyActivity)
            return;

		//新手
		SingletonMgr.GetNewMemberGuideManager ().IsSaveGuide (EGuide.EDailyReward);


        m_CurrentType = ERewardType.enDailyActivity;
        ShowDailyActivityUI();
    }

    public void ClickBounds()
    {
        SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_ParadeGroundResetBtn, false);

        if (m_CurrentType == ERewardType.enAchievement)
            return;

        m_CurrentType = ERewardType.enAchievement;
        ShowAchievementUI();
    }

    public void ClickSignIn()
    {
        SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_ParadeGroundResetBtn, false);

        if (m_CurrentType == ERewardType.enSignIn)
            return;

        m_CurrentType = ERewardType.enSignIn;
        ShowSignInUI();       
    }

    /// <summary>
    /// Stores the active tab with the jump manager under the reward screen's UI type, and GoToUI
    /// calls it before leaving.
    /// </summary>
    public void SaveCurrentType()
    {
        SingletonMgr.GetJumpTo().SetSaveData(EUIType.enReward, m_CurrentType);
    }

    /// <summary>
    /// Sends a CommitTask request that carries only the task id. Exp and the icon list stay on
    /// fields, and CommitTaskCallback shows the reward data from the reply.
    /// </summary>
    public void GetReward(int id, int exp, List<IconData> list)
    {
        m_GetExp = exp;
        m_GetList = list;
        m_GetId = id;

        CommitTask _task = new CommitTask();
        _task.TaskId = id;
        MemoryStream stream = new MemoryStream();
        CommitTask.Serialize(stream, _task);
        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.CommitTask, stream);
    }

    /// <summary>
    /// Handler for the server reply, registered in Start, which expects value to be a
    /// CommitTaskS2C. Player exp and level are read for the popup before SetMsgReward is called
    /// with the reward.
    /// </summary>
    public void CommitTaskCallback(int id, object value)
    {
        CommitTaskS2C stask = value as CommitTaskS2C;

        List<IconData> icondatalist = UITools.CalcGetRewardToIconDataList(stask.Reward);
        SingletonMgr.GetPop().PopGetAwards(stask.Reward.Exp, SingletonMgr.GetDataPool().PlayerInfo.Exp, SingletonMgr.GetDataPool().PlayerInfo.Level, icondatalist, null);
        SingletonMgr.GetDataPool().SetMsgReward(stask.Reward, true);

        // The tab open when the reply arrives decides which list is updated. Only the target-task
        // branch appends m_GetId itself, the other two just read their lists again, and the
        // sign-in tab has no branch.
        switch (m_CurrentType)
        {
            case ERewardType.enTask:
                SingletonMgr.GetDataPool().m_taskDataMgr.CompletedTargetTask.Add(m_GetId);
                m_CompletedTargetTaskList = SingletonMgr.GetDataPool().m_taskDataMgr.CompletedTargetTask;
                m_TaskUI_go.GetComponent<TaskUIManager>().Init(m_CompletedTargetTaskList, this);
                break;
            case ERewardType.enDailyActivity:
                m_CompletedDailyTaskList = SingletonMgr.GetDataPool().m_taskDataMgr.CompletedDailyTask;
                m_DailyActivityUI_go.GetComponent<DailyActivityUIManager>().Init(m_CompletedDailyTaskList, this);
                break;
            case ERewardType.enAchievement:
                m_CompletedAchievementList = SingletonMgr.GetDataPool().m_taskDataMgr.CompletedAchievements;
                m_AchievementUI_go.GetComponent<AnchievementUIManager>().Init(m_CompletedAchievementList, this);
                break;
        }
        // Clears the pending exp once the claim is handled, then refreshes the badges.
        m_GetExp = 0;
        RefreshCangetNum();
    }

    /// <summary>
    /// Sends a task's Goto value, cast to EUIType, to the matching screen. Some targets pass extra
    /// gates first and end in a popup or a silent return.
    /// </summary>
    public void GoToUI(TaskData data)
    {
        //开启全局国战开关判断
        if (data.Task.Goto == 36)
        {
            // The global war path goes on only when the feature state is 3. IsJump(3) may then
            // stop it silently, and a popup appears when server time is before the open time or
            // within 7200000 of the end time, in the units of the times compared.
            if (GameConfig.GetGlobalWarFuncState() != 3)
            {
                SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("该功能准备中，敬请期待"), null);
                return;
            }
            else
            {
                if (!GUtil.IsJump(3))
                {
                    return;
                }

                if (SingletonMgr.GetHeartBeatMgr().GetServerTime() < SingletonMgr.GetDataPool().m_CountryWarOpenTime || SingletonMgr.GetHeartBeatMgr().GetServerTime() > SingletonMgr.GetDataPool().m_CountryWarEndTime - 7200000)
                {
                    SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("国战准备中，敬请期待"), null);
                    return;
                }
            }
        }
        // Saved before any branch, so the tab is stored even when a later branch only shows a
        // prompt and does not jump.
        SaveCurrentType();

        EUIType _euitype = (EUIType)data.Task.Goto;
		switch(_euitype)
		{
		case EUIType.enRaidDungeons:
			JumpPveData _data=new JumpPveData();
			_data.IsFight=false;
			// MissionType 1 opens level info for Condition_id, and 2 opens the chapter list, in
			// normal mode only when Condition is 7. Other MissionType values leave Type at its
			// default and still activate the UI.
			if(data.Task.MissionType==1)
			{
				_data.Id=data.Task.Condition_id;
				_data.Type=JumpPveData.EPveType.enLevelInfoUI;			//pve跳入
			}
			else if(data.Task.MissionType==2)
			{
				if(data.Task.Condition==7)
				{
					_data.IsNormal=true;
				}
				else
				{
					_data.IsNormal=false;
				}

				_data.Type=JumpPveData.EPveType.enChapterList;		//pve跳入
			}
			SingletonMgr.GetJumpTo().ActivateUI(_euitype,_data);
			break;
			
		case EUIType.enFamilyWar:
			
			// Below level 26 only a prompt is shown and no screen opens.
			if (SingletonMgr.GetDataPool().PlayerInfo.Level >= 26)
			{
				SingletonMgr.GetJumpTo().ActivateUI(_euitype, null);
			}
			else
			{
				SingletonMgr.GetPop().PopPrompt(new string[]{MultiLanguageUtil.ConvertLanguage("等级未达到")});
			}
			break;

		case EUIType.enLeague:
			// A null league record and LeagueId 0 both count as not being in a league, so the
			// not-joined screen opens instead.
			if(SingletonMgr.GetDataPool().m_leagueDataMgr.m_PlayerLeagueInfo == null || SingletonMgr.GetDataPool().m_leagueDataMgr.m_PlayerLeagueInfo.LeagueId == 0)
			{
				SingletonMgr.GetJumpTo().ActivateUI(EUIType.enNotJoinLeague, this);
			}
			else
			{
				SingletonMgr.GetJumpTo().ActivateUI(EUIType.enLeague, this);
			}
			
			break;
        default:
            // Condition_id 0 means no payload. For example, Condition_id 12 is passed as the jump
            // data, while 0 passes null.
            if (data.Task.Condition_id == 0)
            {
                SingletonMgr.GetJumpTo().ActivateUI(_euitype, null);
            }
            else
            {
                SingletonMgr.GetJumpTo().ActivateUI(_euitype, data.Task.Condition_id);
            }
            break;
		}	
    }


    /// <summary>
    /// Shows the sign-in badge exactly when the background detector reports a sign-in reminder.
    /// </summary>
    public void CalcSignInReminder()
    {
        if (SingletonMgr.GetRewardBackgroundDetection().SignRemind())
        {
            m_SignInReminder_go.SetActive(true);
        }
        else {
            m_SignInReminder_go.SetActive(false);
        }

    }

    /// <summary>
    /// GetCanGetNum recomputes the detector's counts first, so the three properties read after it
    /// are current. A count of zero or less hides its badge, and for example TaskNum 3 sets the
    /// task label to "3".
    /// </summary>
    public void RefreshCangetNum()
    {
        SingletonMgr.GetRewardBackgroundDetection().GetCanGetNum();

        m_TaskCangetNum = SingletonMgr.GetRewardBackgroundDetection().TaskNum;   //可领取任务数
        m_DailyTaskNum = SingletonMgr.GetRewardBackgroundDetection().DailyTaskNum;    //每日任务可领取数
        m_AnchieveentNum = SingletonMgr.GetRewardBackgroundDetection().AnchievementNum;  //成就可领取数

        if (m_TaskCangetNum <= 0)
            m_TaskNum_lbl.gameObject.SetActive(false);
        else
            m_TaskNum_lbl.text = m_TaskCangetNum.ToString();
        if (m_DailyTaskNum <= 0)
            m_DailyTaskNum_lbl.gameObject.SetActive(false);
        else
            m_DailyTaskNum_lbl.text = m_DailyTaskNum.ToString();
        if (m_AnchieveentNum <= 0)
            m_AnchievementNum_lbl.gameObject.SetActive(false);
        else
            m_AnchievementNum_lbl.text = m_AnchieveentNum.ToString();
    }

    // Use this for initialization
    void Start()
    {
        // Saves today's server date before Update starts comparing against it.
        SaveNextDay();

        // OnDestroy removes the same event id and handler, and pairs RegisterJumper with
        // CancelJumper.
        SingletonMgr.GetEventMgr().addEventCallBack(20039, CommitTaskCallback);
        SingletonMgr.GetJumpTo().RegisterJumper(this);

		SingletonMgr.GetSoundMgr ().PlayBgMusic (GUtil.GetMainCityBgMusic ());
    }

    void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20039, CommitTaskCallback);
        SingletonMgr.GetJumpTo().CancelJumper(this);
        ClearUnLoadUnUseAesset.UnLoadUnUseAesset();
    }

    public void CallWhenJump()
    {
        // Called by the jump manager when another screen opens, and destroying the object runs
        // OnDestroy, which unregisters the handlers.
        Destroy(gameObject);
    }

    //show ui
    void ShowTaskUI()
    {
        // Setting the toggle keeps the tab highlight matched when the panel is opened from code,
        // as Init does.
        m_Task_tab.value = true;
        if (m_CurrentUI_go != null)
            m_CurrentUI_go.SetActive(false);
        m_TaskUI_go.SetActive(true);
        m_CurrentUI_go = m_TaskUI_go;
        RefreshCangetNum();
        CalcSignInReminder();
        // The manager component is added the first time the panel is shown and reused after that,
        // so a panel never opened has none.
        TaskUIManager _task_manager_obj = m_TaskUI_go.GetComponent<TaskUIManager>();
        if (_task_manager_obj == null)
            _task_manager_obj = m_TaskUI_go.AddComponent<TaskUIManager>();
        _task_manager_obj.Init(m_CompletedTargetTaskList, this);
    }

    void ShowDailyActivityUI()
    {
        m_DailyActivity_tab.value = true;
        if (m_CurrentUI_go != null)
            m_CurrentUI_go.SetActive(false);
        m_DailyActivityUI_go.SetActive(true);
        m_CurrentUI_go = m_DailyActivityUI_go;
        RefreshCangetNum();
        CalcSignInReminder();
        DailyActivityUIManager _dailytask_manager_obj = m_DailyActivityUI_go.GetComponent<DailyActivityUIManager>();
        if (_dailytask_manager_obj == null)
            _dailytask_manager_obj = m_DailyActivityUI_go.AddComponent<DailyActivityUIManager>();
        _dailytask_manager_obj.Init(m_CompletedDailyTaskList, this);
    }
    void ShowSignInUI()
    {
        m_SignIn_tab.value = true;
        if (m_CurrentUI_go != null)
            m_CurrentUI_go.SetActive(false);
        m_SignInUI_go.SetActive(true);
        m_CurrentUI_go = m_SignInUI_go;
        RefreshCangetNum();
        CalcSignInReminder();
        // Unlike the other panels, SignInUIManager receives only this screen and no completed
        // list.
        SignInUIManager _signin_manager = m_SignInUI_go.GetComponent<SignInUIManager>();
        if (_signin_manager == null)
            _signin_manager = m_SignInUI_go.AddComponent<SignInUIManager>();
        _signin_manager.Init(this);
    }

    void ShowAchievementUI()
    {
        m_Achievement_tab.value = true;
        if (m_CurrentUI_go != null)
            m_CurrentUI_go.SetActive(false);
        m_AchievementUI_go.SetActive(true);
        m_CurrentUI_go = m_AchievementUI_go;
        RefreshCangetNum();
        CalcSignInReminder();
        AnchievementUIManager _anchievement_manager_obj = m_AchievementUI_go.GetComponent<AnchievementUIManager>();
        if (_anchievement_manager_obj == null)
            _anchievement_manager_obj = m_AchievementUI_go.AddComponent<AnchievementUIManager>();
        _anchievement_manager_obj.Init(m_CompletedAchievementList, this);
    }

    //刷新时间，当跨天时刷新任务
    void RefreshTime()
    {
        long _now_time = SingletonMgr.GetHeartBeatMgr().GetServerTime();
        System.DateTime _now_time_tmp = TimeUtil.ConvertTimeToDateTime(_now_time);
        // Any rise in year, month or day counts as a new day. For example, a stored day 31 and a
        // current day 1 in the next month pass through the month test.
        if (_now_time_tmp.Year > Year || _now_time_tmp.Month > Month || _now_time_tmp.Day > Day)
        {
            // The pool's daily list and the cached list are both cleared before the date is saved
            // again and the current panel is re-inited.
            SingletonMgr.GetDataPool().m_taskDataMgr.CompletedDailyTask.Clear();
            m_CompletedDailyTaskList.Clear();
            SaveNextDay();
            RefreshDay();
        }
    }

    //保存日期
    void SaveNextDay()
    {
        long _now_time = SingletonMgr.GetHeartBeatMgr().GetServerTime();
        System.DateTime _now_time_tmp = TimeUtil.ConvertTimeToDateTime(_now_time);
        Year = _now_time_tmp.Year;
        Month = _now_time_tmp.Month;
        Day = _now_time_tmp.Day;
        Minute = _now_time_tmp.Minute;
    }

    //刷新任务
    void RefreshDay()
    {
        // Only the target and daily tabs reload, and the achievement and sign-in panels keep their
        // state until shown again.
        switch (m_CurrentType)
        {
            case ERewardType.enTask:
                m_TaskUI_go.GetComponent<TaskUIManager>().Init(m_CompletedTargetTaskList, this);
                break;
            case ERewardType.enDailyActivity:
                m_DailyActivityUI_go.GetComponent<DailyActivityUIManager>().Init(m_CompletedDailyTaskList, this);
                break;
        }
    }

    /// <summary>
    /// Calls all three list managers, so each panel must have been shown at least once for
    /// GetComponent to find its manager.
    /// </summary>
    public void TableReposition()
    {
        m_TaskUI_go.GetComponent<TaskUIManager>().TableReposition();
        m_DailyActivityUI_go.GetComponent<DailyActivityUIManager>().TableReposition();
        m_AchievementUI_go.GetComponent<AnchievementUIManager>().TableReposition();
    }
}
