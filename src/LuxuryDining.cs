/*
 * Drives one reward-list row for a free stamina reward that can be claimed in a lunch window
 * (12:00–14:00) and a dinner window (18:00–20:00) of the server's day. Awake caches the transform
 * and wires the child widgets, Init stores the owning RewardUIManager and does the first refresh,
 * and Update re-runs CheckState about once per second. CheckState turns server time and the two
 * claimed flags in the task data into m_Type, which RefreshType maps to visible widgets. Claiming
 * sends a request, and the GetRewardBack event then sets the matching flag, redraws the row and
 * asks the manager to recount claimable rewards.
 */
using UnityEngine;
using System;
using System.IO;
using Tuner.Event;
using Tuner.Data;
using TDStruct;


    /// <summary>
    /// 豪华午餐
    /// </summary>
    public class LuxuryDining : CMonoBehaviour
    {
        private Transform m_Trans;

        private GameObject m_Doing_go;
        private GameObject m_Done_go;
        private GameObject m_GetReward_go;
        private GameObject m_GetReward_btn;
        private GameObject m_Goto_btn;
        private GameObject m_Reward2_go;
        private GameObject m_Item1_go;

        private UILabel m_Title_lbl;
        private UILabel m_Des_lbl;
        private UILabel m_Progress_lbl;
        private UISprite m_Res1_spr;
        private UILabel m_ResNum1_lbl;
        private UISprite m_Icon_spr;

        /// <summary>
        /// Hours of the day at which each window opens or closes; CheckState builds both windows
        /// from them on the current server date at every call.
        /// </summary>
        public const int DiningBegin1Time = 12;
        public const int DiningEnd1Time = 14;
        public const int DiningBegin2Time = 18;
        public const int DiningEnd2Time = 20;

        /// <summary>
        /// Rebuilt from the current server date by both CheckState and GetRewardCallback, so they
        /// describe today's windows, not those of the day the row was created.
        /// </summary>
        private DateTime DiningBegin1;
        private DateTime DiningEnd1;
        private DateTime DiningBegin2;
        private DateTime DiningEnd2;

        private string Des1 = MultiLanguageUtil.ConvertLanguage("每天12:00至14:00领取体力");
        private string Des2 = MultiLanguageUtil.ConvertLanguage("每天18:00至20:00领取体力");

        private string Title1 = MultiLanguageUtil.ConvertLanguage("豪华午餐");
        private string Title2 = MultiLanguageUtil.ConvertLanguage("豪华晚餐");
        /// <summary>
        /// Base stamina amount shown on the row before SetSevenGodsInfo scales it.
        /// </summary>
        private int Str = 50;
        /// <summary>
        /// Current row state read by RefreshType; in this class enGotReward means a reward can be
        /// claimed right now.
        /// </summary>
        private ETaskType m_Type = ETaskType.enDoing;

        /// <summary>
        /// Seconds accumulated since the last CheckState, used by Update to limit refreshes to
        /// about one per second.
        /// </summary>
        private float m_TimeClock;

        private UISprite m_ListBg_spr;

        private RewardUIManager m_RewardUIManager_obj;
        /// <summary>
        /// Must run before any GetRewardBack event arrives, since GetRewardCallback calls
        /// RefreshCangetNum on the manager stored here.
        /// </summary>
        public void Init(RewardUIManager obj)
        {
            m_RewardUIManager_obj = obj;
            CheckState();

            UITools.SetIconSprByName(m_Icon_spr, "icon_army");
            m_ResNum1_lbl.text = SetSevenGodsInfo(Str).ToString();
            UITools.SetIconSprByName(m_Res1_spr, "small_HP");
            m_Res1_spr.MakePixelPerfect();
        }

        /// <summary>
        /// Returns num unchanged unless a SevenGods entry is open and its id is 5; then it
        /// multiplies by param1[0] of that table row and rounds up, so 50 with a factor of 1.25
        /// gives Ceil(62.5) = 63.
        /// </summary>
        private int SetSevenGodsInfo(int num)
        {
            if (SingletonMgr.GetDataPool().m_OpenSevenGodsInfo != null &&
                SingletonMgr.GetDataPool().mSevenGodsId == 5)
            {
                SevenGods table = Tuner.Data.TDRoot.getTable("SevenGods").GetStruct<SevenGods>(SingletonMgr.GetDataPool().mSevenGodsId);
                float result = Mathf.Ceil(num * table.param1[0]);
                return (int)result;
            }

            return num;
        }
        public override void InitRely()
        {
            // Every widget is looked up by child name under m_Trans, so Awake must assign m_Trans
            // before this runs, and renaming a child in the prefab breaks the lookup.
            m_Doing_go = GUtil.FindGameObjectInChildren("Doing", m_Trans);
            m_Done_go = GUtil.FindGameObjectInChildren("Done", m_Trans);
            m_GetReward_go = GUtil.FindGameObjectInChildren("GetReward", m_Trans);
            m_Goto_btn = GUtil.FindGameObjectInChildren("GoTo", m_Trans);
            m_GetReward_btn = GUtil.FindGameObjectInChildren("GetAward", m_Trans);
            m_Reward2_go = GUtil.FindGameObjectInChildren("Reward2", m_Trans);
            m_Item1_go = GUtil.FindGameObjectInChildren("Item1", m_Trans);

            m_Title_lbl = GUtil.FindGameObjectInChildren("Title", m_Trans).GetComponent<UILabel>();
            m_Des_lbl = GUtil.FindGameObjectInChildren("Des", m_Trans).GetComponent<UILabel>();
            m_ResNum1_lbl = GUtil.FindGameObjectInChildren("ResNum1", m_Trans).GetComponent<UILabel>();
            m_Progress_lbl = GUtil.FindGameObjectInChildren("Progress", m_Trans).GetComponent<UILabel>();
            m_Res1_spr = GUtil.FindGameObjectInChildren("Icon1", m_Trans).GetComponent<UISprite>();
            m_Icon_spr = GUtil.FindGameObjectInChildren("Icon", m_Trans).GetComponent<UISprite>();

            // The row uses a single reward slot, so the second reward and the item slot stay
            // hidden, together with Done and the GoTo button.
            m_Reward2_go.SetActive(false);
            m_Item1_go.SetActive(false);
            m_Done_go.SetActive(false);
            m_Goto_btn.SetActive(false);

            m_ListBg_spr = GUtil.FindGameObjectInChildren("ListBg", m_Trans).GetComponent<UISprite>();

            // Fixed object name; the month card row uses "0000001".
            this.gameObject.name = "0000000";

            // The click handler and a ButtonEffect are attached to the button at runtime.
            UIEventTrigger ET = m_GetReward_btn.gameObject.AddComponent<UIEventTrigger>();
            EventDelegate del = new EventDelegate(ClickGetReward);
            ET.onClick.Add(del);
            m_GetReward_btn.AddComponent<ButtonEffect>();

        }
        
        public void ClickGetReward()
        {
            // The request carries an empty body; nothing changes locally here, and the row updates
            // only when GetRewardBack reaches GetRewardCallback.
            MemoryStream stream = new MemoryStream();
            SingletonMgr.GetClient().SendMessage((short)MessageID.Op_FreeDinnerRewardReq, stream);
        }

        public override void ShowAnimation(int index)
        {
            // Starts the row transparent so the alpha tween can fade it in.
            UIRect ui = GUtil.FindGameObjectInChildren("UIRect", m_Trans).GetComponent<UIRect>();
            if (ui != null)
            {
                ui.alpha = 0;
            }
            // Slides the row 280 units left over 0.2 seconds; the delay staggers rows by list
            // position, so index 0 starts after 0.1 s and index 2 after 0.3 s.
            TweenPosition Tp = UITools.AddTweenPositionCompent(this.gameObject, m_Trans.localPosition, m_Trans.localPosition - new Vector3(280, 0), 0.2f, UITweener.Style.Once, 0);
            Tp.delay = (index + 1) * 0.1f;
            // Each tween removes its own component when finished, so repeated calls do not pile up
            // tween components.
            Tp.SetOnFinished(delegate() { GameObject.Destroy(Tp); });

            // Fades from 0.2 to full alpha with the same delay, so movement and fade run together.
            TweenAlpha Ta = UITools.AddTweenAlphaCompent(this.gameObject, 0.2f, 1, 0.2f, UITweener.Style.Once, 0);
            Ta.delay = (index + 1) * 0.1f;
            Ta.SetOnFinished(delegate() { GameObject.Destroy(Ta); });
        }

        void Awake()
        {
            m_Trans = this.transform;
            InitRely();
        }

        void Start()
        {
            // Paired with the removal in OnDestroy; without that removal the event manager would
            // keep calling a destroyed row.
            SingletonMgr.GetEventMgr().addEventCallBack((int)EventID.GetRewardBack, GetRewardCallback);
        }

        void Update()
        {
            // Delta time is added every frame and the counter is reset after each refresh, so
            // CheckState runs roughly once per second rather than every frame.
            m_TimeClock += Time.deltaTime;
            if (m_TimeClock >= 1)
            {
                CheckState();
                m_TimeClock = 0;
            }
        }

        void OnDestroy()
        {
            SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EventID.GetRewardBack, GetRewardCallback);
        }

        private void CheckState()
        {
            // All decisions use server time from the heartbeat manager rather than the device
            // clock.
            long ServerTickTime = SingletonMgr.GetHeartBeatMgr().GetServerTime();
            DateTime datetime = TimeUtil.ConvertTimeToDateTime(ServerTickTime);
            DiningBegin1 = new DateTime(datetime.Year, datetime.Month, datetime.Day, DiningBegin1Time, 0, 0);
            DiningEnd1 = new DateTime(datetime.Year, datetime.Month, datetime.Day, DiningEnd1Time, 0, 0);
            DiningBegin2 = new DateTime(datetime.Year, datetime.Month, datetime.Day, DiningBegin2Time, 0, 0);
            DiningEnd2 = new DateTime(datetime.Year, datetime.Month, datetime.Day, DiningEnd2Time, 0, 0);
            // Branches are tested in order, so a boundary instant belongs to the first branch that
            // includes it: exactly 14:00 is still lunch, while exactly 18:00 and 20:00 are dinner.
            if (datetime < DiningBegin1)
            {
                m_Title_lbl.text = Title1;
                m_Des_lbl.text = Des1;
                m_Progress_lbl.text = MultiLanguageUtil.ConvertLanguage("时间未到");
                m_Type = ETaskType.enDoing;
            }
            else if (datetime >= DiningBegin1 && datetime <= DiningEnd1)
            {
                m_Title_lbl.text = Title1;
                m_Des_lbl.text = Des1;
                // Lunch is claimable only while Get12StrengthReward is false; once
                // GetRewardCallback sets it, the row shows Done for the rest of the window.
                if (!SingletonMgr.GetDataPool().m_taskDataMgr.TaskStateData.Get12StrengthReward)
                {
                    m_Type = ETaskType.enGotReward;
                    m_GetReward_go.gameObject.SetActive(true);
                    m_Done_go.gameObject.SetActive(false);
                    m_Progress_lbl.gameObject.SetActive(false);
                }
                else
                {
                    m_Type = ETaskType.enDone;
                    m_Done_go.gameObject.SetActive(true);
                    m_GetReward_go.gameObject.SetActive(false);
                    m_Progress_lbl.gameObject.SetActive(false);
                }
            }
            else if (datetime >= DiningEnd1 && datetime < DiningBegin2)
            {
                // Between the two windows the row already shows the dinner title and description,
                // with the not-yet-time progress text.
                m_Title_lbl.text = Title2;
                m_Des_lbl.text = Des2;
                m_Progress_lbl.text = MultiLanguageUtil.ConvertLanguage("时间未到");
                m_Type = ETaskType.enDoing;
            }
            else if (datetime >= DiningBegin2 && datetime <= DiningEnd2)
            {
                m_Title_lbl.text = Title2;
                m_Des_lbl.text = Des2;
                if (!SingletonMgr.GetDataPool().m_taskDataMgr.TaskStateData.Get18StrengthReward)
                {
                    m_Type = ETaskType.enGotReward;
                    m_GetReward_go.gameObject.SetActive(true);
                    m_Done_go.gameObject.SetActive(false);
                }
                else
                {
                    m_Type = ETaskType.enDone;
                    m_Done_go.gameObject.SetActive(true);
                    m_GetReward_go.gameObject.SetActive(false);
                }
            }
            else
            {
                // After 20:00 an unclaimed dinner is shown as expired and cannot be claimed; a
                // claimed one stays Done.
                m_Title_lbl.text = Title2;
                m_Des_lbl.text = Des2;
                if (!SingletonMgr.GetDataPool().m_taskDataMgr.TaskStateData.Get18StrengthReward)
                {
                    m_Progress_lbl.text = MultiLanguageUtil.ConvertLanguage("已过时");
                    m_Type = ETaskType.enDoing;
                    
                }
                else
                {
                    m_Type = ETaskType.enDone;
                    m_Done_go.gameObject.SetActive(true);
                    m_GetReward_go.gameObject.SetActive(false);
                }

            }

            // The branches set some widgets directly, but RefreshType runs last and decides the
            // final visibility of Doing, Done and GetReward from m_Type.
            RefreshType();
        }

        private void RefreshType()
        {
            // Shows exactly one group: enDoing and enDone use the list_off background, and
            // enGotReward shows the claim button on list_on.
            switch (m_Type)
            {
                case ETaskType.enDoing:
                    m_Doing_go.SetActive(true);
                    m_Done_go.SetActive(false);
                    m_GetReward_go.SetActive(false);
                    m_ListBg_spr.spriteName = "list_off";
                    break;
                case ETaskType.enDone:
                    m_Doing_go.SetActive(false);
                    m_Done_go.SetActive(true);
                    m_GetReward_go.SetActive(false);
                    m_ListBg_spr.spriteName = "list_off";
                    break;
                case ETaskType.enGotReward:
                    m_Doing_go.SetActive(false);
                    m_Done_go.SetActive(false);
                    m_GetReward_go.SetActive(true);
                    m_ListBg_spr.spriteName = "list_on";
                    break;
            }
        }
        /// <summary>
        /// Runs when the server answers a claim; it sets the claimed flag locally, redraws the row
        /// and has the manager recount.
        /// </summary>
        private void GetRewardCallback(int id, object value)
        {
            //更新
            long ServerTickTime = SingletonMgr.GetHeartBeatMgr().GetServerTime();
            DateTime datetime = TimeUtil.ConvertTimeToDateTime(ServerTickTime);
            DiningBegin1 = new DateTime(datetime.Year, datetime.Month, datetime.Day, DiningBegin1Time, 0, 0);
            DiningEnd1 = new DateTime(datetime.Year, datetime.Month, datetime.Day, DiningEnd1Time, 0, 0);
            DiningBegin2 = new DateTime(datetime.Year, datetime.Month, datetime.Day, DiningBegin2Time, 0, 0);
            DiningEnd2 = new DateTime(datetime.Year, datetime.Month, datetime.Day, DiningEnd2Time, 0, 0);

            // Chooses the meal by the response time: strictly after 12:00 and strictly before
            // 18:00 sets the lunch flag, anything else the dinner flag, so 13:30 marks lunch and
            // 19:00 marks dinner.
            if (datetime < DiningBegin2 && datetime > DiningBegin1)
            {
                SingletonMgr.GetDataPool().m_taskDataMgr.TaskStateData.Get12StrengthReward = true;
            }
            else
            {
                SingletonMgr.GetDataPool().m_taskDataMgr.TaskStateData.Get18StrengthReward = true;
            }
            // The flag is set before CheckState so the row switches to Done at once instead of
            // waiting for the next Update tick.
            CheckState();
            m_RewardUIManager_obj.RefreshCangetNum();
        }
    }
