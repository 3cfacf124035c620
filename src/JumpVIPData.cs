/// <summary>
/// Opens the VIP or recharge screen on a panel; Index is the VIP level the VIP panel shows.
/// </summary>
public class JumpVIPData
{
    public VIPUIManager.EVIP CurrentPanel { get; set; }

    public int Index { get; set; }
}
