/*
 * Lists owned god souls, filtered by position tab, and reports the picked one to
 * GodSoulStrengthPanel. Init and Refresh both copy the data pool's souls, sort them with
 * CompareGodSoul and open the All tab. SelectPos rebuilds the item grid and restores the selection
 * by calling ClickItem on one item, which forwards the id to the strength panel's ChangeItem. The
 * strength panel's m_curGodSoul serves as the shared selection, and a value of 0 makes SelectPos
 * pick the first item.
 */
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using System.Collections.Generic;
using Tuner.Resource;
using Tuner.Data;
using TDStruct;
using Msg;

class GodSoulStrengthRightPanel : MonoBehaviour
{
    GodSoulStrengthPanel m_strengthPanel;
    UIGrid m_grid;

    /// <summary>
    /// Tab buttons keyed 0 to 3. SelectPos indexes this by (int)pos, so the keys must equal the
    /// GodSoulPosEnum values it is given.
    /// </summary>
    Dictionary<int, GameObject> m_posToBtnDic = new Dictionary<int, GameObject>();
    /// <summary>
    /// Snapshot of the data pool taken by Init and Refresh; changes in the pool appear only after
    /// Refresh.
    /// </summary>
    List<SoulCalibur> m_godSoulList = new List<SoulCalibur>();

    public int m_curSelectId = 0;

    List<GodSoulItem> m_itemList = new List<GodSoulItem>();

    UIScrollView m_scrollView;

    public void Init(GodSoulStrengthPanel strengthPanel)
    {
        m_strengthPanel = strengthPanel;
        m_godSoulList.Clear();
        m_godSoulList.AddRange(SingletonMgr.GetDataPool().m_godSoulDataMgr.m_SoulCaliburInfos);
        m_godSoulList.Sort(new CompareGodSoul());
        InitUI();
        ClickAll();
    }

    public void Refresh()
    {
        m_godSoulList.Clear();
        m_godSoulList.AddRange(SingletonMgr.GetDataPool().m_godSoulDataMgr.m_SoulCaliburInfos);
        m_godSoulList.Sort(new CompareGodSoul());
        ClickAll();
    }

    void InitUI()
    {
        GameObject allBtn = GUtil.FindGameObjectInChildren("All", transform);
        GameObject weaponBtn = GUtil.FindGameObjectInChildren("Weapon", transform);
        GameObject clothBtn = GUtil.FindGameObjectInChildren("Cloth", transform);
        GameObject treasureBtn = GUtil.FindGameObjectInChildren("Treasure", transform);

        m_scrollView = GUtil.FindGameObjectInChildren("ShowPanel", transform).GetComponent<UIScrollView>();

        m_posToBtnDic.Add(0, allBtn);
        m_posToBtnDic.Add(1, weaponBtn);
        m_posToBtnDic.Add(2, clothBtn);
        m_posToBtnDic.Add(3, treasureBtn);

        allBtn.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickAll));
        weaponBtn.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickWeapon));
        clothBtn.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickCloth));
        treasureBtn.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickTreasure));

        m_grid = GUtil.FindGameObjectInChildren("ShowPanelTable", transform).GetComponent<UIGrid>();
    }

    public void SelectPos(GodSoulPosEnum pos)
    {
        // Every tab's collider is re-enabled, then the chosen tab's collider is disabled so it
        // can't be clicked again while active.
        m_scrollView.ResetPosition();
        foreach (KeyValuePair<int, GameObject> pair in m_posToBtnDic)
        {
            pair.Value.GetComponent<BoxCollider>().enabled = true;
        }
        GameObject posBtn = m_posToBtnDic[(int)pos];
        posBtn.GetComponent<UIToggle>().value = true;
        posBtn.GetComponent<BoxCollider>().enabled = false;

        List<Transform> childTrans = new List<Transform>();
        foreach (Transform child in m_grid.transform)
        {
            childTrans.Add(child);
        }
        foreach (Transform child in childTrans)
        {
            child.parent = null;
            GameObject.Destroy(child.gameObject);
        }
        m_itemList.Clear();
        for (int i = 0; i < m_godSoulList.Count; i++)
        {
            SoulCalibur sc = m_godSoulList[i];
            TDStruct.GodSoul godSoulData = TDRoot.getTable("GodSoul").GetStruct<TDStruct.GodSoul>(sc.Type);
            if (pos == GodSoulPosEnum.None || (int)pos == godSoulData.position)
            {
                GameObject obj = GUtil.InstancePrefab("ui/GodSoul/godSoulItem");
                obj.transform.parent = m_grid.transform;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                // Names count up from 1000000 so that UIGrid's name sort keeps the
                // CompareGodSoul order.
                obj.name = (1000000 + i).ToString();
                GodSoulItem item = obj.AddComponent<GodSoulItem>();
                item.Init(this, sc.Id);
                m_itemList.Add(item);
            }
        }
        m_grid.Reposition();

        // If the current id isn't in the filtered list, no item is clicked and the strength panel
        // keeps showing its previous soul.
        if (m_itemList.Count > 0)
        {
            if (m_strengthPanel.GetCurSelect() == 0)
            {
                m_itemList[0].ClickItem();
            }
            else
            {
                foreach (GodSoulItem item in m_itemList)
                {
                    if (item.GetGodSoulId() == m_strengthPanel.GetCurSelect())
                    {
                        item.ClickItem();
                        break;
                    }
                }
            }
        }

        // Row 240 of default_value sets the count label's limit. A position tab shows its item
        // count over that value, while All shows the total over three times it, e.g. value 50
        // gives "n/150".
        TDStruct.default_value  dataValue = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>((uint)240);
        if(pos == GodSoulPosEnum.None)
        {
            m_strengthPanel.GetSoulUiMgr().m_godSoulCount.text = m_godSoulList.Count +"/"+(dataValue.value*3);
        }
        else
        {         			    
            m_strengthPanel.GetSoulUiMgr().m_godSoulCount.text = m_itemList.Count +"/"+dataValue.value;
        }
    }

    void ClickAll()
    {
        SelectPos(GodSoulPosEnum.None);
    }

    void ClickWeapon()
    {

        // With no souls of this position, a prompt appears and the tab isn't switched.
        int godsoulcount = SingletonMgr.GetDataPool().m_godSoulDataMgr.GodSoulCount(GodSoulPosEnum.Weapon);

        if(godsoulcount == 0){
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("未获得此类神魂") });
            return;
        }
        // Clearing the selection makes SelectPos pick the tab's first item. ClickAll doesn't do
        // this, so it keeps the current soul selected.
        m_strengthPanel.m_curGodSoul = 0;
        SelectPos(GodSoulPosEnum.Weapon);
    }

    void ClickCloth()
    {

        int godsoulcount = SingletonMgr.GetDataPool().m_godSoulDataMgr.GodSoulCount(GodSoulPosEnum.Cloth);
        if(godsoulcount == 0){
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("未获得此类神魂") });
            return;
        }
        m_strengthPanel.m_curGodSoul = 0;
        SelectPos(GodSoulPosEnum.Cloth);
    }

    void ClickTreasure()
    {
        int godsoulcount = SingletonMgr.GetDataPool().m_godSoulDataMgr.GodSoulCount(GodSoulPosEnum.Treasure);
        if(godsoulcount == 0){
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("未获得此类神魂") });
            return;
        }
        m_strengthPanel.m_curGodSoul = 0;
        SelectPos(GodSoulPosEnum.Treasure);
    }

    /// <summary>
    /// Called by a list item: stores the id, lets each item redraw its highlight, then loads the
    /// soul in the strength panel.
    /// </summary>
    public void ClickItem(int godSoulId)
    {
        m_curSelectId = godSoulId;
        foreach (GodSoulItem item in m_itemList)
        {
            item.RefreshSelectItem();
        }
        m_strengthPanel.ChangeItem(godSoulId);
    }
}
