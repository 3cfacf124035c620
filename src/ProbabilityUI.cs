using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The popup that lists the draw and drop chances of an event, one label a line; the close button
/// removes it.
/// </summary>
public class ProbabilityUI : MonoBehaviour
{
    private UIGrid m_grid;

    private void Awake()
    {
        m_grid = GUtil.FindGameObjectInChildren("Grid", transform).GetComponent<UIGrid>();
        GUtil.FindGameObjectInChildren("closeBtn", transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnCloseClick));
    }

    /// <summary>
    /// Drop chances as pairs: the key tells the drop kind, the value its reward id.
    /// </summary>
    public void InitDic3(List<Msg.ProtoHashInt2Int> probabilityList)
    {
        foreach (Msg.ProtoHashInt2Int pair in probabilityList)
        {
            AddLine(pair.Key + ": " + pair.Value);
        }
    }

    /// <summary>
    /// The chances of the boxes of that KamikiBoxType.
    /// </summary>
    public void InitDic4(int kamikiBoxType)
    {
        foreach (TDStruct.KamikiBox_Sacrifice box in Tuner.Data.TDRoot.getTable("KamikiBox_Sacrifice").GetAllStruct<TDStruct.KamikiBox_Sacrifice>())
        {
            if (box.KamikiBoxType == kamikiBoxType)
            {
                AddLine(string.Format(MultiLanguageUtil.ConvertLanguage("祈愿{0}次"), box.swearValue) + ": " + box.giftbag);
            }
        }
    }

    private void AddLine(string text)
    {
        GameObject line = new GameObject("line" + m_grid.transform.childCount);
        line.transform.SetParent(m_grid.transform, false);
        line.AddComponent<UILabel>().text = text;
        m_grid.Reposition();
    }

    private void OnCloseClick()
    {
        Destroy(gameObject);
    }
}
