public enum NormalOrFirst
{
    /// <summary>
    /// Implicit values: None 0, Normal 1, First 2.
    /// </summary>
    None,
    Normal, //通常
    First, //首次
}
