using UnityEngine;

/// <summary>
/// One box (a reward_type 5 row) on the festival screen: its title and price, and how many of the
/// login days that it asks for (reward_get) are taken.
/// </summary>
public class FourSacrificesBuyItem : MonoBehaviour
{
    private TDStruct.FestivalActivity m_data;
    private UILabel m_progress;

    /// <summary>
    /// position counts the reward_type 5 rows from 1, in table order.
    /// </summary>
    public void SetData(TDStruct.FestivalActivity data, int position)
    {
        m_data = data;
        GUtil.FindGameObjectInChildren("Lbel", transform).GetComponent<UILabel>().text = data.titile;
        GUtil.FindGameObjectInChildren("PriceLabel", transform).GetComponent<UILabel>().text = data.need_pay.ToString();
        m_progress = GUtil.FindGameObjectInChildren("LimitLabel", transform).GetComponent<UILabel>();
    }

    /// <summary>
    /// Called when the event data (DataPool.m_fourSacrifices) changed.
    /// </summary>
    public void UpdateData()
    {
        Msg.FourSacrifices data = SingletonMgr.GetDataPool().m_fourSacrifices;
        int taken = data == null ? 0 : data.LoginList.Count;
        m_progress.text = Mathf.Min(taken, m_data.reward_get) + "/" + m_data.reward_get;
    }
}
