/// <summary>
/// The world-map area that a battle is entered from (IntoAreaParam); no code names a member yet.
/// </summary>
public enum AreaType
{
}
