using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One unit on the battlefield (a leader's army, a building or a spirit beast): its ids, side and
/// leader data, its stats (UnitBattleCalculateInfo), its logic position and direction, and its
/// state. The battle calls OnUpdate once a frame while the unit lives.
/// </summary>
public class UnitBase : MonoBehaviour
{
    public UnitType m_unitType;
    public BattleUnitInfo m_battleUnitInfo;
    public bool m_isGhostMonsterCall;
    public bool m_isLeaguePveBoss;
    public LeaderFamily m_leaderFamily;
    protected ModuleAstarBattle m_battleModule;
    protected GameObject m_modelRoot;
    protected GameObject m_effectRoot;
    protected UnitBattleCalculateInfo m_calculateBattleInfo;
    protected TDStruct.skillnew m_skillData;
    protected UnitStateType m_curState = UnitStateType.Idle;
    protected bool m_isSummoned;
    protected List<AstarMember> m_aliveMemberList = new List<AstarMember>();
    protected List<AstarMember> m_deathMemberList = new List<AstarMember>();
    protected TeamStateMachine m_teamStateMachine;
    public SkillCDMgr m_skillCDMgr = new SkillCDMgr();

    public int UnitId { get; set; }
    public SideIdType SideId { get; set; }
    public int LeaderId { get; set; }
    public string LeaderName { get; set; }
    public int Level { get; set; }
    public int Star { get; set; }
    public ArmyType ArmyType { get; set; }
    public Porperty Property { get; set; }
    public SexEnum Sex { get; set; }
    public Vector3 LogicPos { get; set; }
    public Vector3 LogicDir { get; set; }
    /// <summary>
    /// The leader the unit's leader came from (an awakened leader's first form); its own id if none.
    /// </summary>
    public int LeaderOriginType { get; set; }

    public UnitBattleCalculateInfo GetUnitBattleCalculateInfo()
    {
        return m_calculateBattleInfo;
    }

    public TeamStateMachine getTeamStateMachine()
    {
        if (m_teamStateMachine == null)
        {
            m_teamStateMachine = new TeamStateMachine(this);
        }
        return m_teamStateMachine;
    }

    public List<AstarMember> GetAliveMemberList()
    {
        return m_aliveMemberList;
    }

    public List<AstarMember> GetDeathMemberList()
    {
        return m_deathMemberList;
    }

    public TDStruct.skillnew GetSkillData()
    {
        return m_skillData;
    }

    public virtual void OnUpdate(float delta)
    {
    }

    public bool IsDeath()
    {
        return m_curState == UnitStateType.Death;
    }

    /// <summary>
    /// Hp reached 0: the unit leaves the fight, its buffs are cleared with the next buff update, and
    /// the battle checks whether its side has anyone left.
    /// </summary>
    public void Die(int killerUnitId)
    {
        _ChangeState(UnitStateType.Death);
        BattleLogMgr.Log(UnitId + "(" + SideId + ") " + LeaderName + " dies, killed by " + killerUnitId);
        m_battleModule.GetBufferMgr().AddDeathTeam(UnitId);
        m_battleModule.OnUnitDeath(this);
    }

    public bool IsBigHome()
    {
        return m_unitType == UnitType.Building;
    }

    public bool IsSummoned()
    {
        return m_isSummoned;
    }

    public bool IsPlayerSide()
    {
        return SideId == SideIdType.Side1;
    }

    /// <summary>
    /// A hit wakes an idle unit: it turns to fight.
    /// </summary>
    public void BeAttacked()
    {
        if (m_curState == UnitStateType.Idle)
        {
            _ChangeState(UnitStateType.Attack);
        }
    }

    public UnitStateType GetCurState()
    {
        return m_curState;
    }

    public void _ChangeState(UnitStateType state)
    {
        m_curState = state;
    }

    public void ChangeDisappearState()
    {
        _ChangeState(UnitStateType.Disappear);
    }

    /// <summary>
    /// Only units whose damage ratio is fixed by their kind (none here) skip the defence formula.
    /// </summary>
    public bool UseFixedDamageRatio()
    {
        return false;
    }

    public float GetFixedDamageRatio()
    {
        return 0;
    }

    /// <summary>
    /// Removes up to count of the good buffs and clearable good passive effects on this unit, and
    /// returns how many went.
    /// </summary>
    public int ClearBuffAndGoodPassiveEffect(int count)
    {
        return ClearBuffs(count, true);
    }

    public int ClearDebuffAndBadPassiveEffect(int count)
    {
        return ClearBuffs(count, false);
    }

    private int ClearBuffs(int count, bool isGood)
    {
        int cleared = 0;
        BufferMgr bufferMgr = m_battleModule.GetBufferMgr();
        List<BufferBase> bufferList = new List<BufferBase>(bufferMgr.GetBufferList());
        for (int i = 0; i < bufferList.Count && cleared < count; i++)
        {
            BufferBase buffer = bufferList[i];
            if (buffer.DesTeamId == UnitId && (isGood ? buffer.IsGoodBuff() : buffer.IsBadBuff()))
            {
                bufferMgr.RemoveBuffer(buffer.m_bufferId);
                cleared++;
            }
        }
        return cleared + m_battleModule.GetPassiveSkillMgr().ClearEffect(UnitId, count - cleared, isGood);
    }

    public void SetSkillData(TDStruct.skillnew skillData)
    {
        m_skillData = skillData;
    }
}
