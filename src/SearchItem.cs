/// <summary>
/// One recommended or searched player in the friends screen: it shows the player's name and keeps
/// the player it was made for.
/// </summary>
public class SearchItem : CMonoBehaviour
{
    private Msg.SimplePlayer m_Data;

    public void Init(Msg.SimplePlayer data)
    {
        m_Data = data;
        GUtil.FindGameObjectInChildren("lbl_Name", transform).GetComponent<UILabel>().text = data.UName;
    }
}
