using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One reward box in the grid of the summoning event screens. Not brought in yet: only the entry
/// that the screen fills it by; its view (ui/ChineseNewYear/BoxItem) is not shipped.
/// </summary>
public class ChineseNewYearBoxItem : MonoBehaviour
{
    /// <summary>
    /// boxInfo lists the boxes already opened, by row id (PrimaryKeyId).
    /// </summary>
    public void Init(TDStruct.KamikiBox_Sacrifice box, int index, List<Msg.KamikiBoxInfo> boxInfo)
    {
    }
}
