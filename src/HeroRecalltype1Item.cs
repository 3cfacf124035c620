using UnityEngine;

/// <summary>
/// One reward row of the hero recall screen: the points against the row's threshold, the rewards
/// of its reward rows and a claim button, enabled while the row can be received.
/// </summary>
public class HeroRecalltype1Item : MonoBehaviour
{
    public TDStruct.back_hero_reward m_Data;
    private HeroRecallType1GetReward m_OnGet;

    public void Init(TDStruct.back_hero_reward data, int points, HeroRecallRewardStateEnum state, HeroRecallType1GetReward onGet)
    {
        m_Data = data;
        m_OnGet = onGet;
        GUtil.FindGameObjectInChildren("Condition", transform).GetComponent<UILabel>().text = Mathf.Min(points, data.value1) + "/" + data.value1;
        Transform grid = GUtil.FindGameObjectInChildren("RewardGrid", transform).transform;
        foreach (int rewardId in data.reward)
        {
            foreach (IconData award in DataPool.GetRewardData(rewardId))
            {
                GameObject go = UITools.InstantiateGameObject(GameConfig.RewardItemPath, grid);
                go.AddNoReapeatComponent<RewardItemInfo>().Init(award, true, false, false, false);
            }
        }
        grid.GetComponent<UIGrid>().Reposition();
        UIButton button = GUtil.FindGameObjectInChildren("GetBtn", transform).GetComponent<UIButton>();
        button.onClick.Add(new EventDelegate(OnGetClick));
        button.isEnabled = state == HeroRecallRewardStateEnum.CanReceive;
        GUtil.FindGameObjectInChildren("Label", button.transform).GetComponent<UILabel>().text = MultiLanguageUtil.ConvertLanguage(state == HeroRecallRewardStateEnum.Received ? "已领取" : "领取");
    }

    void OnGetClick()
    {
        m_OnGet(this);
    }
}
