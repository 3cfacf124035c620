using UnityEngine;

/// <summary>
/// One drop chance (a reward_type 2 to 4 row) on the festival screen. Not brought in yet: only
/// the entry that the screen fills it by; its view (ui/FourSacrifices/DropItem) is not shipped.
/// </summary>
public class FourSacrificesDropItem : MonoBehaviour
{
    public void SetData(TDStruct.FestivalActivity data)
    {
    }
}
