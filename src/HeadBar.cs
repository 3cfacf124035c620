using UnityEngine;

/// <summary>
/// One resource of a screen's head bar (the ui/build/coin view and the like): its "num" label
/// shows the player's amount, refreshed every frame so it follows every change of the data.
/// </summary>
public abstract class HeadBar : MonoBehaviour
{
    private UILabel m_num;

    protected abstract int GetNum();

    void Awake()
    {
        m_num = GUtil.FindGameObjectInChildren("num", transform).GetComponent<UILabel>();
    }

    void Update()
    {
        m_num.text = GetNum().ToString();
    }
}
