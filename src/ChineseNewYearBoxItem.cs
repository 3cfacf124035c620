using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// One reward box in the grid of the summoning event screens: the draws it asks for, and a mark
/// once it is opened.
/// </summary>
public class ChineseNewYearBoxItem : MonoBehaviour
{
    private TDStruct.KamikiBox_Sacrifice m_box;
    private bool m_opened;

    /// <summary>
    /// boxInfo lists the boxes already opened, by row id (PrimaryKeyId).
    /// </summary>
    public void Init(TDStruct.KamikiBox_Sacrifice box, int index, List<Msg.KamikiBoxInfo> boxInfo)
    {
        GUtil.FindGameObjectInChildren("Label", transform).GetComponent<UILabel>().text = string.Format(MultiLanguageUtil.ConvertLanguage("祈愿{0}次"), box.swearValue);
        bool opened = boxInfo != null && boxInfo.Exists(b => b.PrimaryKeyId == box.id);
        GUtil.FindGameObjectInChildren("Geted", transform).SetActive(opened);
        m_box = box;
        m_opened = opened;
    }

    /// <summary>
    /// The draws counted as the screen's 累计祈愿 counts them: those the special box (type 4 of
    /// this box's KamikiBoxType) has not taken, and its swearValue for each it has.
    /// </summary>
    private int Draws()
    {
        int step = 0;
        foreach (TDStruct.KamikiBox_Sacrifice row in Tuner.Data.TDRoot.getTable("KamikiBox_Sacrifice").GetAllStruct<TDStruct.KamikiBox_Sacrifice>())
        {
            if (row.type == 4 && row.KamikiBoxType == m_box.KamikiBoxType)
            {
                step = row.swearValue;
            }
        }
        int draws = 0;
        SingletonMgr.GetDataPool().SwearHeroAddedAward2.ForEach(p => draws += p.Value);
        SingletonMgr.GetDataPool().SwearHeroAddedOverAward2.ForEach(p => draws += p.Value * step);
        return draws;
    }

    /// <summary>A box reached and not yet opened asks to be opened (10320).</summary>
    private void OnClick()
    {
        if (m_opened || Draws() < m_box.swearValue)
        {
            return;
        }
        Msg.SacrificeBoxExchange request = new Msg.SacrificeBoxExchange();
        request.Id = m_box.id;
        MemoryStream stream = new MemoryStream();
        Msg.SacrificeBoxExchange.Serialize(stream, request);
        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.SacrificeBoxExchange, stream);
    }
}
