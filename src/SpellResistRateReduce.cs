/// <summary>
/// Works like SpellResistRateAdd but registers the negated value, so an m_param2 of 0.1 registers
/// -0.1 until Reduce removes that entry by id.
/// </summary>
public class SpellResistRateReduce : BuffPropertyChangeBase
{
	private int m_propertyId;

	public SpellResistRateReduce()
	{
	}

	public override void Add (UnitBase desTeam)
	{
		m_propertyId = desTeam.GetUnitBattleCalculateInfo ().AddSpellResistRate (new UnitPropertyChange(m_srcTeamId, GetBufferType(), -m_bufferParam.m_param2, m_bufferParam.m_skillName));
	}

	public override void Reduce (UnitBase desTeam)
	{
		desTeam.GetUnitBattleCalculateInfo ().RemoveSpellResistRate (m_propertyId);
	}

}
