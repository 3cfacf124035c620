/// <summary>
/// Payloads keyed by team id: a spell-cast event, and a skill circle event that adds a show flag.
/// </summary>
class EventCastSpell
{
    public int m_teamId;
    public EventCastSpell(int teamId)
    {
        m_teamId = teamId;
    }
}

class EventSkillCircleYellow
{
    public int m_teamId;
    public bool m_isShow;
    public EventSkillCircleYellow(int teamId, bool isShow)
    {
        m_teamId = teamId;
        m_isShow = isShow;
    }
}
