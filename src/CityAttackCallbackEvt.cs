/// <summary>
/// Wraps a battle result and two record strings in one event payload. The constructor stores all
/// three arguments as given, with no null checks.
/// </summary>
public class CityAttackCallbackEvt
{
    /// <summary>
    /// 战斗结果的data
    /// </summary>
    public BattleResultData m_rewardData;
    public string m_recordParam1;
    public string m_recordParam2;

    public CityAttackCallbackEvt(BattleResultData rewardData,
        string recordParam1,
        string recordParam2)
    {
        m_rewardData = rewardData;
        m_recordParam1 = recordParam1;
        m_recordParam2 = recordParam2;
    }


}
