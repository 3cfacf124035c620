using System.Collections.Generic;

/// <summary>
/// The login screen's test entries into a battle. They run offline and before any login, so there
/// is no formation: each side fights the leaders of the ai_leader rows at their level, in a line.
/// </summary>
public class TestBattleHelper
{
    public void SingleGame()
    {
        SingletonMgr.GetProcedureMgr().Active(SingletonMgr.GetAstarBattleProcedure(), GetAiLeaderMatchList());
    }

    public void NetPvpTest()
    {
        SingletonMgr.GetProcedureMgr().Active(SingletonMgr.GetAstarBattleProcedure(), GetAiLeaderMatchList());
    }

    private List<LeaderMatchInfo> GetAiLeaderMatchList()
    {
        TDStruct.ai_leader[] rows = Tuner.Data.TDRoot.getTable("ai_leader").GetAllStruct<TDStruct.ai_leader>();
        List<LeaderMatchInfo> leaderMatchList = new List<LeaderMatchInfo>();
        for (int i = 0; i < rows.Length; i++)
        {
            LeaderMatchInfo matchInfo = new LeaderMatchInfo();
            matchInfo.ratioX = 0.5f;
            matchInfo.ratioY = (i + 1f) / (rows.Length + 1);
            matchInfo.leaderInfo = new Msg.LeaderInfo();
            matchInfo.leaderInfo.Id = rows[i].LeaderId;
            matchInfo.leaderInfo.LeaderLevel = rows[i].LeaderLevel;
            matchInfo.leaderInfo.Star = rows[i].star;
            leaderMatchList.Add(matchInfo);
        }
        return leaderMatchList;
    }
}
