/// <summary>
/// Activity types of the aspire activity (AspireActivity.Type) that the main city's button checks:
/// its stage 2 waits until these three are finished.
/// </summary>
public enum ELiZhiZhuan
{
    ERare = 1,
    ERecruit = 3,
    EForge = 4,
}
