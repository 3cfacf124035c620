/// <summary>
/// A battle's result: the winning side and the damage each side dealt.
/// </summary>
public class BattleResultData
{
    public SideIdType m_winSide;
    public int m_side1Hurt;
    public int m_side2Hurt;

    public void AddHurt(SideIdType sideId, int hurt)
    {
        if (sideId == SideIdType.Side1)
        {
            m_side1Hurt += hurt;
        }
        else
        {
            m_side2Hurt += hurt;
        }
    }
}
