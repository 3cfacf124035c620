using UnityEngine;

/// <summary>
/// One day's login reward (a reward_type 1 row) on the festival screen: its title, and a mark once
/// the day is taken.
/// </summary>
public class FourSacrificesItem : MonoBehaviour
{
    private UILabel m_name;
    private GameObject m_geted;

    private void Awake()
    {
        m_name = GUtil.FindGameObjectInChildren("Lbel", transform).GetComponent<UILabel>();
        m_geted = GUtil.FindGameObjectInChildren("Geted", transform);
        m_geted.SetActive(false);
    }

    public void SetData(TDStruct.FestivalActivity data)
    {
        m_name.text = data.titile;
    }

    public void SetSate(FourSacrificesItemState state)
    {
        m_geted.SetActive(state == FourSacrificesItemState.Geted);
    }
}
