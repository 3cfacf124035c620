using Tuner.Data;

/// <summary>
/// Entry checks of the dungeon's screens.
/// </summary>
public static class DonjonUIControl
{
    /// <summary>
    /// The bag opens once building 1 reaches the level in default_value 170, as the main city's bag
    /// lock shows; otherwise reason is the message to show.
    /// </summary>
    public static bool IsCanEnterBag(ref string reason)
    {
        TDStruct.default_value unlock = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(170);
        int buildingLevel = SingletonMgr.GetDataPool().m_buildDataMgr.GetBuildingLevel(1);
        if (unlock == null || unlock.value <= buildingLevel)
        {
            return true;
        }
        reason = MultiLanguageUtil.ConvertLanguage("主城等级") + unlock.value + MultiLanguageUtil.ConvertLanguage("级开启");
        return false;
    }
}
