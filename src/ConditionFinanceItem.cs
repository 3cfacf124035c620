using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One level row of the growth fund: the condition text, its rewards and a claim button whose
/// state is 0 claimable, 1 already claimed or 2 locked; the click hands the level back.
/// </summary>
public class ConditionFinanceItem : MonoBehaviour
{
    private int m_Level;
    private Action<int> m_OnGet;

    public void Init(int level, string desc, List<IconData> awards, int btype, Action<int> onGet)
    {
        m_Level = level;
        m_OnGet = onGet;
        GUtil.FindGameObjectInChildren("Condition", transform).GetComponent<UILabel>().text = desc;

        // Rows are reused between refreshes, so the reward icons are rebuilt each time.
        Transform grid = GUtil.FindGameObjectInChildren("RewardGrid", transform).transform;
        UITools.ClearList(grid);
        foreach (IconData award in awards)
        {
            GameObject go = UITools.InstantiateGameObject(GameConfig.RewardItemPath, grid);
            go.AddNoReapeatComponent<RewardItemInfo>().Init(award, true, false, false, false);
        }
        grid.GetComponent<UIGrid>().Reposition();

        UIButton button = GUtil.FindGameObjectInChildren("GetBtn", transform).GetComponent<UIButton>();
        button.onClick.Clear();
        button.onClick.Add(new EventDelegate(OnGetClick));
        button.isEnabled = btype == 0;
        GUtil.FindGameObjectInChildren("Label", button.transform).GetComponent<UILabel>().text = MultiLanguageUtil.ConvertLanguage(btype == 1 ? "已领取" : "领取");
    }

    void OnGetClick()
    {
        m_OnGet(m_Level);
    }
}
