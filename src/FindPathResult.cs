/// <summary>
/// Path search outcomes; implicit values run from None = 0 upward.
/// </summary>
public enum FindPathResult
{
    None,
    FindPathResult_OnTheWay,
    FindPathResult_Arrived,
    FindPathResult_Blocked,
    FindPathResult_NoCpu,
}
