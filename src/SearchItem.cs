/// <summary>
/// One recommended or searched player in the friends screen; its view is not shipped, so it only
/// keeps the player it was made for.
/// </summary>
public class SearchItem : CMonoBehaviour
{
    private Msg.SimplePlayer m_Data;

    public void Init(Msg.SimplePlayer data)
    {
        m_Data = data;
    }
}
