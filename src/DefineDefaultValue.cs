/// <summary>
/// Row ids of the default_value table that the code names.
/// </summary>
public enum DefineDefaultValue
{
    JunChenFenLu = 2,
}
