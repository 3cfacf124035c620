//族长品质数据结构
public enum LeaderQuality
{
    /// <summary>
    /// Unlike GiftQuality, SPlus takes the value 4, so SS becomes 5.
    /// </summary>
    None = 0,
    B = 1,
    A = 2,
    S = 3,
    SPlus = 4,
    SS = 5,
}
