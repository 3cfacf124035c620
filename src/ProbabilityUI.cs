using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The popup that lists the draw and drop chances of an event. Not brought in yet: only the
/// entries that the event screens fill it by; its view (ui/ShopUI/ProbabilityUI) is not shipped.
/// </summary>
public class ProbabilityUI : MonoBehaviour
{
    /// <summary>
    /// Drop chances as pairs: the key tells the drop kind, the value its reward id.
    /// </summary>
    public void InitDic3(List<Msg.ProtoHashInt2Int> probabilityList)
    {
    }

    /// <summary>
    /// The chances of the boxes of that KamikiBoxType.
    /// </summary>
    public void InitDic4(int kamikiBoxType)
    {
    }
}
