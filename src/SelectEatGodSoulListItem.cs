/*
 * Shows one god soul as a selectable row in the picker and tracks whether it is ticked. The owning
 * panel reads m_select and m_godSoulId when the player confirms.
 */
using Msg;
using TDStruct;
using Tuner.Data;
using UnityEngine;

class SelectEatGodSoulListItem : MonoBehaviour
{
    SelectEatGodSoulPanel m_uiMgr;

    /// <summary>
    /// Flipped by each click; starts false.
    /// </summary>
    public bool m_select;
    public int m_godSoulId;

    GameObject m_selectGo;
    UILabel m_name;
    UILabel m_des1;
    UILabel m_des2;
    UILabel m_des3;
    UILabel m_level;
    UISprite m_icon;
    UISprite m_kuang;

    /// <summary>
    /// Stores only the id. InitData then reads the soul again from the data manager instead of
    /// using the message's other fields.
    /// </summary>
    public void Init(SelectEatGodSoulPanel uiMgr, Msg.SoulCalibur godSoulMsg)
    {
        m_uiMgr = uiMgr;
        m_godSoulId = godSoulMsg.Id;
        InitUI();
        InitData();
    }

    void InitUI()
    {
        m_selectGo = GUtil.FindGameObjectInChildren("duigou", transform);
        m_selectGo.SetActive(false);

        m_name = GUtil.FindGameObjectInChildren("lbl_Name", transform).GetComponent<UILabel>();
        m_des1 = GUtil.FindGameObjectInChildren("lbl_des1", transform).GetComponent<UILabel>();
        m_des2 = GUtil.FindGameObjectInChildren("lbl_des2", transform).GetComponent<UILabel>();
        m_des3 = GUtil.FindGameObjectInChildren("lbl_des3", transform).GetComponent<UILabel>();

        m_level = GUtil.FindGameObjectInChildren("level", transform).GetComponent<UILabel>();

        m_icon = GUtil.FindGameObjectInChildren("icon", transform).GetComponent<UISprite>();
        m_kuang = GUtil.FindGameObjectInChildren("kuang", transform).GetComponent<UISprite>();

        // Uses GetComponent, so the row prefab must already carry a UIEventTrigger.
        gameObject.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickItem));
    }

    void InitData()
    {
        SoulCalibur godSoulMsg = SingletonMgr.GetDataPool().m_godSoulDataMgr.GetGodSoul(m_godSoulId);
        // An id the data manager doesn't know leaves every label at its prefab text.
        if (godSoulMsg != null)
        {
            GodSoul godSoulData = TDRoot.getTable("GodSoul").GetStruct<GodSoul>(godSoulMsg.Type);

            m_name.text = godSoulData.name;
            m_level.text = godSoulMsg.Level.ToString();
            m_kuang.spriteName = GodSoulDataMgr.GetQuality(godSoulData.quality);

            items itemData = TDRoot.getTable("items").GetStruct<items>(godSoulData.id);
            m_icon.spriteName = itemData.icon_name;

            string effectName = string.Empty;
            int curValue = 0;
            GodSoulDataMgr.GetEffectNameAndCurValue(godSoulData, godSoulMsg.Level, ref effectName, ref curValue);
            m_des1.text = effectName + ":" + curValue;

            if (godSoulData.passiveSkill1 != 0)
            {
                // Skill rows are keyed by skill id times 100 plus 1, so passiveSkill1 12 reads row
                // 1201. A zero skill clears the second line instead.
                talent_skill skillData = TDRoot.getTable("talent_skill").GetStruct<talent_skill>(godSoulData.passiveSkill1 * 100 + 1);
                m_des2.text = skillData.name + ":" + godSoulData.activeCondition;
            }
            else
            {
                m_des2.text = string.Empty;
            }
            m_des3.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Flips the flag and the tick mark together, so the two always match.
    /// </summary>
    void ClickItem()
    {
        m_select = !m_select;
        m_selectGo.SetActive(m_select);
    }
}
