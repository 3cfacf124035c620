/*
 * Removes every Awaken table row whose Show field is 0, removing by LeaderID, and keeps rows with
 * any other value.
 */
using Tuner.Data;
using Tuner.Resource;

class ChannelSpecialMgr
{
    public static void Init()
    {
        TDStruct.Awaken[] tds = TDRoot.getTable("Awaken").GetAllStruct<TDStruct.Awaken>();
        foreach (var item in tds)
        {
            if (item.Show == 0)
            {
                TDRoot.getTable("Awaken").RemoveStruct(item.LeaderID);
            }
        }
    }
}
