/// <summary>
/// Opens the retinue screen on a panel.
/// </summary>
public class JumpRetinueData
{
    public RetinueUIManager.ERetinue CurrentPanel { get; set; }
}
