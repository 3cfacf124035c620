using UnityEngine;

/// <summary>
/// One card of the anniversary card-matching tab. Item id 0 is a card still face down. The card
/// follows the shared card state: on each open reply that the tab relays (event 20257) it reads
/// its id again at its own index. Opening a card by a click waits for the open request message.
/// </summary>
public class GuessActivityItem : CMonoBehaviour
{
    private int mItemId;
    private int mIndex;
    private AnniversaryActivityGuessInfo mInfo;
    private AnniversaryActivityMgr mMgr;

    void Awake()
    {
        SingletonMgr.GetEventMgr().addEventCallBack(20257, OnOpenCallBack);
    }

    void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20257, OnOpenCallBack);
    }

    /// <summary>
    /// Binds the card at index of the round. The tab calls it again on every refresh; the card's
    /// collider is handed to the tab only once, so the tab can block all cards together.
    /// </summary>
    public void Init(int itemId, int index, AnniversaryActivityGuessInfo info, AnniversaryActivityMgr mgr)
    {
        if (mInfo == null)
        {
            BoxCollider bc = GetComponent<BoxCollider>();
            if (bc != null)
            {
                info.AddItemBoxCollider(bc);
            }
        }

        mItemId = itemId;
        mIndex = index;
        mInfo = info;
        mMgr = mgr;
    }

    private void OnOpenCallBack(int id, object value)
    {
        Msg.GuessCardOpenS2C response = value as Msg.GuessCardOpenS2C;
        if (response != null && response.GuessCard != null && mIndex < response.GuessCard.GuessCardItemIds.Count)
        {
            mItemId = response.GuessCard.GuessCardItemIds[mIndex];
        }
    }
}
