namespace Msg
{
    /// <summary>
    /// Which formation a look-up of another player's line-up asks for.
    /// </summary>
    public enum FormationEnum
    {
        ATK = 1,
    }
}
