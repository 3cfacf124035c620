using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One battle: its map, units, buffs, damage calculator, effects, cameras and statistics. Its time
/// control runs OnUpdate each frame until one side has no living unit; the battle then logs the
/// damage each side dealt and the winner, and ends.
/// </summary>
public class ModuleAstarBattle
{
    /// <summary>
    /// The heights the battle camera may move between.
    /// </summary>
    private const float m_cameraMinY = 10f;
    private const float m_cameraMaxY = 60f;
    public Camera m_battleCamera;

    private Transform m_sceneRoot;
    private AstarMapMgr m_astarMapMgr = new AstarMapMgr();
    private UnitMgr m_unitMgr = new UnitMgr();
    private BufferMgr m_bufferMgr = new BufferMgr();
    private AtkCalculator m_atkCalculator = new AtkCalculator();
    private BattleEffectMgr m_effectMgr = new BattleEffectMgr();
    private BattleSkillMgr m_skillMgr = new BattleSkillMgr();
    private AstarBattleLogic m_logic = new AstarBattleLogic();
    private BattleUIMgr m_battleUIMgr = new BattleUIMgr();
    private BattleCameraMgr m_cameraMgr = new BattleCameraMgr();
    private BattleStatistic m_battleStatistic = new BattleStatistic();
    private PassiveSkillMgr m_passiveSkillMgr = new PassiveSkillMgr();
    private AngryBarLogic m_angryBarLogic = new AngryBarLogic();
    private AstarMapHelper m_mapHelper = new AstarMapHelper();
    private Dictionary<SideIdType, BattleSideInfo> m_sideInfoDic = new Dictionary<SideIdType, BattleSideInfo>();
    /// <summary>
    /// Only the battle modes where the player throws things have one; this battle has none.
    /// </summary>
    private OutthrowMgr m_outThrowMgr;
    private BattleIntoParam m_intoParam;
    private BattleTimeControl m_timeControl;
    private SideIdType m_winSide = SideIdType.None;
    private BattleResultData m_resultData;

    public void Init(Transform sceneRoot, BattleIntoParam intoParam)
    {
        m_sceneRoot = sceneRoot;
        m_intoParam = intoParam;
        GameObject cameraGo = new GameObject("BattleCamera");
        cameraGo.transform.parent = sceneRoot;
        m_battleCamera = cameraGo.AddComponent<Camera>();
        PerspCameraTwoFingerForBattle cameraControl = cameraGo.AddComponent<PerspCameraTwoFingerForBattle>();
        cameraControl.InitCameraBounds(new CameraBounds(0, m_astarMapMgr.MAP_LENGTH_X, m_cameraMinY, m_cameraMaxY, -m_astarMapMgr.MAP_WIDTH_Z, m_astarMapMgr.MAP_WIDTH_Z));
        m_unitMgr.Init(this, sceneRoot);
        m_bufferMgr.Init(this);
        m_atkCalculator.Init(this);
        m_effectMgr.Init(this, sceneRoot);
        m_skillMgr.Init(this);
        m_passiveSkillMgr.Init(this);
        m_mapHelper.Init(this);
        m_battleUIMgr.Init();
        m_cameraMgr.Init(this);
        m_timeControl = sceneRoot.gameObject.AddComponent<BattleTimeControl>();
        m_timeControl.Init(this);
    }

    /// <summary>
    /// One logic frame: the units act, the buffs tick, add and end, and the cameras follow.
    /// </summary>
    public void OnUpdate(float delta)
    {
        if (IsEnd())
        {
            return;
        }
        List<UnitBase> unitList = new List<UnitBase>(m_unitMgr.GetUnitList());
        for (int i = 0; i < unitList.Count && !IsEnd(); i++)
        {
            if (!unitList[i].IsDeath())
            {
                unitList[i].OnUpdate(delta);
            }
        }
        m_passiveSkillMgr.OnUpdate(delta);
        m_bufferMgr.OnUpdate(delta);
        m_bufferMgr.OnRealTimeLogicUpdate(delta);
        m_cameraMgr.OnRealTimeRenderUpdate(delta);
        GetResultData();
    }

    /// <summary>
    /// A unit died: when its side has no living unit left, the other side wins.
    /// </summary>
    public void OnUnitDeath(UnitBase unit)
    {
        if (!IsEnd() && !m_unitMgr.HasLivingUnit(unit.SideId))
        {
            m_winSide = unit.SideId == SideIdType.Side1 ? SideIdType.Side2 : SideIdType.Side1;
        }
    }

    public bool IsEnd()
    {
        return m_winSide != SideIdType.None;
    }

    /// <summary>
    /// The result of an ended battle, or null while it runs. It is made once the killing hit is in
    /// the statistics, at the end of the frame or at the first request, and logged then.
    /// </summary>
    public BattleResultData GetResultData()
    {
        if (IsEnd() && m_resultData == null)
        {
            m_resultData = new BattleResultData();
            m_resultData.m_winSide = m_winSide;
            foreach (AtkHistory history in m_battleStatistic.m_atkHistoryList)
            {
                m_resultData.AddHurt(history.m_sideId, history.m_hurt);
            }
            foreach (SkillHurtHistory history in m_battleStatistic.m_skillAtkHistoryList)
            {
                m_resultData.AddHurt(history.m_sideId, history.m_hurt);
            }
            BattleLogMgr.Log("damage dealt: Side1 " + m_resultData.m_side1Hurt + ", Side2 " + m_resultData.m_side2Hurt);
            BattleLogMgr.Log("winner: " + m_resultData.m_winSide);
        }
        return m_resultData;
    }

    public GameObject GetCallbackCheckObj()
    {
        return m_sceneRoot.gameObject;
    }

    public Camera GetMainCamera()
    {
        return m_battleCamera;
    }

    public AstarMapMgr GetAstarMapMgr()
    {
        return m_astarMapMgr;
    }

    public UnitMgr GetUnitMgr()
    {
        return m_unitMgr;
    }

    public BufferMgr GetBufferMgr()
    {
        return m_bufferMgr;
    }

    public AtkCalculator GetAtkCalculator()
    {
        return m_atkCalculator;
    }

    public BattleEffectMgr GetEffectMgr()
    {
        return m_effectMgr;
    }

    public BattleSkillMgr GetSkillMgr()
    {
        return m_skillMgr;
    }

    public AstarBattleLogic GetLogic()
    {
        return m_logic;
    }

    public BattleUIMgr GetBattleUIMgr()
    {
        return m_battleUIMgr;
    }

    public BattleCameraMgr GetCameraMgr()
    {
        return m_cameraMgr;
    }

    public BattleTimeControl GetTimeControl()
    {
        return m_timeControl;
    }

    public BattleStatistic GetBattleStatistic()
    {
        return m_battleStatistic;
    }

    public PassiveSkillMgr GetPassiveSkillMgr()
    {
        return m_passiveSkillMgr;
    }

    public AngryBarLogic GetAngryBarLogic()
    {
        return m_angryBarLogic;
    }

    public AstarMapHelper GetMapHelper()
    {
        return m_mapHelper;
    }

    public OutthrowMgr GetOutThrowMgr()
    {
        return m_outThrowMgr;
    }

    public BattleSideInfo getSideInfoWithSide(SideIdType sideId)
    {
        if (!m_sideInfoDic.ContainsKey(sideId))
        {
            m_sideInfoDic[sideId] = new BattleSideInfo();
        }
        return m_sideInfoDic[sideId];
    }

    public BattleIntoParam GetIntoParam()
    {
        return m_intoParam;
    }
}
