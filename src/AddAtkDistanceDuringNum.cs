/// <summary>
/// Adds m_param2 to the target's AtkDistanceBuffNum in Add and subtracts the same amount in Reduce,
/// so the pair cancels out.
/// </summary>
public class AddAtkDistanceDuringNum : BuffPropertyChangeBase
{
	public AddAtkDistanceDuringNum ()
	{
	}

	public override void Add (UnitBase desTeam)
	{
		desTeam.GetUnitBattleCalculateInfo ().AtkDistanceBuffNum += m_bufferParam.m_param2;
	}

	public override void Reduce (UnitBase desTeam)
	{
		desTeam.GetUnitBattleCalculateInfo ().AtkDistanceBuffNum -= m_bufferParam.m_param2;
	}

}
