/// <summary>
/// Per-side flags for effects that may run only once per side in a battle.
/// </summary>
public class OnlyAuraEffectMsg
{
    public bool m_side1Summon;
    public bool m_side2Summon;
    public bool m_side1SummonBuild;
    public bool m_side2SummonBuild;
}
