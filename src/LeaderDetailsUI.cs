/// <summary>
/// The details panel of the leader screen. Its view is not shipped; the talent tips read talent
/// descriptions through GetLeaderUIMgr, and GetTalentSkillDes lives on the pool's LeaderDataMgr.
/// </summary>
public class LeaderDetailsUI : CMonoBehaviour
{
    public LeaderDataMgr GetLeaderUIMgr()
    {
        return SingletonMgr.GetDataPool().m_leaderDataMgr;
    }
}
