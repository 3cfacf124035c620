//数值类型
public enum EffectNumType
{
    /// <summary>
    /// None (0) is the default for an unset field.
    /// </summary>
    None = 0,
    Num = 1,     //数值
    Percent = 2,     //百分比
}
