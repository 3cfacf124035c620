/// <summary>
/// Reward request ids of the month card and free dinner panels; both bodies are empty.
/// </summary>
public enum MessageID
{
    Op_MonthCardRewardReq = ServerResponseMsgType.MSG_ResponsePlayerBuyMonthCardS2C,
    Op_FreeDinnerRewardReq = ServerResponseMsgType.MSG_ResponseTakeDinnerRewardS2C,
}

namespace Protocol
{
    /// <summary>
    /// Message ids of the debug console; MSG_CS_LOG carries a Msg.ClientLog.
    /// </summary>
    public enum MessageID
    {
        MSG_CS_LOG = Msg.CmdEnum.ClientLog,
    }
}
