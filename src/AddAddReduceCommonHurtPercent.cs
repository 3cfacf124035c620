/// <summary>
/// While active, registers m_param2 as a common hurt reduction percent on the target through
/// AddReduceCommonHurtPercent, keeps the returned id, and removes exactly that entry by id in
/// Reduce.
/// </summary>
public class AddAddReduceCommonHurtPercent : BuffPropertyChangeBase
{
	private int m_propertyId;
	public AddAddReduceCommonHurtPercent()
	{
	}

	public override void Add (UnitBase desTeam)
	{
		m_propertyId = desTeam.GetUnitBattleCalculateInfo ().AddReduceCommonHurtPercent (new UnitPropertyChange(m_srcTeamId, GetBufferType(), m_bufferParam.m_param2, m_bufferParam.m_skillName));
	}

	public override void Reduce (UnitBase desTeam)
	{
		desTeam.GetUnitBattleCalculateInfo ().RemoveReduceCommonHurtPercent (m_propertyId);
	}
}
