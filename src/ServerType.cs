/// <summary>
/// Which server answered a cross-server request (the ServerType field of the cross arena replies):
/// the base server, which holds the data, or the center server, which only relays.
/// </summary>
public enum ServerType
{
    BASE = 1,
    CENTER = 2,
}
