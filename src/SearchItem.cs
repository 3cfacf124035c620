/// <summary>
/// One recommended or searched player in the friends screen: it shows the player's name, and its add
/// button applies to be the player's friend. Once the player's uid is in m_MyApplicantList (from
/// login or the apply reply), the row shows Applied instead of the button.
/// </summary>
public class SearchItem : CMonoBehaviour
{
    private Msg.SimplePlayer m_Data;

    private UnityEngine.GameObject btn_Add;

    private UnityEngine.GameObject obj_Applied;

    public void Init(Msg.SimplePlayer data)
    {
        m_Data = data;
        GUtil.FindGameObjectInChildren("lbl_Name", transform).GetComponent<UILabel>().text = data.UName;
        btn_Add = GUtil.FindGameObjectInChildren("btn_Add", transform);
        obj_Applied = GUtil.FindGameObjectInChildren("Applied", transform);
        btn_Add.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickAdd));
        // The apply reply's own handler stores the list first, having been added at start-up.
        SingletonMgr.GetEventMgr().addEventCallBack((int)ServerResponseMsgType.MSG_ResponseAddFriendsPlayerS2C, OnApplyReply);
        ShowApplied();
    }

    private void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)ServerResponseMsgType.MSG_ResponseAddFriendsPlayerS2C, OnApplyReply);
    }

    private void OnApplyReply(int id, object value)
    {
        ShowApplied();
    }

    private void ShowApplied()
    {
        bool applied = SingletonMgr.GetDataPool().m_friendDataMgr.m_MyApplicantList.Contains(m_Data.UId);
        btn_Add.SetActive(!applied);
        obj_Applied.SetActive(applied);
    }

    private void ClickAdd()
    {
        Msg.AddFriendsPlayer msg = new Msg.AddFriendsPlayer();
        msg.TargetUid = m_Data.UId;
        System.IO.MemoryStream stream = new System.IO.MemoryStream();
        Msg.AddFriendsPlayer.Serialize(stream, msg);
        SingletonMgr.GetClient().SendMessage((int)ServerResponseMsgType.MSG_ResponseAddFriendsPlayerS2C, stream);
    }
}
