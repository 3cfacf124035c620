/// <summary>
/// Registers m_param2 as a spell hurt reduction percent on the target, stores the id it gets back,
/// and later removes just that entry by that id.
/// </summary>
public class AddReduceSpellHurtPercent : BuffPropertyChangeBase
{
	private int m_propertyId;
	public AddReduceSpellHurtPercent()
	{
	}

	public override void Add (UnitBase desTeam)
	{
		m_propertyId = 
			desTeam.GetUnitBattleCalculateInfo ().AddReduceSpellHurtPercent (new UnitPropertyChange(m_srcTeamId, GetBufferType(), m_bufferParam.m_param2, m_bufferParam.m_skillName));
	}

	public override void Reduce (UnitBase desTeam)
	{
		desTeam.GetUnitBattleCalculateInfo ().RemoveReduceSpellHurtPercent (m_propertyId);
	}
}
