using System.Collections.Generic;

/// <summary>
/// The spirit beast's skill, its skillnew row from its GhostMonsterAbility: cast on its own once
/// its rage is full and its cooldown has passed, unless it is silenced. A cast empties the rage to
/// its base, restarts the cooldown and adds the skill's buffs.
/// </summary>
public class GhostMonsterSkillMgr
{
    private BattleGhostMonsterBase m_ghostMonster;
    private ModuleAstarBattle m_battleModule;

    public void Init(BattleGhostMonsterBase ghostMonster, ModuleAstarBattle battleModule)
    {
        m_ghostMonster = ghostMonster;
        m_battleModule = battleModule;
    }

    public void Update(float delta)
    {
        if (m_ghostMonster.IsGhostMonsterAngryEnough() && m_ghostMonster.IsGhostMonsterCoolDown()
            && !m_ghostMonster.GetUnitBattleCalculateInfo().GhostMonsterSlient)
        {
            CastSkill();
        }
    }

    public void CastSkill()
    {
        TDStruct.skillnew skillData = m_ghostMonster.GetSkillData();
        m_ghostMonster.ResetGhostMonsterAngry();
        m_ghostMonster.ResetCoolDown();
        AfterCastSpellEvt evt = new AfterCastSpellEvt();
        evt.Init(m_ghostMonster.UnitId);
        SingletonMgr.GetEventMgr().DispatchEvent((int)GameEvent.BEGIN_SPELL, evt);
        BattleLogMgr.Log("spirit beast " + m_ghostMonster.UnitId + "(" + m_ghostMonster.SideId + ") casts " + skillData.SkillName);
        List<int> targets = m_battleModule.GetSkillMgr().GetSkillHelper().GetCastTargets(m_ghostMonster, skillData);
        m_battleModule.GetBufferMgr().NewAddBuff(skillData, m_ghostMonster.UnitId, targets, m_ghostMonster.LogicPos, m_ghostMonster.LogicDir);
    }
}
