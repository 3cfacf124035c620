using UnityEngine;

/// <summary>
/// Result window of one anniversary draw. Not brought in yet: it only keeps the prize index (a
/// DrawLottery row) and the reward of the draw.
/// </summary>
public class LotteryResultUIMgr : CMonoBehaviour
{
    private int mItemIndex;
    private Msg.Reward mReward;

    public void Init(int itemIndex, Msg.Reward reward)
    {
        mItemIndex = itemIndex;
        mReward = reward;
    }
}
