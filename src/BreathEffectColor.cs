/// <summary>
/// Glow colour a passive effect puts on the members of the unit it acts on.
/// </summary>
public enum BreathEffectColor
{
    None = 0,
    Red = 1,
    Write = 2,
}
