/// <summary>
/// A team's state changes as the rules ask for them; the param of a state is not used here.
/// </summary>
public class TeamStateMachine
{
    private UnitBase m_unit;

    public TeamStateMachine(UnitBase unit)
    {
        m_unit = unit;
    }

    public void ChangeState(UnitStateType state, object param)
    {
        m_unit._ChangeState(state);
    }
}
