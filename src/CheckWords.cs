/// <summary>
/// Checks a name the player typed against the blackword table. Each check returns the message to
/// show, or null when the name may be used.
/// </summary>
public static class CheckWords
{
    public static string CheckLeagueName(string name)
    {
        return CheckBlackWords(name);
    }

    /// <summary>
    /// A player's name is never empty, so an empty one is refused before the blackword check.
    /// </summary>
    public static string CheckPlayerName(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return MultiLanguageUtil.ConvertLanguage("名字不能为空");
        }
        return CheckBlackWords(name);
    }

    private static string CheckBlackWords(string name)
    {
        Tuner.Data.TDTableReader table = Tuner.Data.TDRoot.getTable("blackword");
        if (table == null || string.IsNullOrEmpty(name))
        {
            return null;
        }
        foreach (TDStruct.blackword row in table.GetAllStruct<TDStruct.blackword>())
        {
            if (!string.IsNullOrEmpty(row.words) && name.Contains(row.words))
            {
                return MultiLanguageUtil.ConvertLanguage("名字中含有屏蔽字");
            }
        }
        return null;
    }
}
