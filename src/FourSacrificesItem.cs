using UnityEngine;

/// <summary>
/// One day's login reward (a reward_type 1 row) on the festival screen. Not brought in yet: only
/// the entries that the screen fills it by; its view (ui/FourSacrifices/DayItem) is not shipped.
/// </summary>
public class FourSacrificesItem : MonoBehaviour
{
    public void SetData(TDStruct.FestivalActivity data)
    {
    }

    public void SetSate(FourSacrificesItemState state)
    {
    }
}
