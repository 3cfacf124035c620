using System.Collections.Generic;

/// <summary>
/// The cross-server arena: the player's entry, the opponents, the rank lists and the battle
/// record, each as its last reply carried it.
/// </summary>
public class GlobalArenaDataMgr
{
    /// <summary>
    /// Id of the cross-server arena's module in DataPool.m_ServerActivityTimeModule.
    /// </summary>
    public const int GlobalArenaActivityId = 15;

    public Msg.PlayerCrossDress m_PlayerCrossDressInfo;
    public long mCrossDressTime;
    public Msg.CrossDressRankInfo mCrossDressRankInfo;
    public List<Msg.CrossDressRankInfo> mCrossDressRankListInfo;
    public List<Msg.CrossDressRankInfo> mCrossHistoryRankInfo;
    public List<int> mHistoryMeRank;
    public Msg.CrossDressBattleInfo mCrossDressBattleInfo;
    /// <summary>
    /// Set when the player's rank changed in a push, so the screen fetches its data again.
    /// </summary>
    public bool m_isNeedCheckUpdateData;
    /// <summary>
    /// How many times HttpClient has polled the centre server for the current request.
    /// </summary>
    public int mLinkNum;

    /// <summary>
    /// The arena's time module, or null when the server sent none.
    /// </summary>
    public static Msg.ServerActivityTimeModule GetGlobalArenaActivityOpenInfo()
    {
        List<Msg.ServerActivityTimeModule> modules = SingletonMgr.GetDataPool().m_ServerActivityTimeModule;
        if (modules != null)
        {
            for (int i = 0; i < modules.Count; i++)
            {
                if (modules[i].Id == GlobalArenaActivityId)
                {
                    return modules[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Whether an arena reward waits to be claimed, for the main city's badge. The player's entry
    /// (m_PlayerCrossDressInfo) carries only the avatar and the rank, no reward state, so none is
    /// known to wait.
    /// </summary>
    public static bool SetRewardRemind()
    {
        return false;
    }
}
