using UnityEngine;

/// <summary>
/// The info panel of a league member's cell: the member's row, from the league's member list.
/// </summary>
public class CellInfoUILeagueMemberDef : MonoBehaviour
{
    public void Init(GlobalWarCell cellInfo, GlobalWarUiMgr uiMgr)
    {
        Msg.LeagueInfo league = SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo;
        Msg.SimplePlayerLeagueInfo member = league == null ? null : league.Members.Find(m => m.SimplePlayer.UId == cellInfo.GetPlayerUId());
        if (member != null)
        {
            GameObject item = UITools.InstantiateGameObject("ui/League/LeagueMemberInfoItem", GUtil.FindGameObjectInChildren("memberPos", transform).transform);
            item.AddComponent<LeagueMemberInfoItem>().Init(member, 0);
        }
    }
}
