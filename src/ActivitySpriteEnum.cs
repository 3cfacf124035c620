/// <summary>
/// The main-city buttons whose sprite ActivityDataMgr.GetActivitySpriteName chooses.
/// </summary>
public enum ActivitySpriteEnum
{
    Build_Activity,
}
