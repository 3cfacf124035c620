using UnityEngine;

/// <summary>
/// One box for sale (a reward_type 5 row) on the festival screen. Not brought in yet: only the
/// entries that the screen fills and refreshes it by; its view (ui/FourSacrifices/ShopItem) is not
/// shipped.
/// </summary>
public class FourSacrificesBuyItem : MonoBehaviour
{
    /// <summary>
    /// position counts the reward_type 5 rows from 1, in table order.
    /// </summary>
    public void SetData(TDStruct.FestivalActivity data, int position)
    {
    }

    /// <summary>
    /// Called when the event data (DataPool.m_fourSacrifices) changed.
    /// </summary>
    public void UpdateData()
    {
    }
}
