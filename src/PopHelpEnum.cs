/// <summary>
/// Des_Help rows opened through PopMgr.PopHelp; the world-time help is the row the war map's time
/// help opens (40).
/// </summary>
public enum PopHelpEnum
{
    enWorldTime = 40,
}
