/// <summary>
/// One leader of a formation for a net PvP match: the leader, its place as ratios of the formation
/// area, and whether it is the main leader (the big home).
/// </summary>
public class LeaderMatchInfo
{
    public float ratioX;
    public float ratioY;
    public bool isBigHome;
    public Msg.LeaderInfo leaderInfo;
}
