/// <summary>
/// Heals the target once: when DelayHit runs or, if it never did, when the buffer is uninitialized.
/// m_hasActive makes the second trigger do nothing. The amount comes from m_param1 through the
/// attack calculator and may crit. Dead targets receive nothing.
/// </summary>
public class CureImmediate : BufferBase
{
	private bool m_hasActive;
	public CureImmediate()
	{
	}

	public override void DelayHit ()
	{
		if (!m_hasActive) {
			m_hasActive = true;
			Cure ();
		}
	}

	private void Cure()
	{
		UnitBase srcUnitBase = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcTeamId);
		UnitBase desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
		if (desTeam.IsDeath ()) {
			return;
		}

		bool isCrit = false;

		int hurt = (int)m_battleModule.GetAtkCalculator().CalculateSkillCureMaybeChangeData(srcUnitBase, desTeam, m_bufferParam.m_param1, ref isCrit);

		m_battleModule.GetAtkCalculator().SkillCureAndShow(m_srcTeamId, DesTeamId, hurt, isCrit, m_bufferParam.m_skillName);
	}

	public override void Uninit ()
	{
		base.Uninit ();

		if (!m_hasActive) {
			m_hasActive = true;
			Cure ();
		}
	}
}
