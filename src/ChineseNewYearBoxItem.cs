using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One reward box in the grid of the summoning event screens: the draws it asks for, and a mark
/// once it is opened.
/// </summary>
public class ChineseNewYearBoxItem : MonoBehaviour
{
    /// <summary>
    /// boxInfo lists the boxes already opened, by row id (PrimaryKeyId).
    /// </summary>
    public void Init(TDStruct.KamikiBox_Sacrifice box, int index, List<Msg.KamikiBoxInfo> boxInfo)
    {
        GUtil.FindGameObjectInChildren("Label", transform).GetComponent<UILabel>().text = string.Format(MultiLanguageUtil.ConvertLanguage("祈愿{0}次"), box.swearValue);
        bool opened = boxInfo != null && boxInfo.Exists(b => b.PrimaryKeyId == box.id);
        GUtil.FindGameObjectInChildren("Geted", transform).SetActive(opened);
    }
}
