using System.Collections.Generic;
using System.IO;
using Tuner.Data;

/// <summary>
/// The sign-in tab of the reward screen: one SignInItem per Sign_reward row of the server's month.
/// The login reply carries no sign-in count, so the first day shows as the one to take; the server
/// decides which day a claim pays and refuses a second claim on one day.
/// </summary>
public class SignInUIManager : CMonoBehaviour
{
    private UIGrid m_Grid;
    private SignInItem m_Claiming;

    void Awake()
    {
        InitRely();
    }

    void Start()
    {
        SingletonMgr.GetEventMgr().addEventCallBack((int)ServerResponseMsgType.MSG_ResponseSignInRewardS2C, SignInCallback);
    }

    void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)ServerResponseMsgType.MSG_ResponseSignInRewardS2C, SignInCallback);
    }

    public override void InitRely()
    {
        m_Grid = GUtil.FindGameObjectInChildren("SignInGrid", transform).GetComponent<UIGrid>();
    }

    public void Init(RewardUIManager obj)
    {
        UITools.ClearList(m_Grid.transform);
        int month = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime()).Month;
        List<TDStruct.Sign_reward> rows = new List<TDStruct.Sign_reward>(TDRoot.getTable("Sign_reward").GetAllStruct<TDStruct.Sign_reward>());
        rows.RemoveAll(row => row.Month != month);
        rows.Sort((a, b) => a.Times.CompareTo(b.Times));
        for (int i = 0; i < rows.Count; i++)
        {
            SignInItem item = UITools.InstantiateGameObject("ui/Reward/SignInItem", m_Grid.transform).AddComponent<SignInItem>();
            item.Init(i == 0 ? ESignInState.enCanGet : ESignInState.enCannotGet, rows[i], this);
        }
        m_Grid.Reposition();
    }

    /// <summary>
    /// A day's Get button claims through here. The claim's request goes under its reply's id, as
    /// the month card's and free dinner's do; its body is empty.
    /// </summary>
    public void SignIn(SignInItem item)
    {
        m_Claiming = item;
        SingletonMgr.GetClient().SendMessage((int)ServerResponseMsgType.MSG_ResponseSignInRewardS2C, new MemoryStream());
    }

    /// <summary>
    /// The global handler shows and applies the reward; the claimed day turns taken.
    /// </summary>
    void SignInCallback(int id, object value)
    {
        Msg.SignInRewardS2C msg = Msg.SignInRewardS2C.Deserialize(new MemoryStream(value as byte[]));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK && m_Claiming != null)
        {
            m_Claiming.SetState(ESignInState.enGot);
        }
    }
}
