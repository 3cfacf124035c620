using System.Collections.Generic;

/// <summary>
/// The attack, arena (tournament) and cross-server arena formations, their retinues and the
/// master of each formation, from the login message.
/// </summary>
public class FormationDataMgr
{
    public List<Msg.Formation> AtkFormation = new List<Msg.Formation>();
    public List<Msg.Formation> RankFormation = new List<Msg.Formation>();
    public List<Msg.Formation> GlobalArenaFormation = new List<Msg.Formation>();
    public List<Msg.Bugy> AttackRetinue = new List<Msg.Bugy>();
    public List<Msg.Bugy> ArenaRetinue = new List<Msg.Bugy>();
    public int m_atkFormationMasterId;
    public int m_arenaFormationMasterId;
    public int m_crossFormationMasterId;

    /// <summary>
    /// True when the leader stands in the attack formation.
    /// </summary>
    public bool IsLeaderOnBattle(int leaderId)
    {
        if (AtkFormation != null)
        {
            for (int i = 0; i < AtkFormation.Count; i++)
            {
                if (AtkFormation[i].LeaderId == leaderId)
                {
                    return true;
                }
            }
        }
        return false;
    }
}
