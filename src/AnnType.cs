/// <summary>
/// The four activities of the anniversary screen.
/// </summary>
public enum AnnType
{
    Activity1 = 1,
    Activity2 = 2,
    Activity3 = 3,
    Activity4 = 4,
}
