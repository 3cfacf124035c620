/// <summary>
/// Kinds of framed icon for UITools.GetSpriteNameFormTypeAndQulity ("kuang_" + kind + "_" + quality).
/// </summary>
public enum eSpriteType
{
    LeaderIconSprite = 1,
}
