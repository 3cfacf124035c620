//士兵模型类型
public enum MemberModelType
{
    /// <summary>
    /// None is 0; ModelB through ModelS2 take the values 1 to 5.
    /// </summary>
    None = 0,
    ModelB = 1,
    ModelA1 = 2,
    ModelA2 = 3,
    ModelS1 = 4,
    ModelS2 = 5,
}
