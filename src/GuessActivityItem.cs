using System.IO;
using UnityEngine;

/// <summary>
/// One card of the anniversary card-matching tab. Item id 0 is a card still face down. The card
/// follows the shared card state: on each open reply that the tab relays (event 20257) it reads
/// its id again at its own index.
/// </summary>
public class GuessActivityItem : CMonoBehaviour
{
    private int mItemId;
    private int mIndex;
    private AnniversaryActivityGuessInfo mInfo;
    private AnniversaryActivityMgr mMgr;
    private UISprite mIcon;
    /// <summary>True from this card's open request until its reply.</summary>
    private bool mOpening;

    void Awake()
    {
        mIcon = GUtil.FindGameObjectInChildren("Icon", transform).GetComponent<UISprite>();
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

        name = "card" + index;
        mItemId = itemId;
        mIndex = index;
        mInfo = info;
        mMgr = mgr;
        ShowFace();
    }

    /// <summary>Face up, the card shows the item of its GuessCard row.</summary>
    private void ShowFace()
    {
        mIcon.gameObject.SetActive(mItemId != 0);
        if (mItemId != 0)
        {
            TDStruct.GuessCard row = Tuner.Data.TDRoot.getTable("GuessCard").GetStruct<TDStruct.GuessCard>(mItemId);
            UITools.SetIconSprByName(mIcon, Tuner.Data.TDRoot.getTable("items").GetStruct<TDStruct.items>(row.ItemId).icon_name);
        }
    }

    /// <summary>While a round is started, a face-down card asks to be turned; the cards are blocked until the reply.</summary>
    private void OnClick()
    {
        if (!mInfo.GetIsStart() || mItemId != 0)
        {
            return;
        }
        mOpening = true;
        mInfo.SetItemBoxCollider(false);
        Msg.GuessCardOpen request = new Msg.GuessCardOpen();
        request.Index = mIndex;
        MemoryStream stream = new MemoryStream();
        Msg.GuessCardOpen.Serialize(stream, request);
        SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.GuessCardOpen, stream);
    }

    private void OnOpenCallBack(int id, object value)
    {
        Msg.GuessCardOpenS2C response = value as Msg.GuessCardOpenS2C;
        if (response != null && response.GuessCard != null && mIndex < response.GuessCard.GuessCardItemIds.Count)
        {
            mItemId = response.GuessCard.GuessCardItemIds[mIndex];
            ShowFace();
        }
        if (mOpening)
        {
            mOpening = false;
            mInfo.SetItemBoxCollider(true);
            if (response.IsSettlement)
            {
                ShowResult(response.GuessCard);
            }
        }
    }

    /// <summary>
    /// The pop of a pair's second card: a match (4 once every card is up) or a miss (5 when the
    /// round ended). A missed pair shows until the pop closes, then lies face down again.
    /// </summary>
    private void ShowResult(Msg.GuessCard card)
    {
        int first = card.CardIndex;
        bool match = card.GuessCardItemIds[first] == mItemId;
        int result = match ? (mInfo.CheckIsAllFinish() ? 4 : 3) : (card.IsBrand ? 2 : 5);
        mInfo.InitPop(result, delegate()
        {
            if (result == 2)
            {
                card.GuessCardItemIds[first] = 0;
                card.GuessCardItemIds[mIndex] = 0;
            }
            mInfo.RefreshInfo();
        });
    }
}
