/// <summary>
/// The buff row's BuffResultType: how a new buff meets an old one and the target's resistance.
/// </summary>
public enum BuffResultType
{
    None = 0,
    Stack = 1,
    Spell = 2,
    Control = 3,
}
