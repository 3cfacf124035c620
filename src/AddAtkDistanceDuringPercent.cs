/// <summary>
/// Raises the target's AtkDistancePercent by m_param2 while active, and Reduce subtracts the same
/// value, so 0.2 added is 0.2 removed.
/// </summary>
public class AddAtkDistanceDuringPercent : BuffPropertyChangeBase
{
	public AddAtkDistanceDuringPercent ()
	{
	}

	public override void Add (UnitBase desTeam)
	{
		desTeam.GetUnitBattleCalculateInfo ().AtkDistancePercent += m_bufferParam.m_param2;
	}

	public override void Reduce (UnitBase desTeam)
	{
		desTeam.GetUnitBattleCalculateInfo ().AtkDistancePercent -= m_bufferParam.m_param2;
	}
}
