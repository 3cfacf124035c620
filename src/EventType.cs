/// <summary>
/// Event id that TaskUIManager listens to; numbered in its own block from 1301.
/// </summary>
public enum EventType
{
    ECT_Global = 1301,
}
