/// <summary>
/// One pending friend applicant in the friends screen's lists; its view is not shipped, so it only
/// keeps the applicant it was made for.
/// </summary>
public class ApplicantItem : CMonoBehaviour
{
    private Msg.FriendApplicant m_Data;

    public void Init(Msg.FriendApplicant data)
    {
        m_Data = data;
    }
}
