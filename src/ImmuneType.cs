/// <summary>
/// The buff row's immuneType: a debuff that ImmuneDebuff keeps off.
/// </summary>
public enum ImmuneType
{
    None = 0,
    Debuff = 1,
}
