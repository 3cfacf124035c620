//网络对战模式的状态
public enum NetModeState
{
    /// <summary>
    /// No values are given, so they run 0 to 3 in declaration order. Reordering changes them.
    /// </summary>
    None, //未知状态

    NoSendLoadingEnd, //还没有发送加载结束
    WaitingServerBegin, //等待服务器比赛开始
    Battleing, //战斗中
}
