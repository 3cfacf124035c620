using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One claimable condition of an event panel: its Notice row's text and the rewards of the row's
/// Value_1 (a reward id). OperatingActivityUIMgr sends its claim and hands it the rewards of the
/// reply, which it shows; the button stays enabled until the player's activity data lists it taken.
/// </summary>
public class ConditionActivityItem : MonoBehaviour
{
    private OperatingActivityUIMgr m_Mgr;
    private Msg.Activity m_Data;
    private UIButton m_GetBtn;

    public void Init(OperatingActivityUIMgr mgr, Msg.Activity data, TDStruct.Notice row)
    {
        m_Mgr = mgr;
        m_Data = data;
        GUtil.FindGameObjectInChildren("Condition", transform).GetComponent<UILabel>().text = row.Text;
        Transform grid = GUtil.FindGameObjectInChildren("RewardGrid", transform).transform;
        foreach (IconData award in DataPool.GetRewardData(row.Value_1))
        {
            GameObject go = UITools.InstantiateGameObject(GameConfig.RewardItemPath, grid);
            go.AddNoReapeatComponent<RewardItemInfo>().Init(award, true, false, false, false);
        }
        grid.GetComponent<UIGrid>().Reposition();
        m_GetBtn = GUtil.FindGameObjectInChildren("GetBtn", transform).GetComponent<UIButton>();
        m_GetBtn.onClick.Add(new EventDelegate(OnGetClick));
        ShowTaken();
    }

    public void GetCallback(List<IconData> iconData)
    {
        if (iconData != null)
        {
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconData);
        }
        ShowTaken();
    }

    void OnGetClick()
    {
        m_Mgr.GetReward(this, m_Data);
    }

    void ShowTaken()
    {
        Msg.PlayerActivity progress = SingletonMgr.GetDataPool().m_activityDataMgr.m_ActivityProgressData;
        bool taken = progress != null && progress.TakenId != null && progress.TakenId.Contains(m_Data.Id);
        m_GetBtn.isEnabled = !taken;
        GUtil.FindGameObjectInChildren("Label", m_GetBtn.transform).GetComponent<UILabel>().text = MultiLanguageUtil.ConvertLanguage(taken ? "已领取" : "领取");
    }
}
