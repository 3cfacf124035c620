/// <summary>
/// Adds m_param2 to the target's spell resist rate through AddSpellResistRate, keeps the returned
/// id, and removes that entry by id in Reduce.
/// </summary>
public class SpellResistRateAdd : BuffPropertyChangeBase
{
	private int m_propertyId;
	public SpellResistRateAdd()
	{
	}

	public override void Add (UnitBase desTeam)
	{
		m_propertyId = desTeam.GetUnitBattleCalculateInfo ().AddSpellResistRate (new UnitPropertyChange(m_srcTeamId, GetBufferType(), m_bufferParam.m_param2, m_bufferParam.m_skillName));
	}

	public override void Reduce (UnitBase desTeam)
	{
		desTeam.GetUnitBattleCalculateInfo ().RemoveSpellResistRate (m_propertyId);
	}
}
