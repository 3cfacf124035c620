/// <summary>
/// The login screen's test entries into a battle. They enter the battle procedure that
/// SingletonMgr holds; the battle and its scene are not part of this build, so ProcedureMgr
/// reports that there is none.
/// </summary>
public class TestBattleHelper
{
    public void SingleGame()
    {
        SingletonMgr.GetProcedureMgr().Active(SingletonMgr.GetAstarBattleProcedure(), null);
    }

    public void NetPvpTest()
    {
        SingletonMgr.GetProcedureMgr().Active(SingletonMgr.GetAstarBattleProcedure(), null);
    }
}
