/// <summary>
/// The family war state from the login message.
/// </summary>
public class FamilyDataMgr
{
    public Msg.FamilyWar m_FamilyWar;
}
