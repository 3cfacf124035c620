/*
 * Drives the reward-list row for the daily month card reward of gold and HP. Awake wires the child
 * widgets, and Init runs the first CheckState, which compares server time with the player's last
 * claim time to choose between a claimable and a done state and between the normal claim and the
 * make-up claim label. Clicking the button sends a request, and the MonthRewardsResponse event
 * shows a prompt and runs CheckState again. Update is empty, so the row refreshes only on Init and
 * on that event.
 */
using UnityEngine;
using System;
using System.IO;
using Tuner.Event;
using Tuner.Data;
using TDStruct;


    /// <summary>
    /// 月卡奖励
    /// </summary>
    public class MonthCard : CMonoBehaviour
    {
        private Transform m_Trans;

        private GameObject m_Doing_go;
        private GameObject m_Done_go;
        private GameObject m_GetReward_go;
        private GameObject m_GetReward_btn;
        private GameObject m_Goto_btn;
        private GameObject m_Reward2_go;
        private GameObject m_Item1_go;
        private GameObject m_Item2_go;

        private UILabel m_Title_lbl;
        private UILabel m_Des_lbl;
        private UILabel m_Progress_lbl;
        private UISprite m_Res1_spr;
        private UILabel m_ResNum1_lbl;
        private UISprite m_Res2_spr;
        private UILabel m_ResNum2_lbl;
        private UISprite m_Icon_spr;

        private string m_Des = MultiLanguageUtil.ConvertLanguage("每日月卡奖励");
        /// <summary>
        /// Base amounts for the two reward slots, gold beside Icon1 and HP beside Icon2, before
        /// SetSevenGodsInfo scales them.
        /// </summary>
        private int num1 = 100;
        private int num2 =30;
        private ETaskType m_Type = ETaskType.enDoing;

        private UISprite m_ListBg_spr;

        /// <summary>
        /// Set by CheckState; it selects the button label, gates the SevenGods scaling, and picks
        /// the success prompt in GetRewardCallback.
        /// </summary>
        private bool isTodayGet = false;
        private UILabel mGetLbl;
        public void Init()
        {
            CheckState();

            UITools.SetIconSprByName(m_Icon_spr, "yueka");
            UITools.SetIconSprByName(m_Res1_spr, "small_gold");
            m_Res1_spr.MakePixelPerfect();
            UITools.SetIconSprByName(m_Res2_spr, "small_HP");
            m_Res2_spr.MakePixelPerfect();
            m_Title_lbl.text = MultiLanguageUtil.ConvertLanguage("月卡奖励");
            m_Des_lbl.text = m_Des;
        }

        /// <summary>
        /// Multiplies num by param1[0] of the SevenGods row and rounds up only when that entry is
        /// open, its id is 5 and isTodayGet is true, so a factor of 1.5 turns 30 into 45; otherwise
        /// num is returned as is.
        /// </summary>
        private int SetSevenGodsInfo(int num)
        {
            if (SingletonMgr.GetDataPool().m_OpenSevenGodsInfo != null &&
                SingletonMgr.GetDataPool().mSevenGodsId == 5 && isTodayGet)
            {
                SevenGods table = Tuner.Data.TDRoot.getTable("SevenGods").GetStruct<SevenGods>(SingletonMgr.GetDataPool().mSevenGodsId);
                float result = Mathf.Ceil(num * table.param1[0]);
                return (int)result;
            }

            return num;
        }
        public override void InitRely()
        {
            m_Doing_go = GUtil.FindGameObjectInChildren("Doing", m_Trans);
            m_Done_go = GUtil.FindGameObjectInChildren("Done", m_Trans);
            m_GetReward_go = GUtil.FindGameObjectInChildren("GetReward", m_Trans);
            m_Goto_btn = GUtil.FindGameObjectInChildren("GoTo", m_Trans);
            m_GetReward_btn = GUtil.FindGameObjectInChildren("GetAward", m_Trans);
            m_Reward2_go = GUtil.FindGameObjectInChildren("Reward2", m_Trans);
            m_Item1_go = GUtil.FindGameObjectInChildren("Item1", m_Trans);
            m_Item2_go = GUtil.FindGameObjectInChildren("Item2", m_Trans);

            m_Title_lbl = GUtil.FindGameObjectInChildren("Title", m_Trans).GetComponent<UILabel>();
            m_Des_lbl = GUtil.FindGameObjectInChildren("Des", m_Trans).GetComponent<UILabel>();
            m_ResNum1_lbl = GUtil.FindGameObjectInChildren("ResNum1", m_Trans).GetComponent<UILabel>();
            m_ResNum2_lbl = GUtil.FindGameObjectInChildren("ResNum2", m_Trans).GetComponent<UILabel>();            
            m_Progress_lbl = GUtil.FindGameObjectInChildren("Progress", m_Trans).GetComponent<UILabel>();
            m_Res1_spr = GUtil.FindGameObjectInChildren("Icon1", m_Trans).GetComponent<UISprite>();
            m_Res2_spr = GUtil.FindGameObjectInChildren("Icon2", m_Trans).GetComponent<UISprite>();
            m_Icon_spr = GUtil.FindGameObjectInChildren("Icon", m_Trans).GetComponent<UISprite>();

            m_Item1_go.SetActive(false);
            m_Item2_go.SetActive(false);
            m_Done_go.SetActive(false);
            m_Goto_btn.SetActive(false);
            m_ListBg_spr = GUtil.FindGameObjectInChildren("ListBg", m_Trans).GetComponent<UISprite>();
            // Fixed object name; the lunch row uses "0000000".
            this.gameObject.name = "0000001";

            UIEventTrigger ET = m_GetReward_btn.gameObject.AddComponent<UIEventTrigger>();
            EventDelegate del = new EventDelegate(ClickGetReward);
            ET.onClick.Add(del);
            m_GetReward_btn.AddComponent<ButtonEffect>();
            // The button's own label is kept so CheckState can switch its text between the claim
            // and make-up claim texts.
            mGetLbl = GUtil.FindGameObjectInChildren("Label", m_GetReward_btn.transform).GetComponent<UILabel>();
        }
        
        public void ClickGetReward()
        {
            // The request carries an empty body; the row changes only after MonthRewardsResponse
            // reaches GetRewardCallback.
            MemoryStream stream = new MemoryStream();
            SingletonMgr.GetClient().SendMessage((short)MessageID.Op_MonthCardRewardReq, stream);
        }

        public override void ShowAnimation(int index)
        {
            UIRect ui = GUtil.FindGameObjectInChildren("UIRect", m_Trans).GetComponent<UIRect>();
            if (ui != null)
            {
                ui.alpha = 0;
            }
            // Slides 280 units left in 0.2 s after a delay of (index + 1) × 0.1 s, so rows animate
            // one after another; both tweens destroy themselves when finished.
            TweenPosition Tp = UITools.AddTweenPositionCompent(this.gameObject, m_Trans.localPosition, m_Trans.localPosition - new Vector3(280, 0), 0.2f, UITweener.Style.Once, 0);
            Tp.delay = (index + 1) * 0.1f;
            Tp.SetOnFinished(delegate() { GameObject.Destroy(Tp); });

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
            // Removed again in OnDestroy so the event manager stops calling this row once it is
            // gone.
            SingletonMgr.GetEventMgr().addEventCallBack((int)EventID.MonthRewardsResponse, GetRewardCallback);
        }

        void Update()
        {
            
        }

        void OnDestroy()
        {
            SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EventID.MonthRewardsResponse, GetRewardCallback);
        }

        private void CheckState()
        {
            // Both times go through the same TimeUtil conversion, so the calendar comparisons
            // below use one time base.
            long LastGetTime = SingletonMgr.GetDataPool().PlayerInfo.LastGetMonthCardTime;
            
            long ServerTickTime = SingletonMgr.GetHeartBeatMgr().GetServerTime();
            DateTime datetime = TimeUtil.ConvertTimeToDateTime(ServerTickTime);
            DateTime lastdatetime = TimeUtil.ConvertTimeToDateTime(LastGetTime);
           
            // The reward is claimable when now's year, month or day is greater than that of the
            // last claim. For example, a last claim on day 31 and now day 1 of the next month
            // passes on the month. Otherwise the row shows Done.
            if (datetime.Year > lastdatetime.Year || datetime.Month > lastdatetime.Month
                 || datetime.Day > lastdatetime.Day)
            {

                m_Type = ETaskType.enGotReward;
            }
            else
            {
                m_Type = ETaskType.enDone;
            }


            // A gap that TimeUtil.DiffDay reports as 1, or a last claim time that converts to a
            // 1970 date, counts as a normal claim; any other gap gets the make-up claim label.
            if (TimeUtil.DiffDay(datetime,lastdatetime) == 1||lastdatetime.Year == 1970)
            {
                // Set before the amounts are computed, because SetSevenGodsInfo reads it.
                isTodayGet = true;
                mGetLbl.text = MultiLanguageUtil.ConvertLanguage("领取");
                m_ResNum1_lbl.text = SetSevenGodsInfo(num1).ToString();
                m_ResNum2_lbl.text = SetSevenGodsInfo(num2).ToString();
            }
            else
            {
                m_ResNum1_lbl.text = SetSevenGodsInfo(num1).ToString();
                m_ResNum2_lbl.text = SetSevenGodsInfo(num2).ToString();
                isTodayGet = false;
                mGetLbl.text = MultiLanguageUtil.ConvertLanguage("补领");
            }

            RefreshType();
        }

        private void RefreshType()
        {
            // Shows exactly one of Doing, Done or GetReward and sets the background through
            // UITools, using list_on only for the claimable state.
            switch (m_Type)
            {
                case ETaskType.enDoing:
                    m_Doing_go.SetActive(true);
                    m_Done_go.SetActive(false);
                    m_GetReward_go.SetActive(false);
                    UITools.SetIconSprByName(m_ListBg_spr, "list_off");
                    break;
                case ETaskType.enDone:
                    m_Doing_go.SetActive(false);
                    m_Done_go.SetActive(true);
                    m_GetReward_go.SetActive(false);
                    UITools.SetIconSprByName(m_ListBg_spr, "list_off");
                    break;
                case ETaskType.enGotReward:
                    m_Doing_go.SetActive(false);
                    m_Done_go.SetActive(false);
                    m_GetReward_go.SetActive(true);
                    UITools.SetIconSprByName(m_ListBg_spr, "list_on");
                    break;
            }
        }
        private void GetRewardCallback(int id, object value)
        {
            // The prompt text is picked before CheckState, because CheckState overwrites
            // isTodayGet from the last claim time it reads.
            if (isTodayGet)
            {
                SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("领取月卡成功"));
            }
            else
            {
                SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("补领月卡成功"));
            }
            //更新
            CheckState();
        }



    }
