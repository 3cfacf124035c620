using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A leader's army on the battlefield; the main leader's is the big home. Each frame it takes the
/// nearest living enemy, walks to it until it is in reach, and attacks it at its attack speed;
/// every attack gives one energy, and when the energy reaches its skill's Anger and the AI row's
/// cooldown has passed it casts the skill, whose buffs BufferMgr adds.
/// </summary>
public class AstarTeam : UnitBase
{
    /// <summary>
    /// Reach and walking speed in map units; the rows give neither.
    /// </summary>
    private const float m_baseAtkDistance = 3f;
    private const float m_moveSpeed = 4f;
    public bool m_isPlayBackAtkLabel;
    private TDStruct.AI_skill m_aiSkill;
    private UnitBase m_target;
    private float m_atkAccTime;
    /// <summary>
    /// Set by the spearman passive; the arm's own feature is on.
    /// </summary>
    public bool ActiveArmyFeature { get; set; }

    public void Init(BattleUnitInfo unitInfo, TDStruct.leader leaderData, int level, int star, SideIdType sideId, int unitId, Vector3 pos, ModuleAstarBattle battleModule, bool isBigHome, bool isSummoned)
    {
        m_unitType = isBigHome ? UnitType.Building : UnitType.Army;
        m_battleModule = battleModule;
        m_battleUnitInfo = unitInfo;
        m_isSummoned = isSummoned;
        UnitId = unitId;
        SideId = sideId;
        Level = level;
        Star = star;
        LeaderId = leaderData.LeaderId;
        LeaderName = leaderData.LeaderName;
        LeaderOriginType = leaderData.LeaderId;
        ArmyType = (ArmyType)leaderData.MemberId;
        Property = (Porperty)leaderData.property;
        m_leaderFamily = unitInfo.leaderFType;
        LogicPos = pos;
        LogicDir = sideId == SideIdType.Side1 ? Vector3.right : Vector3.left;
        transform.position = pos;
        m_modelRoot = new GameObject("modelRoot");
        m_modelRoot.transform.parent = transform;
        m_calculateBattleInfo = gameObject.AddComponent<UnitBattleCalculateInfo>();
        m_calculateBattleInfo.Init(this, unitInfo);
        m_skillData = FindSkill(LeaderId, star);
        m_aiSkill = Tuner.Data.TDRoot.getTable("AI_skill").GetStruct<TDStruct.AI_skill>(unitInfo.AI);
    }

    /// <summary>
    /// A leader's skill is its skillnew row with SkillId the leader's id and level its star, or
    /// null when there is none.
    /// </summary>
    private static TDStruct.skillnew FindSkill(int leaderId, int star)
    {
        foreach (TDStruct.skillnew skill in Tuner.Data.TDRoot.getTable("skillnew").GetAllStruct<TDStruct.skillnew>())
        {
            if (skill.SkillId == leaderId && skill.level == star)
            {
                return skill;
            }
        }
        return null;
    }

    public LeaderFamily getTeamType()
    {
        return m_leaderFamily;
    }

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        m_atkAccTime += delta;
        m_skillCDMgr.m_accTime += delta;
        if (IsDeath() || m_curState == UnitStateType.Disappear || m_calculateBattleInfo.GetIsStun() || m_calculateBattleInfo.GetIsImprision())
        {
            return;
        }
        if (m_target == null || m_target.IsDeath())
        {
            m_target = m_battleModule.GetUnitMgr().GetNearestEnemy(this);
            if (m_target == null)
            {
                return;
            }
        }

        Vector3 toTarget = m_target.LogicPos - LogicPos;
        float reach = (m_baseAtkDistance + m_calculateBattleInfo.AtkDistanceBuffNum) * (1 + m_calculateBattleInfo.AtkDistancePercent);
        if (toTarget.magnitude > reach)
        {
            _ChangeState(UnitStateType.Move);
            LogicDir = toTarget.normalized;
            float step = Mathf.Min(m_moveSpeed * (1 + m_calculateBattleInfo.MoveSpeedBuffPercent) * delta, toTarget.magnitude - reach);
            LogicPos += LogicDir * step;
            transform.position = LogicPos;
            return;
        }

        _ChangeState(UnitStateType.Attack);
        float atkInterval = m_battleUnitInfo.ATKSpeed / 1000f / (1 + m_calculateBattleInfo.AtkSpeedBuffPercent);
        if (m_atkAccTime < atkInterval)
        {
            return;
        }
        m_atkAccTime = 0;
        if (CanCastSkill())
        {
            CastSkill();
        }
        else
        {
            Attack();
        }
    }

    private void Attack()
    {
        AtkCalculator calculator = m_battleModule.GetAtkCalculator();
        bool isMiss = calculator.CalculateMiss(this, m_target);
        bool isBackAttack = false;
        bool isCritical = false;
        int hurt = 0;
        if (!isMiss)
        {
            hurt = (int)calculator.CalculateCommonAttackMaybeChangeData(this, m_target, ref isBackAttack, ref isCritical, LeaderName);
            m_target.BeAttacked();
        }
        calculator.AttackAndShow(UnitId, m_target.UnitId, isMiss, hurt, isBackAttack, isCritical, LeaderName);
        m_calculateBattleInfo.AddEnergy(1);
    }

    private bool CanCastSkill()
    {
        return m_skillData != null && m_aiSkill != null && !m_calculateBattleInfo.GetSkillSlient()
            && m_calculateBattleInfo.GetEnergy() >= m_skillData.Anger && m_skillCDMgr.m_accTime >= m_aiSkill.CD;
    }

    private void CastSkill()
    {
        m_calculateBattleInfo.AddEnergy(-m_skillData.Anger);
        m_skillCDMgr.m_accTime = 0;
        SingletonMgr.GetEventMgr().DispatchEvent((int)GameEvent.BEGIN_SPELL, NewCastEvt());
        BattleLogMgr.Log(UnitId + "(" + SideId + ") " + LeaderName + " casts " + m_skillData.SkillName);

        List<int> targets = m_battleModule.GetSkillMgr().GetSkillHelper().GetCastTargets(this, m_skillData);
        m_battleModule.GetCameraMgr().GetSkillCameraMgr().SkillMoveCameraToLookAtTeamPos(LogicPos, 0.5f);
        m_battleModule.GetBufferMgr().NewAddBuff(m_skillData, UnitId, targets, m_target.LogicPos, LogicDir);
    }

    private AfterCastSpellEvt NewCastEvt()
    {
        AfterCastSpellEvt evt = new AfterCastSpellEvt();
        evt.Init(UnitId);
        return evt;
    }
}
