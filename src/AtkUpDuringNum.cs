/// <summary>
/// Adds a flat attack change of m_param2 through AddAtkBuffNum and removes it by the stored id in
/// Reduce. A negative value on a unit immune to attack down makes the buffer ask m_buffMgr to
/// remove it instead. In that case m_isAdd stays false, so Reduce removes nothing at uninit.
/// </summary>
public class AtkUpDuringNum : BuffPropertyChangeBase
{
	private int m_propertyId;
	private bool m_isAdd;
	public AtkUpDuringNum()
	{
	}

	public override void Add (UnitBase desTeam)
	{
        if (m_bufferParam.m_param2 < 0 && desTeam.GetUnitBattleCalculateInfo().GetImmuneAtkDown())
        {
			m_buffMgr.RemoveBuffer (m_bufferId);
			return;
		}
		m_isAdd = true;
		m_propertyId = desTeam.GetUnitBattleCalculateInfo().AddAtkBuffNum(new UnitPropertyChange(m_srcTeamId, GetBufferType(), m_bufferParam.m_param2, m_bufferParam.m_skillName));
	}

	public override void Reduce (UnitBase desTeam)
	{
		if (m_isAdd) {
			desTeam.GetUnitBattleCalculateInfo().RemoveAtkBuffNum(m_propertyId);
		}
	}

}
