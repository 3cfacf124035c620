/// <summary>
/// The kind of battle the city is entered back from (IntoBuildParam); no code names a member yet.
/// </summary>
public enum BattleType
{
}
