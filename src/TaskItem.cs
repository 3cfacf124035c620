using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One mission row: progress towards the condition, a claim button once the mission can be claimed
/// and a go button to the screen where it is done otherwise.
/// </summary>
public class TaskItem : CMonoBehaviour
{
    private TaskData m_Data;
    private RewardUIManager m_RewardUIManager_obj;
    private UILabel m_Progress_lbl;
    private GameObject m_Get_btn;
    private GameObject m_Go_btn;

    void Awake()
    {
        InitRely();
    }

    public override void InitRely()
    {
        m_Progress_lbl = GUtil.FindGameObjectInChildren("Progress", transform).GetComponent<UILabel>();
        m_Get_btn = GUtil.FindGameObjectInChildren("GetBtn", transform);
        m_Go_btn = GUtil.FindGameObjectInChildren("GoBtn", transform);
        m_Get_btn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickGet));
        m_Go_btn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickGo));
    }

    public void Init(TaskData data, RewardUIManager obj)
    {
        m_Data = data;
        m_RewardUIManager_obj = obj;
        bool canGet = data.Type == ETaskType.enGotReward;
        m_Progress_lbl.text = (canGet ? data.Task.Condition_num : data.Progress) + "/" + data.Task.Condition_num;
        m_Get_btn.SetActive(canGet);
        m_Go_btn.SetActive(!canGet);
    }

    /// <summary>
    /// The claim button, which the new-player guide points at.
    /// </summary>
    public GameObject GetGuideBtn()
    {
        return m_Get_btn;
    }

    /// <summary>
    /// The row knows no reward of its own; the screen shows the one the server's reply carries.
    /// </summary>
    void ClickGet()
    {
        SingletonMgr.GetNewMemberGuideManager().IsSaveGuide(EGuide.EGetReward);
        m_RewardUIManager_obj.GetReward(m_Data.Task.MissionId, 0, new List<IconData>());
    }

    void ClickGo()
    {
        m_RewardUIManager_obj.GoToUI(m_Data);
    }
}
