/// <summary>
/// Opens another player's profile. The profile screen and its request are not in the project, so
/// Init keeps what was asked for: whose profile, how the viewer relates to them, where the request
/// came from and which formation to show.
/// </summary>
public class GetPlayInfo
{
    private int m_Uid;
    private PlayerRelationship m_Relationship;
    private PlayerFromType m_FromType;
    private Msg.FormationEnum m_Formation;

    public void Init(int uid, PlayerRelationship relationship, PlayerFromType fromType, Msg.FormationEnum formation)
    {
        m_Uid = uid;
        m_Relationship = relationship;
        m_FromType = fromType;
        m_Formation = formation;
    }
}
