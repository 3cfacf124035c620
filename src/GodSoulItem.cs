/*
 * Shows one owned soul as a list entry whose highlight follows the right panel's current
 * selection. Init must run first: it stores the panel, id and highlight object, hooks the click,
 * and fills the level, quality frame and icon from the data pool's soul and its GodSoul row. A
 * click hands the id to the panel; RefreshSelectItem compares the panel's m_curSelectId with this
 * id.
 */
using UnityEngine;
using TDStruct;
using Tuner.Data;

/// <summary>
/// One owned soul in the soul list: icon, quality frame and level, and a highlight while it is the
/// list's selection; clicking it selects it.
/// </summary>
class GodSoulItem : MonoBehaviour
{
    GodSoulStrengthRightPanel m_rightPanel;
    int m_godSoulId;
    GameObject m_select;

    public void Init(GodSoulStrengthRightPanel rightPanel, int godSoulId)
    {
        m_rightPanel = rightPanel;
        m_godSoulId = godSoulId;
        m_select = GUtil.FindGameObjectInChildren("select", transform);
        gameObject.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickItem));

        Msg.SoulCalibur soul = SingletonMgr.GetDataPool().m_godSoulDataMgr.GetGodSoul(godSoulId);
        // With no soul of this id, the level, frame and icon are left unchanged, but the highlight
        // is still set.
        if (soul != null)
        {
            GodSoul godSoul = TDRoot.getTable("GodSoul").GetStruct<GodSoul>(soul.Type);
            GUtil.FindGameObjectInChildren("EquipLv", transform).GetComponent<UILabel>().text = soul.Level.ToString();
            GUtil.FindGameObjectInChildren("qulity", transform).GetComponent<UISprite>().spriteName = GodSoulDataMgr.GetQuality(godSoul.quality);
            // The icon is taken from the items row that has the same id as the soul's GodSoul row.
            items itemData = TDRoot.getTable("items").GetStruct<items>(godSoul.id);
            UITools.SetIconSprByName(GUtil.FindGameObjectInChildren("icon", transform).GetComponent<UISprite>(), itemData.icon_name, false);
        }
        RefreshSelectItem();
    }

    public int GetGodSoulId()
    {
        return m_godSoulId;
    }

    public void ClickItem()
    {
        m_rightPanel.ClickItem(m_godSoulId);
    }

    public void RefreshSelectItem()
    {
        m_select.SetActive(m_rightPanel.m_curSelectId == m_godSoulId);
    }
}
