/// <summary>
/// Deals one hit when DelayHit runs. m_param1 is scaled by 1 plus the source's bonus for this
/// buffer type, so 100 with a 0.2 bonus becomes 120. The attack calculator turns that into damage
/// that may crit or miss, shows it, and marks the target as attacked.
/// </summary>
public class AtkImmediate : BufferBase
{
	public AtkImmediate()
	{
	}

	public override void DelayHit ()
	{
		UnitBase srcUnitBase = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcTeamId);
		UnitBase desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);

		bool isCrit = false;
		bool isMiss = false;

		float orginHurtAdd = m_bufferParam.m_param1;
		//受此类buff伤害增益
        orginHurtAdd *= 1 + srcUnitBase.GetUnitBattleCalculateInfo().GetBuffAddPer((int)GetBufferType());

        int hurt = (int)m_battleModule.GetAtkCalculator().CalculateSkillHurtMaybeChangeData(srcUnitBase, desTeam, orginHurtAdd, ref isCrit, ref isMiss, true);
		m_battleModule.GetAtkCalculator().SkillHurtAndShow(m_srcTeamId, DesTeamId, false, hurt, isCrit, isMiss, m_bufferParam.m_skillName, false);
		desTeam.BeAttacked(); 
	}
}
