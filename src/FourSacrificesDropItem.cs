using UnityEngine;

/// <summary>
/// One drop chance (a reward_type 2 to 4 row) on the festival screen: its title.
/// </summary>
public class FourSacrificesDropItem : MonoBehaviour
{
    public void SetData(TDStruct.FestivalActivity data)
    {
        GUtil.FindGameObjectInChildren("Lbel", transform).GetComponent<UILabel>().text = data.titile;
    }
}
