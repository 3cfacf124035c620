/*
 * Runs the leader screen. Init finds the child widgets, wires the two tab toggles and the sort,
 * close and god-soul buttons, and registers guide targets and this object as a jumper. Choosing a
 * tab destroys the other tab's list and builds its own prefab. The leader tab then sets
 * m_SortType, whose setter sorts the data pool's shared Leaders list in place and calls Init on
 * the new list control. Update runs CheckReminder about once a second to show or hide the red dot.
 * Init must run before any tab fires, because the tab handlers and the setter use widgets it looks
 * up.
 */
using System.Collections.Generic;
using Msg;
using UnityEngine;

public class LeaderListMainUI : MonoBehaviour, IJumper
{
    private UIButton m_closeButton;

    private UILabel m_leaderNumLabel;

    public UIToggle m_leaderListToggle;

    public UIToggle m_leaderDebrisListToggle;

    public LeaderListControlNew m_leaderListControlNew;

    public LeaderDebrisListControl m_leaderDebrisControl;

    /// <summary>
    /// Seconds since the last CheckReminder; starting at 1 makes the first Update check at once.
    /// </summary>
    private float i=1;

    private GameObject m_Sort;
    private GameObject m_remind; 

    private GameObject btn_Sort;

    private UILabel lbl_Sort;

    /// <summary>
    /// Leader id handed to the debris list control each time that tab is built; it is 0 when Init
    /// is called without one.
    /// </summary>
    int mPopAccessLeaderID = 0;

    /// <summary>
    /// Backing field for m_SortType; it is only assigned in the setter, so every change re-sorts
    /// the list.
    /// </summary>
    private SortLeaderType _sortType;
    /// <summary>
    /// Click counter that OnClickSort cycles from 0 to 4 and casts to SortLeaderType; the property
    /// setter does not update it.
    /// </summary>
    private int sortTypeNum = 0;

    public void Init(int PopAccessLeaderID = 0)
    {
        mPopAccessLeaderID = PopAccessLeaderID;
        m_leaderListToggle = GUtil.FindGameObjectInChildren("leaderTab", this.transform).GetComponent<UIToggle>();
        // onChange fires when the toggle turns on and when it turns off, so both tab handlers
        // check value before acting.
        m_leaderListToggle.onChange.Add(new EventDelegate(OnClickLeaderList)); 

        m_leaderDebrisListToggle = GUtil.FindGameObjectInChildren("leaderDebrisTab", this.transform).GetComponent<UIToggle>();
        m_leaderDebrisListToggle.onChange.Add(new EventDelegate(OnClickLeaderDebrisList));
        //注册引导
        SingletonMgr.GetWeakBootUIManager().RegisterEvent((int)EGuide.ELeaderListDebrisList, m_leaderDebrisListToggle.gameObject);

        m_remind = GUtil.FindGameObjectInChildren("remind", this.transform);

        m_closeButton = GUtil.FindGameObjectInChildren("closeButton", this.transform).GetComponent<UIButton>();
        m_closeButton.onClick.Add(new EventDelegate(OnClickClose));
        //注册引导
        SingletonMgr.GetNewMemberGuideManager().RegisterGuideObj(EGuide.ECloseLeader, m_closeButton.gameObject);


        m_leaderNumLabel = GUtil.FindGameObjectInChildren("leaderNum", this.transform).GetComponent<UILabel>();
        // In English a space goes before the number; the count is read once here and is not
        // refreshed while the screen is open.
        string str = string.Empty; 
        if(CommonUseConfig.m_Language == ELanguage.enEn)
            str += " "; 
        str += SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders.Count.ToString();
        m_leaderNumLabel.text = str;

        btn_Sort = GUtil.FindGameObjectInChildren("btn_Sort", this.transform);
        btn_Sort.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnClickSort));

        lbl_Sort = GUtil.FindGameObjectInChildren("lbl_Sort", this.transform).GetComponent<UILabel>();

        m_Sort = GUtil.FindGameObjectInChildren("Sort", this.transform);
        GUtil.FindGameObjectInChildren("godSoulButton", this.transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnClickGodSoul));
        // Registered as a jumper so CallWhenJump can tear this screen down when another UI is
        // jumped to; OnClickClose cancels the registration.
        SingletonMgr.GetJumpTo().RegisterJumper(this);

    }
    void Update()
    {
        // Runs CheckReminder once at least one second has built up, then restarts the count at 0;
        // at 60 fps about 60 frames pass between checks.
        if (i >= 1)
        {
            i = 0;
            CheckReminder();
        }
        i = i + Time.deltaTime;
    }
    /// <summary>例表</summary>
    void OnClickLeaderList()
    {
        if (m_leaderListToggle.value)
        {
            SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_LeaderUITab);
            Debug.Log("OnClickLeaderList");
            // Only one tab's content exists at a time: the other tab's instance is destroyed
            // before this one is built.
            if (m_leaderDebrisControl != null)
            {
                Destroy(m_leaderDebrisControl.gameObject);
            }

            GameObject obj = UITools.InstantiateGameObject("ui/leaderList/leaderList", this.transform, true,true);
            m_leaderListControlNew = obj.AddComponent<LeaderListControlNew>();

            // Assigned after AddComponent so the setter's Init call reaches the new control; this
            // is what fills the list, in force order each time the tab opens.
            m_SortType = SortLeaderType.ForceValue; 
            m_Sort.SetActive(true);
        }

    }
    /// <summary>碎片例表</summary>
    void OnClickLeaderDebrisList()
    {
        if (m_leaderDebrisListToggle.value)
        {
            SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_LeaderUITab);
            Debug.Log("OnClickLeaderDebrisList");
            if (m_leaderListControlNew != null)
            {
                Destroy(m_leaderListControlNew.gameObject);
            }

            GameObject obj = UITools.InstantiateGameObject("ui/leaderList/leaderDebrisList", this.transform, true, true);
            // The debris control is set up here directly, unlike the leader list, which is filled
            // through the m_SortType setter.
            m_leaderDebrisControl = obj.AddComponent<LeaderDebrisListControl>();
            m_leaderDebrisControl.Init(mPopAccessLeaderID);
            m_leaderDebrisControl.SetData();
            // Sorting applies only to the leader list, so the sort widget is hidden on this tab.
            m_Sort.SetActive(false);
        }
    }
    /// <summary>God souls are worn by leaders, so their screen opens from the leader list.</summary>
    void OnClickGodSoul()
    {
        SingletonMgr.GetJumpTo().ActivateUI(EUIType.enGodSoul);
    }
    void OnClickClose()
    {
        // CancelJumper follows BackUI so this screen stops receiving CallWhenJump once it has been
        // closed.
        SingletonMgr.GetJumpTo().BackUI();
        SingletonMgr.GetJumpTo().CancelJumper(this);
        SingletonMgr.GetNewMemberGuideManager().IsSaveGuide(EGuide.ECloseLeader);
        SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_BackBtn);
    }

    public void CallWhenJump()
    {
        Destroy(this.gameObject);
        ClearUnLoadUnUseAesset.UnLoadUnUseAesset();
    }
    // 检测是否要显示小红点
    private void CheckReminder()
    {
        // The red dot shows when at least one leader can be composed from fragments; the loop does
        // not stop at the first match, so every items row is scanned on each check.
        bool isShowreminder = false;
        //碎片可合成
        IList<TDStruct.items> lstItemstd = Tuner.Data.TDRoot.getTable("items").GetAllStruct<TDStruct.items>();
        foreach (TDStruct.items item in lstItemstd)
        {
            // Only fragment items count; the leader row is looked up by the item's own id, and the
            // owned count by its partId.
            if (item.type == (int)ETableItemType.eItemPartsType)
            {
                TDStruct.leader leaderstd = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(item.id);
                int curDebrisNum = SingletonMgr.GetDataPool().PlayerRes.GetDebrisNum(item.partId);
                bool isHasLeader = SingletonMgr.GetDataPool().m_leaderDataMgr.HasLeader(item.id);
                // All four must hold: the leader row's Random is 1, the leader is not owned,
                // compose_part_num is non-zero and enough fragments are held. For example,
                // compose_part_num 30 with 30 owned shows the dot, 29 does not, and a row with 0
                // never counts.
                if (leaderstd.Random == 1 && !isHasLeader && item.compose_part_num != 0 && curDebrisNum >= item.compose_part_num)
                {
                    isShowreminder = true;
                }
            }
        }

        if (isShowreminder)
        {
            m_remind.SetActive(true);
        }
        else
        {
            m_remind.SetActive(false);
        }
    }
    #region 武将排序
    /// <summary>
    /// Setting this picks a comparer and a localized label for the chosen order, then re-sorts and
    /// refreshes the list.
    /// </summary>
    public SortLeaderType m_SortType
    {
        get { return _sortType; }
        set
        {
            _sortType = value;
            System.Comparison<Msg.LeaderInfo> sortMethod=null;
            switch (_sortType)
            {
                case SortLeaderType.ForceValue:
                    sortMethod = SortLeaderByForceValue;
                    lbl_Sort.text =MultiLanguageUtil.ConvertLanguage("战力");
                    break;
                case SortLeaderType.Quality:
                    sortMethod = SortLeaderByQuality;
                    lbl_Sort.text = MultiLanguageUtil.ConvertLanguage("品质");
                    break;
                case SortLeaderType.Advanced:
                    sortMethod = SortLeaderByAdvanced;
                    lbl_Sort.text = MultiLanguageUtil.ConvertLanguage("进化");
                   
                    break;
                case SortLeaderType.Member:
                    sortMethod = SortLeaderByMember;
                    lbl_Sort.text = MultiLanguageUtil.ConvertLanguage("兵种");
                    break;
                case SortLeaderType.Family:
                    sortMethod = SortLeaderByFamily;
                    lbl_Sort.text = MultiLanguageUtil.ConvertLanguage("家族");

                    break;
            }
            // The sort changes the data pool's list itself, so every reader of Leaders sees the
            // new order; the list control's Init then reads it in that order.
            SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders.Sort(sortMethod);
            if (m_leaderListControlNew != null)
            {
                m_leaderListControlNew.Init();
            }
        }
    }
    void OnClickSort()
    {
        // Steps 0, 1, 2, 3, 4 and back to 0; a click at 4 makes 5, which wraps to 0.
        sortTypeNum++;
        if (sortTypeNum > 4)
        {
            sortTypeNum = 0;
        }
        m_SortType = (SortLeaderType)sortTypeNum;
    }
    /// <summary>
    /// 根据武将战力排序
    /// </summary>
    public static int SortLeaderByForceValue(Msg.LeaderInfo leaderInfo1, Msg.LeaderInfo leaderInfo2)
    {
        // Shared layout of every comparer here: a non-null entry sorts before a null one, a leader
        // on battle before one that is not, then the method's own keys. A negative result puts
        // leaderInfo1 first, as List.Sort expects.
        if (leaderInfo1 != null && leaderInfo2 == null)
            return -1;
        else if (leaderInfo1 == null && leaderInfo2 != null)
            return 1;
        if (SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo1.Id) && !SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo2.Id))
        {
            return -1;
        }
        else if (!SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo1.Id) && SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo2.Id))
        {
            return 1;
        }

        if (leaderInfo1 != null && leaderInfo2 != null)
        {
            // Higher Capability first; 500 against 300 returns -1, so the 500 leader is listed
            // above the other.
            if (leaderInfo1.AtkFormationProp.Capability > leaderInfo2.AtkFormationProp.Capability)
                return -1;
            else if (leaderInfo1.AtkFormationProp.Capability < leaderInfo2.AtkFormationProp.Capability)
                return 1;
            else
            {

                TDStruct.leader leaderstd1 = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo1.LeaderRealId);
                TDStruct.leader leaderstd2 = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo2.LeaderRealId);
                // Ties fall to the leader table's Quality, higher first, then to awakening: a
                // leader whose AwakeLeaderId differs from its Id goes first. If both or neither
                // differ, 0 treats them as equal, and List.Sort, which is not stable, may place
                // them either way.
                if (leaderstd1.Quality > leaderstd2.Quality)
                    return -1;
                else if (leaderstd1.Quality < leaderstd2.Quality)
                    return 1;
                else
                {
                    //根据武将觉醒替补武将id排序
                    if (leaderInfo1.AwakeLeaderId != leaderInfo1.Id && leaderInfo2.AwakeLeaderId == leaderInfo2.Id)
                    {
                        return -1;
                    }
                    else if (leaderInfo1.AwakeLeaderId == leaderInfo1.Id && leaderInfo2.AwakeLeaderId != leaderInfo2.Id)
                    {
                        return 1;
                    }
                }
            }

        }
        return 0;
    }

    /// <summary>
    /// 根据武将战魂排序 
    /// </summary>
    public static int SortLeaderByQuality(Msg.LeaderInfo leaderInfo1, Msg.LeaderInfo leaderInfo2)
    {
        if (leaderInfo1 != null && leaderInfo2 == null)
            return -1;
        else if (leaderInfo1 == null && leaderInfo2 != null)
            return 1;
        if (SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo1.Id) && !SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo2.Id))
        {
            return -1;
        }
        else if (!SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo1.Id) && SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo2.Id))
        {
            return 1;
        }

        if (leaderInfo1 != null && leaderInfo2 != null)
        {
            TDStruct.leader leaderstd1 = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo1.LeaderRealId);
            TDStruct.leader leaderstd2 = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo2.LeaderRealId);

            // Although the method is named for quality, the first key is LgStep, higher first;
            // table Quality and then awakening only break ties.
            if (leaderInfo1.LgStep > leaderInfo2.LgStep)
                return -1;
            else if (leaderInfo1.LgStep < leaderInfo2.LgStep)
                return 1;
            else
            {
                if (leaderstd1.Quality > leaderstd2.Quality)
                    return -1;
                else if (leaderstd1.Quality < leaderstd2.Quality)
                    return 1;
                else
                {
                    //根据武将觉醒替补武将id
                    if (leaderInfo1.AwakeLeaderId != leaderInfo1.Id && leaderInfo2.AwakeLeaderId == leaderInfo2.Id)
                    {
                        return -1;
                    }
                    else if (leaderInfo1.AwakeLeaderId == leaderInfo1.Id && leaderInfo2.AwakeLeaderId != leaderInfo2.Id)
                    {
                        return 1;
                    }
                }
            }

        }
        return 0;
    }

    /// <summary>
    /// 根据武将进阶排序 
    /// </summary>
    public static int SortLeaderByAdvanced(Msg.LeaderInfo leaderInfo1, Msg.LeaderInfo leaderInfo2)
    {
        if (leaderInfo1 != null && leaderInfo2 == null)
            return -1;
        else if (leaderInfo1 == null && leaderInfo2 != null)
            return 1;
        if (SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo1.Id) && !SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo2.Id))
        {
            return -1;
        }
        else if (!SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo1.Id) && SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo2.Id))
        {
            return 1;
        }

        if (leaderInfo1 != null && leaderInfo2 != null)
        {
            // Higher AdvancedLv first, then the same Quality and awakening tie-breaks as the force
            // order.
            if (leaderInfo1.AdvancedLv > leaderInfo2.AdvancedLv)
                return -1;
            else if (leaderInfo1.AdvancedLv < leaderInfo2.AdvancedLv)
                return 1;
            else
            {
                TDStruct.leader leaderstd1 = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo1.LeaderRealId);
                TDStruct.leader leaderstd2 = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo2.LeaderRealId);

                if (leaderstd1.Quality > leaderstd2.Quality)
                    return -1;
                else if (leaderstd1.Quality < leaderstd2.Quality)
                    return 1;
                else
                {
                    //根据武将觉醒替补武将id
                    if (leaderInfo1.AwakeLeaderId != leaderInfo1.Id && leaderInfo2.AwakeLeaderId == leaderInfo2.Id)
                    {
                        return -1;
                    }
                    else if (leaderInfo1.AwakeLeaderId == leaderInfo1.Id && leaderInfo2.AwakeLeaderId != leaderInfo2.Id)
                    {
                        return 1;
                    }
                }
            }

        }
        return 0;
    }

    /// <summary>
    /// 根据武将兵种排序
    /// </summary>
    public static int SortLeaderByMember(Msg.LeaderInfo leaderInfo1, Msg.LeaderInfo leaderInfo2)
    {
        if (leaderInfo1 != null && leaderInfo2 == null)
            return -1;
        else if (leaderInfo1 == null && leaderInfo2 != null)
            return 1;
        if (SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo1.Id) && !SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo2.Id))
        {
            return -1;
        }
        else if (!SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo1.Id) && SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo2.Id))
        {
            return 1;
        }

        if (leaderInfo1 != null && leaderInfo2 != null)
        {
            TDStruct.leader leaderstd1 = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo1.LeaderRealId);
            TDStruct.leader leaderstd2 = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo2.LeaderRealId);

            // Lower MemberId first, the reverse direction of the other keys; equal MemberId falls
            // back to the full force order, which runs the null and battle checks again.
            if (leaderstd1.MemberId < leaderstd2.MemberId)
                return -1;
            else if (leaderstd1.MemberId > leaderstd2.MemberId)
                return 1;
            else
                return SortLeaderByForceValue(leaderInfo1, leaderInfo2);
        }
        return 0;
    }

    /// <summary>
    /// 根据武将家族排序
    /// </summary>
    public static int SortLeaderByFamily(Msg.LeaderInfo leaderInfo1, Msg.LeaderInfo leaderInfo2)
    {
        if (leaderInfo1 != null && leaderInfo2 == null)
            return -1;
        else if (leaderInfo1 == null && leaderInfo2 != null)
            return 1;
        if (SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo1.Id) && !SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo2.Id))
        {
            return -1;
        }
        else if (!SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo1.Id) && SingletonMgr.GetDataPool().m_formationDataMgr.IsLeaderOnBattle(leaderInfo2.Id))
        {
            return 1;
        }

        if (leaderInfo1 != null && leaderInfo2 != null)
        {
            TDStruct.leader leaderstd1 = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo1.LeaderRealId);
            TDStruct.leader leaderstd2 = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leaderInfo2.LeaderRealId);

            // Lower Family first; within one Family, leaders follow the force order.
            if (leaderstd1.Family < leaderstd2.Family)
                return -1;
            else if (leaderstd1.Family > leaderstd2.Family)
                return 1;
            else
                return SortLeaderByForceValue(leaderInfo1, leaderInfo2);
        }
        return 0;
    }
    #endregion 
}
