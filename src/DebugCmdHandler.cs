/// <summary>
/// The general handler of debug command words that CmdUiMgr does not know itself. No command word
/// is handled in this fragment, so every word is unknown and gets no answer (null).
/// </summary>
public static class DebugCmdHandler
{
    public static Msg.DebugCommand _HandleCommand(string command, object param)
    {
        return null;
    }
}
