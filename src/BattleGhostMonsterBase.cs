/*
 * Runs a ghost monster unit whose single skill is gated by an anger meter and a cooldown. Init
 * builds the model and effect roots, attaches battle stats and reads the skill row from the
 * GhostMonsterAbility and skillnew tables. Each OnUpdate then refills anger, advances the cooldown
 * timer and ticks GhostMonsterSkillMgr. NetGhostMonsterSkill checks readiness before asking that
 * manager to cast. ShowTiger starts a timed phase that hides the monster's side, and restores it
 * when the time runs out or the unit set by SetTigerId dies.
 */
using System.Collections.Generic;
using UnityEngine;
using Tuner;
using Tuner.Data;
public class BattleGhostMonsterBase : UnitBase
{
    public float m_debugX;
    public float m_debugY;
    public float m_debugZ;
    public float m_ghostMonsterAngryRecoverySpeed;
    public float m_ghostMonsterAngryBase;
    public float m_ghostMonsterAngry;
    public float m_ghostMonsterAngryMax;
    public float m_ghostMonsterCdAccTimer;
    public float m_ghostMonsterSkillCD;
    public GhostMonsterType m_ghostMonsterType;
    private GhostMonsterSkillMgr m_ghostMonsterSkillMgr = new GhostMonsterSkillMgr();
    /// <summary>
    /// This unit is looked up on every frame of a tiger phase, and OnUpdate calls IsDeath on the
    /// result, so set it with SetTigerId before calling ShowTiger.
    /// </summary>
    private int m_tigerUnitId = 0;
    private bool m_showTiger = false;
    /// <summary>
    /// Tiger phase length in seconds; it is 5 until ShowTiger overwrites it.
    /// </summary>
    private float m_tigerDuringTime = 5f;
    private float m_tigerAccTime = 0f;
    public bool m_isMainGhostMonster = false;
    public BattleGhostMonsterBase()
    {
    }
    public void Init(BattleUnitInfo unitInfo, SideIdType sideId, int teamId, Vector3 pos, Vector3 dir, ModuleAstarBattle battleModule, GhostMonsterType type, bool isMainGhostMonster)
    {
        m_unitType = UnitType.GhostMonster;
        m_battleModule = battleModule;
        m_modelRoot = new GameObject("modelRoot");
        m_modelRoot.transform.parent = this.transform;
        m_effectRoot = new GameObject("effectRoot");
        m_effectRoot.transform.parent = this.transform;
        m_ghostMonsterType = type;
        m_calculateBattleInfo = this.gameObject.AddComponent<UnitBattleCalculateInfo>();
        m_calculateBattleInfo.Init(this, unitInfo);
        m_battleUnitInfo = unitInfo;
        UnitId = teamId;
        SideId = sideId;
        m_ghostMonsterSkillMgr.Init(this, m_battleModule);
        m_ghostMonsterAngryRecoverySpeed = unitInfo.m_ghostMonsterAngryRecoverySpeed;
        m_ghostMonsterAngryMax = GetGhostMonsterMaxAngry();
        // Base anger is a fraction of the max. Side1 reads the local function-building percent and
        // Side2 takes the opponent's from GetOtherAddSpiritAnimalMP. Any other side leaves the
        // base unchanged, which is 0 on a new object.
        if (sideId == SideIdType.Side1) {
            m_ghostMonsterAngryBase = m_ghostMonsterAngryMax * SingletonMgr.GetDataPool().m_buildDataMgr.GetFunctionBuildValuePercent(AssistBuildEffect.AddSpiritAnimalMP);
        } else if (sideId == SideIdType.Side2) {
            m_ghostMonsterAngryBase = m_ghostMonsterAngryMax * GetOtherAddSpiritAnimalMP();
        }
        // Starting anger adds a quarter of the max to the base. For example, max 100 and percent
        // 0.2 give a base of 20 and a start of 45, so the meter reaches full only through the
        // refill in OnUpdate.
        m_ghostMonsterAngry = m_ghostMonsterAngryBase + (m_ghostMonsterAngryMax * 0.25f);
        m_ghostMonsterSkillCD = GetGhostMonsterCD();
        // The timer starts equal to the cooldown, so the skill is off cooldown from the first
        // frame and only anger holds it back.
        m_ghostMonsterCdAccTimer = GetGhostMonsterCD();
        TDStruct.GhostMonsterAbility str = TDRoot.getTable("GhostMonsterAbility").GetStruct<TDStruct.GhostMonsterAbility>((int)m_ghostMonsterType);
        // The skill row id is Param1[0]*100 + Star + 1, the same formula the two getters below
        // use. For example, Param1[0] of 12 and Star of 2 give row 1203. Star's value at Init
        // fixes the row.
        m_skillData = TDRoot.getTable("skillnew").GetStruct<TDStruct.skillnew>((str.Param1[0] * 100) + Star + 1);
        m_isMainGhostMonster = isMainGhostMonster;
    }
    /// <summary>
    /// Returns 0 unless the attack info and both build lists exist and some block entry carries
    /// building id 24. Otherwise the result is the effectvalue of the last FunctionsBuild with id
    /// 24 whose level row is found.
    /// </summary>
    private float GetOtherAddSpiritAnimalMP()
    {
        float angryPercent = 0f;
        Msg.OtherPlayerAtkInfo info = m_battleModule.GetLogic().GetOtherAtkInfo();
        if (info != null && (object)info.BlockfunctionsBuilds != null && (object)info.FunctionsBuilds != null) {
            int blockId = 0;
            foreach (Msg.BlockFunctionsBuild bBuildCell in info.BlockfunctionsBuilds) {
                if (bBuildCell.FunctionsBuildId == 24) {
                    blockId = bBuildCell.BlockId;
                }
            }
            if (blockId != 0) {
                foreach (Msg.FunctionsBuild bBuildCell in info.FunctionsBuilds) {
                    if (bBuildCell.BuildId == 24) {
                        TDStruct.FunctionBuildLv functionBuildLvStr = ComplexDataMgr.GetFunctionBuildLvLis(bBuildCell.BuildId, bBuildCell.BuildLevel);
                        if (functionBuildLvStr != null) {
                            angryPercent = functionBuildLvStr.effectvalue;
                        }
                    }
                }
            }
        }
        return angryPercent;
    }
    private float GetGhostMonsterMaxAngry()
    {
        TDStruct.GhostMonsterAbility str = TDRoot.getTable("GhostMonsterAbility").GetStruct<TDStruct.GhostMonsterAbility>((int)m_ghostMonsterType);
        int skillId = (str.Param1[0] * 100) + Star + 1;
        TDStruct.skillnew skillData = TDRoot.getTable("skillnew").GetStruct<TDStruct.skillnew>(skillId);
        return skillData.Anger;
    }
    private float GetGhostMonsterCD()
    {
        TDStruct.GhostMonsterAbility str = TDRoot.getTable("GhostMonsterAbility").GetStruct<TDStruct.GhostMonsterAbility>((int)m_ghostMonsterType);
        int skillId = (str.Param1[0] * 100) + Star + 1;
        TDStruct.skillnew skillData = TDRoot.getTable("skillnew").GetStruct<TDStruct.skillnew>(skillId);
        return skillData.Cdtime;
    }
    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        // Anger refills only while the skill is off cooldown, so after ResetCoolDown the meter
        // stays frozen until the timer catches up.
        if (IsGhostMonsterCoolDown()) {
            m_ghostMonsterAngry += m_ghostMonsterAngryRecoverySpeed * delta;
            if (m_ghostMonsterAngry >= m_ghostMonsterAngryMax) {
                m_ghostMonsterAngry = m_ghostMonsterAngryMax;
            }
        }
        // Clamping the timer at the cooldown keeps GetLastCD at 0 rather than negative once the
        // skill is ready.
        m_ghostMonsterCdAccTimer += delta;
        if (m_ghostMonsterCdAccTimer >= m_ghostMonsterSkillCD) {
            m_ghostMonsterCdAccTimer = m_ghostMonsterSkillCD;
        }
        m_ghostMonsterSkillMgr.Update(delta);
        // The phase ends and the army reappears when the elapsed time reaches m_tigerDuringTime or
        // the looked-up tiger unit is dead.
        if (m_showTiger) {
            UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_tigerUnitId);
            m_tigerAccTime += delta;
            if (m_tigerAccTime >= m_tigerDuringTime) {
                m_showTiger = false;
                ShowArmy();
            } else if (unit.IsDeath()) {
                m_showTiger = false;
                ShowArmy();
            }
        }
    }
    public bool IsGhostMonsterAngryEnough()
    {
        return m_ghostMonsterAngry >= m_ghostMonsterAngryMax;
    }
    public bool IsGhostMonsterCoolDown()
    {
        return m_ghostMonsterCdAccTimer >= m_ghostMonsterSkillCD;
    }
    /// <summary>
    /// Returns the seconds left on cooldown; for example, CD 10 and timer 4 give 6, and the result
    /// is 0 once ready.
    /// </summary>
    public float GetLastCD()
    {
        return m_ghostMonsterSkillCD - m_ghostMonsterCdAccTimer;
    }
    public float GetCD()
    {
        return m_ghostMonsterSkillCD;
    }
    public void ResetGhostMonsterAngry()
    {
        m_ghostMonsterAngry = m_ghostMonsterAngryBase;
    }
    public void ResetCoolDown()
    {
        m_ghostMonsterCdAccTimer = 0;
    }
    /// <summary>
    /// The checks run in order: cooldown, full anger, silence, then battle pause, and the pause
    /// check also shows a prompt. This method only calls CastSkill and does not itself reset anger
    /// or the timer.
    /// </summary>
    public void NetGhostMonsterSkill()
    {
        Debug.Log("NetGhostMonsterSkill " + UnitId + " " + SideId);
        if (!IsGhostMonsterCoolDown()) {
            Debug.LogError("NetGhostMonsterSkill IsGhostMonsterCoolDown");
            return;
        }
        if (!IsGhostMonsterAngryEnough()) {
            Debug.LogError("NetGhostMonsterSkill IsGhostMonsterAngryEnough");
            return;
        }
        if (GetUnitBattleCalculateInfo().GhostMonsterSlient) {
            Debug.LogError("NetGhostMonsterSkill GhostMonsterSlient");
            return;
        }
        if (m_battleModule.GetTimeControl().IsPause()) {
            SingletonMgr.GetPop().PopPrompt("IsPause");
            Debug.LogError("NetGhostMonsterSkill IsPause");
            return;
        }
        m_ghostMonsterSkillMgr.CastSkill();
    }
    /// <summary>
    /// Every call restarts the phase timer, so a second ShowTiger runs a fresh phase with the new
    /// duration.
    /// </summary>
    public void ShowTiger(float duringTime)
    {
        m_tigerDuringTime = duringTime;
        m_showTiger = true;
        m_tigerAccTime = 0f;
        DisappearArmy();
    }
    public void SetTigerId(int unitId)
    {
        m_tigerUnitId = unitId;
    }
    /// <summary>
    /// Hides every living unit on this monster's side through ChangeDisappearState, and hides the
    /// left leader panel whichever side this is.
    /// </summary>
    void DisappearArmy()
    {
        Debug.Log("DisappearArmy");
        List<UnitBase> unitList = m_battleModule.GetUnitMgr().GetUnitList();
        foreach (UnitBase unit in unitList) {
            if (unit.SideId == this.SideId) {
                if (!unit.IsDeath()) {
                    unit.ChangeDisappearState();
                }
            }
        }
        if (m_battleModule.GetBattleUIMgr().m_leftLeaderPanel != null) {
            m_battleModule.GetBattleUIMgr().m_leftLeaderPanel.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Living units on this side return to Idle whatever state they held before the phase, and
    /// units that died meanwhile are skipped.
    /// </summary>
    void ShowArmy()
    {
        Debug.Log("ShowArmy");
        List<UnitBase> unitList = m_battleModule.GetUnitMgr().GetUnitList();
        foreach (UnitBase unit in unitList) {
            if (unit.SideId == this.SideId) {
                if (!unit.IsDeath()) {
                    unit._ChangeState(UnitStateType.Idle);
                }
            }
        }
        if (m_battleModule.GetBattleUIMgr().m_leftLeaderPanel != null) {
            m_battleModule.GetBattleUIMgr().m_leftLeaderPanel.gameObject.SetActive(true);
        }
    }
    public GhostMonsterSkillMgr GetGhostSkillMgr()
    {
        return m_ghostMonsterSkillMgr;
    }
}
