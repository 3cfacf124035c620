/// <summary>
/// Raid dungeon chapters. DataPool creates it; no member is called yet.
/// </summary>
public class RaidDungeonsChapterData
{
}
