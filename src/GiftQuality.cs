public enum GiftQuality
{
    /// <summary>
    /// Grades rise from B (1) to SS (4). Note that SS here is 4, while in LeaderQuality SS is 5.
    /// </summary>
    None = 0,
    B = 1, //B
    A = 2, //A
    S = 3, //S
    SS = 4, //SS
}
