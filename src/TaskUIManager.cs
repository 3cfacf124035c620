/*
 * Builds the task reward list. Init keeps the task-table rows the player can see now.
 * CalculationTask turns each row into a TaskData with a state, progress and ShorId, and CreateList
 * instantiates one TaskItem per entry in the UITable. The table's reposition callback shifts and
 * animates the first five rows. Awake must run before Init, because the table reference comes from
 * InitRely. The guide button of the task matching GameConfig.TaskMissionId1 is registered once,
 * either while the items are created or when the global event arrives after Start subscribes.
 */
using UnityEngine;
using System.Collections.Generic;
using Tuner.Data;
using TDStruct;
using Tuner.Event;

public class TaskUIManager : CMonoBehaviour {

    private Transform m_Trans;
    private UITable m_Table;
    private List<task> m_TaskList;
    /// <summary>
    /// Mission ids the caller reports as completed. They drop finished tasks and unlock tasks whose
    /// PreMission is listed.
    /// </summary>
    private List<int> CompletedTargetTask;

    /// <summary>
    /// TaskItem whose MissionId equals GameConfig.TaskMissionId1, kept so its guide button can be
    /// registered later.
    /// </summary>
    private TaskItem m_Guide1;

    private RewardUIManager m_RewardUIManager_obj;
    private List<TaskData> m_TotalList;
    /// <summary>
    /// The first five created items, which OnReposition shifts and animates.
    /// </summary>
    private List<CMonoBehaviour> m_ItemList;
    string Path = "ui/Reward/TaskItem";
    /// <summary>
    /// Ensures the guide is registered at most once, whether CreateItem or ShowAnimCallback gets
    /// there first.
    /// </summary>
    private bool IsRegister;

    public void Init(List<int> aList, RewardUIManager obj)
    {
        m_RewardUIManager_obj = obj;
        CompletedTargetTask = aList;
        m_TaskList = new List<task>();
        task[] taskArray = TDRoot.getTable("task").GetAllStruct<task>();
        foreach (task data in taskArray)
        {
            // A row is kept only if it is not completed, its PlayerLevel is at most the player's
            // level, its PreMission is 0 or completed, and its MissionType is 1. Example: a type 1
            // row with PreMission 0 and PlayerLevel 10, not completed, is kept at player level 12
            // and dropped at level 9.
            if (CompletedTargetTask.Contains(data.MissionId) == false
                && data.PlayerLevel <= SingletonMgr.GetDataPool().PlayerInfo.Level)
            {
                if (CompletedTargetTask.Contains(data.PreMission) || data.PreMission == 0)
                {
                    if (data.MissionType == 1)
                    {
                        m_TaskList.Add(data);
                    }
                }
            }
        }
        // CalculationTask must run before CreateList, which reads the m_TotalList it builds.
        CalculationTask();
        CreateList();
    }
    public override void InitRely()
    {
        m_Table = GUtil.FindGameObjectInChildren("TaskTable", m_Trans).GetComponent<UITable>();
    }

    void CreateList()
    {
        m_ItemList = new List<CMonoBehaviour>();
        // Existing rows are cleared first, so a repeated Init does not stack new items on top of
        // old ones.
        UITools.ClearList(m_Table.transform);
        if (m_TotalList != null && m_TotalList.Count > 0)
        {
            for (int i = 0; i < m_TotalList.Count; i++)
            {
                CreateItem(m_TotalList[i], i);
            }
        }
        // The callback is assigned before Reposition, which calls it after laying out the rows, so
        // the shift starts from the table's positions.
        m_Table.onReposition = OnReposition;
        m_Table.Reposition();
    }

    void CreateItem(TaskData data, int index)
    {
        GameObject node = UITools.InstantiateGameObject(Path, m_Table.transform, false, true);
        // TaskItem is added at runtime to the instantiated prefab and then given the task data and
        // the reward manager.
        TaskItem taskItem = node.AddComponent<TaskItem>();
        taskItem.Init(data, m_RewardUIManager_obj);
        node.GetComponent<UIDragScrollView>().enabled = true;
        if (data.Task.MissionId == GameConfig.TaskMissionId1)
        {
            m_Guide1 = taskItem;
        }
        // Indexes 0 to 4 go into m_ItemList for the entry animation. From index 5 on, the first
        // item created after m_Guide1 is known registers the guide. With five or fewer items
        // nothing registers here, and ShowAnimCallback does it when the global event arrives.
        if (index<=4)
        {
             m_ItemList.Add(node.GetComponent<CMonoBehaviour>());
            
        }else if (m_Guide1!=null && !IsRegister)
        {
            IsRegister = true;
            SingletonMgr.GetNewMemberGuideManager().RegisterGuideObj(EGuide.EGetReward, m_Guide1.GetGuideBtn());
        }

    }
    void OnReposition()
    {
        for (int i = 0; i < m_ItemList.Count; i++)
        {
            // Each animated row moves 280 units along x from where the table placed it, and
            // ShowAnimation then receives its list index.
            m_ItemList[i].transform.localPosition += new Vector3(280, 0, 0);
            m_ItemList[i].ShowAnimation(i);
        }
    }
    void CalculationTask()
    {
        // A ready task gets Type enGotReward with ShorId 1000000 + MissionId; an unfinished one
        // usually gets enDoing with 2000000 + MissionId. So mission 35 becomes 1000035 when ready
        // and 2000035 while in progress.
        m_TotalList = new List<TaskData>();
        if (m_TaskList != null && m_TaskList.Count > 0)
        {
            foreach (task data in m_TaskList)
            {
                TaskData aData = new TaskData();
                aData.Task = data;
                switch (data.Condition)
                {
                    case 1:
                        // Condition 1 compares the player level with Condition_num, and progress
                        // is the current level.
                        if (SingletonMgr.GetDataPool().PlayerInfo.Level >= data.Condition_num)
                        {
                            aData.Type = ETaskType.enGotReward;
                            aData.ShorId = 1000000 + data.MissionId;
                        }
                        else
                        {
                            aData.Type = ETaskType.enDoing;
                            aData.ShorId = 2000000 + data.MissionId;
                            aData.Progress = SingletonMgr.GetDataPool().PlayerInfo.Level;
                        }
                        break;
                    case 2:
                        aData.Type = ETaskType.enDoing;
                        aData.ShorId = 2000000 + data.MissionId;
                        aData.Progress = 0;
                        // Condition 2 is met once PveList holds an entry whose Id equals
                        // Condition_id; progress stays 0 either way.
                        foreach (Msg.PVE pve in SingletonMgr.GetDataPool().m_pveDataMgr.PveList)
                        {
                            if (pve.Id == data.Condition_id)
                            {
                                aData.Type = ETaskType.enGotReward;
                                aData.ShorId = 1000000 + data.MissionId;
                                break;
                            }
                        }
                        break;
                    case 3:
                        aData.Type = ETaskType.enDoing;
                        aData.ShorId = 2000000 + data.MissionId;
                        aData.Progress = 0;
                        // Condition 3 is met by any leader with Star at least Condition_num;
                        // otherwise progress is the highest star seen. Example: Condition_num 5
                        // with stars 3 and 4 gives enDoing with progress 4.
                        foreach (Msg.LeaderInfo leaderInfo in SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders)
                        {
                            if (leaderInfo.Star>=data.Condition_num)
                            {
                                aData.Type = ETaskType.enGotReward;
                                aData.ShorId = 1000000 + data.MissionId;
                                break;
                            }else if (leaderInfo.Star>aData.Progress)
                            {
                                aData.Progress = leaderInfo.Star;
                            }
                        }
                        break;
                    case 4:
                        aData.Type = ETaskType.enDoing;
                        aData.ShorId = 2000000 + data.MissionId;
                        aData.Progress = 0;
                        // Condition 4 compares the highest composed-equipment quality recorded in
                        // TaskStateData with Condition_num.
                        if (SingletonMgr.GetDataPool().m_taskDataMgr.TaskStateData.CompositionEquipMaxQuality >= data.Condition_num)
                        {
                            aData.Type = ETaskType.enGotReward;
                            aData.ShorId = 1000000 + data.MissionId;
                        }else
                        {
                            aData.Progress = SingletonMgr.GetDataPool().m_taskDataMgr.TaskStateData.CompositionEquipMaxQuality;
                        }
                        break;
                    case 5:
                        aData.Type = ETaskType.enDoing;
                        aData.ShorId = 2000000 + data.MissionId;
                        aData.Progress = 0;
                        // Condition 5 needs only one building whose Buildtype equals Condition_id.
                        foreach (Msg.BuildingInfo building in SingletonMgr.GetDataPool().m_buildDataMgr.Buildings)
                        {
                            if (building.Buildtype==data.Condition_id)
                            {
                                aData.Type = ETaskType.enGotReward;
                                aData.ShorId = 1000000 + data.MissionId;
                                break;
                            }
                        }
                        break;
                    case 6:
                        aData.Type = ETaskType.enDoing;
                        aData.ShorId = 2000000 + data.MissionId;
                        aData.Progress = 0;
                        foreach (Msg.BuildingInfo building in SingletonMgr.GetDataPool().m_buildDataMgr.Buildings)
                        {
                            // Condition 6 checks buildings of type Condition_id against
                            // Condition_num. If none reaches it, progress holds the level of the
                            // last matching building visited.
                            if (building.Buildtype == data.Condition_id)
                            {
                                if (building.Level>=data.Condition_num)
                                {
                                    aData.Type = ETaskType.enGotReward;
                                    aData.ShorId = 1000000 + data.MissionId;
                                    break;
                                }
                                else
                                {
                                    aData.Progress = building.Level;
                                }
                            }
                        }
                        break;
                    case 101:
                        aData.Type = ETaskType.enDoing;
                        aData.ShorId = 2000000 + data.MissionId;
                        aData.Progress = 0;
                        // Condition 101 works like 4 but uses UpgradeEquipMaxLv.
                        if (SingletonMgr.GetDataPool().m_taskDataMgr.TaskStateData.UpgradeEquipMaxLv >= data.Condition_num)
                        {
                            aData.Type = ETaskType.enGotReward;
                            aData.ShorId = 1000000 + data.MissionId;
                        }
                        else
                        {
                            aData.Progress = SingletonMgr.GetDataPool().m_taskDataMgr.TaskStateData.UpgradeEquipMaxLv;
                        }
                        break;
                    case 102:
                        aData.Type = ETaskType.enDoing;
                        aData.ShorId = 2000000 + data.MissionId;
                        aData.Progress = 0;
                        int count = 0;
                        if (count >= data.Condition_num)
                        {
                            aData.Type = ETaskType.enGotReward;
                            aData.ShorId = 1000000 + data.MissionId;
                        }
                        else
                        {
                            aData.Progress = count;
                        }
                        break;
                    case 103:
                        // Condition 103 uses the level of the player's main city. When the city
                        // data manager is null, Type, ShorId and Progress are left unassigned.
                        if (SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCityDataMgr() != null)
                        {
                            if (SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCityDataMgr().GetSelfMainCity().CityLevel >= data.Condition_num)
                            {
                                aData.Type = ETaskType.enGotReward;
                                aData.ShorId = 1000000 + data.MissionId;
                            }
                            else
                            {
                                aData.Type = ETaskType.enDoing;
                                aData.ShorId = 2000000 + data.MissionId;
                                aData.Progress = SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCityDataMgr().GetSelfMainCity().CityLevel;
                            }
                        }
                        break;
                    case 104:
                        int level = 0;
                        if (SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCountryWarCollectPoint() != null)
                        {
                            // Condition 104 counts the collect points whose level from
                            // GetInfoHelper equals Condition_id, then compares that count with
                            // Condition_num. Example: Condition_id 3, Condition_num 2 and levels
                            // 3, 1, 3 give a count of 2, so the task is ready.
                            for (int i = 0; i < SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCountryWarCollectPoint().Count; i++)
                            {
                                if (data.Condition_id == SingletonMgr.GetDataPool().m_globalWarDataMgr.GetInfoHelper().GetLevel(SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCountryWarCollectPoint()[i]))
                                {
                                    level++;
                                }
                            }
                            
                        }
                          
                        if (level >= data.Condition_num)
                        {
                            aData.Type = ETaskType.enGotReward;
                            aData.ShorId = 1000000 + data.MissionId;
                        }
                        else
                        {
                            aData.Type = ETaskType.enDoing;
                            aData.ShorId = 2000000 + data.MissionId;
                            aData.Progress = level;
                        }
                        break;
                    case 105:
                        aData.Type = ETaskType.enDoing;
                        aData.ShorId = 2000000 + data.MissionId;
                        aData.Progress = 0;
                        foreach (Msg.LeaderInfo leaderInfo in SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders)
                        {
                            // Condition 105 looks at the leader whose Id is Condition_id and stops
                            // there. With Condition_id 0, any leader counts: the loop stops at the
                            // first leader reaching Condition_num, and otherwise progress is the
                            // highest LeaderLevel seen.
                            if (data.Condition_id == leaderInfo.Id)
                            {
                                if (leaderInfo.LeaderLevel >= data.Condition_num)
                                {
                                    aData.Type = ETaskType.enGotReward;
                                    aData.ShorId = 1000000 + data.MissionId;
                                }
                                else if (leaderInfo.LeaderLevel > aData.Progress)
                                {
                                    aData.Progress = leaderInfo.LeaderLevel;
                                    aData.Type = ETaskType.enDoing;
                                    aData.ShorId = 1000000 + data.MissionId;
                                }
                                break;
                            }
                            if (data.Condition_id == 0)
                            {
                                if (leaderInfo.LeaderLevel >= data.Condition_num)
                                {
                                    aData.Progress = leaderInfo.LeaderLevel;
                                    aData.Type = ETaskType.enGotReward;
                                    aData.ShorId = 1000000 + data.MissionId;
                                    break;
                                }
                                else if (leaderInfo.LeaderLevel > aData.Progress)
                                {
                                    aData.Progress = leaderInfo.LeaderLevel;
                                    aData.Type = ETaskType.enDoing;
                                    aData.ShorId = 1000000 + data.MissionId;
                                }
                                  
                            }
                        }
                        break;
                    case 106:
                        int Num = 0;
                        // Condition 106 takes the highest Level in mGhostMonster, starting from 0,
                        // and compares it with Condition_num.
                        for (int i = 0; i < SingletonMgr.GetDataPool().mGhostMonster.Count; i++)
                        {
                            if (Num < SingletonMgr.GetDataPool().mGhostMonster[i].Level)
                            {
                                Num =SingletonMgr.GetDataPool().mGhostMonster[i].Level;
                            }
                        }
                        if (Num >= data.Condition_num)
                        {
                            aData.Type = ETaskType.enGotReward;
                            aData.ShorId = 1000000 + data.MissionId;
                        }
                        else
                        {
                            aData.Progress =  Num;
                            aData.Type = ETaskType.enDoing;
                            aData.ShorId = 1000000 + data.MissionId;
                        }
                        break;
                }

                // A task whose Condition matches no case is still added, with Type, ShorId and
                // Progress left unassigned.
                m_TotalList.Add(aData);
            }
            
        }
        // The display order comes entirely from CompareTask.
        m_TotalList.Sort(new CompareTask());
    }

    void Awake()
    {
        m_Trans = transform;
        this.InitRely();
    }
    // Use this for initialization
    void Start()
    {
        // Subscribes to the global event so the guide can still be registered when CreateItem did
        // not do it.
        SingletonMgr.GetEventMgr().addEventCallBack((int)EventType.ECT_Global, ShowAnimCallback);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDisable()
    {
        // Removal is requested on both disable and destroy, so an inactive panel stops receiving
        // the global event.
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EventType.ECT_Global, ShowAnimCallback);
    }

    void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EventType.ECT_Global, ShowAnimCallback);
    }

    public void TableReposition()
    {
        // Empties the table and lays it out again; m_ItemList and m_Guide1 are not reset here.
        UITools.ClearList(m_Table.transform);
        m_Table.Reposition();
    }

    void ShowAnimCallback(int id, object value)
    {
        // Same once-only guard as in CreateItem; the event's id and value are not used.
        if (m_Guide1 != null && !IsRegister)
        {
            IsRegister = true;
            SingletonMgr.GetNewMemberGuideManager().RegisterGuideObj(EGuide.EGetReward, m_Guide1.GetGuideBtn());
        }
    }
}
