/*
 * Lists god souls for the player to pick and returns the picked ids to the strength panel. Init
 * must run first: it registers with the ESC stack, wires the mask and add button, and builds one
 * row per soul in the given order. A mask click, ESC and a confirmed add all destroy the panel,
 * and OnDestroy pops the ESC entry.
 */
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using System.Collections.Generic;
using Msg;
using Tuner.Data;
using TDStruct;
using Tuner.Event;

class SelectEatGodSoulPanel : MonoBehaviour, IEscHandler
{
    List<SelectEatGodSoulListItem> m_itemList = new List<SelectEatGodSoulListItem>();

    GameObject m_mask;
    GameObject m_addBtn;
    UIGrid m_listGrid;

    GodSoulStrengthPanel m_uiMgr;
    public void Init(GodSoulStrengthPanel uiMgr, List<Msg.SoulCalibur> godSoulList)
    {
        m_uiMgr = uiMgr;
        InitUI();
        InitData(godSoulList);
    }

    void InitUI()
    {
        // Paired with PopESC in OnDestroy.
        SingletonMgr.GetJumpTo().PushESC(gameObject, this);

        m_mask = GUtil.FindGameObjectInChildren("mask", transform);
        m_mask.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnClickMask));

        m_addBtn = GUtil.FindGameObjectInChildren("AddBtn", transform);
        m_addBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnClickAdd));

        m_listGrid = GUtil.FindGameObjectInChildren("listGrid", transform).GetComponent<UIGrid>();
    }

    /// <summary>
    /// Rows keep the input order; an empty list leaves the grid empty.
    /// </summary>
    void InitData(List<Msg.SoulCalibur> godSoulList)
    {
        for (int i = 0; i < godSoulList.Count; i++)
        {
            GameObject itemGo = GUtil.InstancePrefab("ui/GodSoul/selectGodSoulListItem");
            itemGo.transform.parent = m_listGrid.transform;
            itemGo.transform.localPosition = Vector3.zero;
            itemGo.transform.localScale = Vector3.one;
            // Names count up from 1000000, so a grid sorted by name keeps the list order: row 0
            // is "1000000", row 1 is "1000001".
            itemGo.name = (1000000 + i).ToString();

            SelectEatGodSoulListItem item = itemGo.AddComponent<SelectEatGodSoulListItem>();
            item.Init(this, godSoulList[i]);
            m_itemList.Add(item);
        }
    }

    void OnDestroy()
    {
        SingletonMgr.GetJumpTo().PopESC(gameObject);
    }

    public void CallWhenEsc()
    {
        CloseUI();
    }

    void CloseUI()
    {
        Destroy(gameObject);
    }

    void OnClickMask()
    {
        CloseUI();
    }

    /// <summary>
    /// Collects the ids of ticked rows in list order. If none are ticked, an empty list is still
    /// passed before the panel closes.
    /// </summary>
    void OnClickAdd()
    {
        List<int> godSoulIdList = new List<int>();
        foreach (SelectEatGodSoulListItem item in m_itemList)
        {
            if (item.m_select)
            {
                godSoulIdList.Add(item.m_godSoulId);
            }
        }

        m_uiMgr.AddEatGodSoul(godSoulIdList);
        CloseUI();
    }
}
