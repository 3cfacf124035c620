/// <summary>
/// A leader's entry in the player's lists. Only its element icon is used in this part.
/// </summary>
public class PlayerLeaderItem : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// The sprite of a leader table row's property (its element).
    /// </summary>
    public static string GetLeaderElementIcon(int property)
    {
        return UITools.GetLeaderElementSpriteName((LeaderElement)property);
    }
}
