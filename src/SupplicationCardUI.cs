using UnityEngine;

/// <summary>
/// The cards that a prayer (draw) gave, shown over the summoning screen. Not brought in yet: only
/// the entry that the screen opens it by; its view is not shipped.
/// </summary>
public class SupplicationCardUI : MonoBehaviour
{
    public void Init2(Msg.SwearHeroSacrificeS2C info, int index)
    {
    }
}
