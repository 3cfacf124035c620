/// <summary>
/// Base for buffers that change a unit property for their whole lifetime. DelayHit looks up the
/// target and calls Add, and Uninit calls Reduce on the target before the base cleanup. Subclasses
/// override both, and Reduce has to undo whatever Add did.
/// </summary>
public class BuffPropertyChangeBase : BufferBase
{
	public BuffPropertyChangeBase()
	{
	}

	public override void DelayHit ()
	{
		UnitBase desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
		UnitBase srcUnitBase = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcTeamId);

		if (m_bufferParam.m_param2 < 0) {
			Add (desTeam);
		} else {
			Add (desTeam);
		}
	}

	public override void Uninit ()
	{
		UnitBase desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
		Reduce (desTeam);

		base.Uninit ();
	}

	public virtual void Add(UnitBase desTeam)
	{
		
	}

	public virtual void Reduce(UnitBase desTeam)
	{
		
	}
}
