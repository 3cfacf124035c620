namespace Protocol
{
    /// <summary>
    /// The model type of a member's battle model. Mode one has no memberModel rows of its own and
    /// shares mode two's.
    /// </summary>
    public enum BuildBattleType
    {
        BuildBattleModeOne = 1,
        BuildBattleModeTwo = 2,
    }
}
