/// <summary>
/// FunctionBuildID values of the assist buildings that LeaderDataMgr tests by name. Each member's
/// value is the number in its name.
/// </summary>
public enum FunctionBuildType
{
    Function125 = 125,
    Function126 = 126,
    Function128 = 128,
    Function129 = 129,
}
