using UnityEngine;

/// <summary>
/// One reward icon (the view at GameConfig.RewardItemPath) with the reward's count.
/// </summary>
public class RewardItemInfo : MonoBehaviour
{
    /// <summary>
    /// showNum is false for an icon that stands for no quantity, such as a leader. The other three
    /// flags are false or left out at every call in the project, and the icon has nothing they
    /// would turn on.
    /// </summary>
    public void Init(IconData data, bool showNum, bool flag2 = false, bool flag3 = false, bool flag4 = false)
    {
        UILabel num = GUtil.FindGameObjectInChildren("Num", transform).GetComponent<UILabel>();
        num.text = data.Num.ToString();
        num.gameObject.SetActive(showNum);
    }
}
