/*
 * Shows one god soul queued for consumption by the strength panel, and asks the panel to drop it
 * from that queue when clicked.
 */
using UnityEngine;
using TDStruct;
using Tuner.Data;

class GodSoulWillEatItem : MonoBehaviour
{
    UISprite m_icon;
    UISprite m_kuang;
    UILabel m_level;

    GodSoulStrengthPanel m_uiMgr;
    int m_godSoulId;

    public void Init(GodSoulStrengthPanel strengthPanel, Msg.SoulCalibur godSoulMsg)
    {
        m_uiMgr = strengthPanel;
        m_godSoulId = godSoulMsg.Id;
        m_icon = GUtil.FindGameObjectInChildren("icon", this.transform).GetComponent<UISprite>();
        m_kuang = GUtil.FindGameObjectInChildren("qulity", this.transform).GetComponent<UISprite>();
        m_level = GUtil.FindGameObjectInChildren("EquipLv", this.transform).GetComponent<UILabel>();

        gameObject.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnClickMe));

        // The GodSoul row is keyed by the message's Type, and that row's id in turn keys the items
        // row that supplies the icon.
        GodSoul godSoul = TDRoot.getTable("GodSoul").GetStruct<GodSoul>(godSoulMsg.Type);

        m_level.text = godSoulMsg.Level.ToString();
        m_kuang.spriteName = GodSoulDataMgr.GetQuality(godSoul.quality);

        items itemData = TDRoot.getTable("items").GetStruct<items>(godSoul.id);
        UITools.SetIconSprByName(m_icon, itemData.icon_name, false);
    }

    /// <summary>
    /// Sends the soul's own Id, not its Type.
    /// </summary>
    void OnClickMe()
    {
        m_uiMgr.RemoveEatGodSoul(m_godSoulId);
    }
}
