/// <summary>
/// The tier of an advance level, from LeaderDataMgr.GetAdvanceQualityAndLevel.
/// </summary>
public enum AdvanceQuality
{
    QualityIron,
    QualitySliver,
    QualityGold,
}
