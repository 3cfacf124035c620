/// <summary>
/// The effects of the assist function buildings, by the FunctionBuildLv row's EffectID.
/// </summary>
public enum AssistBuildEffect
{
    AddSpiritAnimalMP = 24,
}
