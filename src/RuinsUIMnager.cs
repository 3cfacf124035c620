using System.Collections.Generic;
using System.IO;
using Tuner.Data;
using UnityEngine;

/// <summary>
/// The ruins screen: one RuinsMineItem per slot of the mine's layer (silver_field's field_num), a
/// dug slot showing what it held, and the review list of what the ruins hold. A dig goes under its
/// reply's id (11230) with the slot's index, as the month card's and free dinner's requests do.
/// </summary>
public class RuinsUIMnager : MonoBehaviour, IJumper
{
    private const string MineSprite = "ruins_mine";
    private UIGrid m_Grid;
    private GameObject m_Slot;
    private GameObject m_Review;
    private List<RuinsMineItem> m_Slots = new List<RuinsMineItem>();

    void Awake()
    {
        m_Grid = GUtil.FindGameObjectInChildren("MineGrid", transform).GetComponent<UIGrid>();
        m_Slot = GUtil.FindGameObjectInChildren("RuinsMineItem", transform);
        m_Review = GUtil.FindGameObjectInChildren("RuinsReviewUI", transform);
        GUtil.FindGameObjectInChildren("Close", transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnCloseClick));
        GUtil.FindGameObjectInChildren("ReviewBtn", transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnReviewClick));
        m_Review.SetActive(false);
    }

    void Start()
    {
        SingletonMgr.GetJumpTo().RegisterJumper(this);
        SingletonMgr.GetEventMgr().addEventCallBack((int)EventIdEnum.DIG_MINE_GET_REWARD_SUCCESS, OnDigCallback);
    }

    void OnDestroy()
    {
        SingletonMgr.GetJumpTo().CancelJumper(this);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EventIdEnum.DIG_MINE_GET_REWARD_SUCCESS, OnDigCallback);
    }

    public void Init()
    {
        int count = TDRoot.getTable("silver_field").GetStruct<TDStruct.silver_field>(SingletonMgr.GetDataPool().m_mineInfo.Layer).field_num;
        for (int i = 0; i < count; i++)
        {
            GameObject slot = UITools.InstantiateGameObject(m_Slot, m_Grid.transform);
            slot.name = "RuinsMineItem" + i;
            m_Slots.Add(slot.AddComponent<RuinsMineItem>());
        }
        m_Slot.SetActive(false);
        m_Grid.Reposition();
        Refresh();
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// A slot already holding its item keeps it; the others take what the mine's reward map says, a
    /// dug slot holding one of its item.
    /// </summary>
    void Refresh()
    {
        for (int i = 0; i < m_Slots.Count; i++)
        {
            Msg.ProtoHashInt2Int dug = SingletonMgr.GetDataPool().m_mineInfo.RewardMap.Find(r => r.Key == i);
            IconData item = null;
            if (dug != null)
            {
                item = new IconData(TDRoot.getTable("items").GetStruct<TDStruct.items>(dug.Value));
                item.Num = 1;
            }
            m_Slots[i].Init(i, MineSprite, OnMine, item);
        }
    }

    void OnMine(int idx)
    {
        Msg.GetMineAward msg = new Msg.GetMineAward();
        msg.Index = idx;
        MemoryStream stream = new MemoryStream();
        Msg.GetMineAward.Serialize(stream, msg);
        SingletonMgr.GetClient().SendMessage((int)ServerResponseMsgType.MSG_GetMinersReward_S2C, stream);
    }

    void OnDigCallback(int id, object value)
    {
        Refresh();
    }

    void OnReviewClick()
    {
        GameObject review = UITools.InstantiateGameObject(m_Review, transform);
        review.name = "Review";
        review.SetActive(true);
        review.AddComponent<RuinsReviewUI>();
    }

    void OnCloseClick()
    {
        SingletonMgr.GetJumpTo().BackUI();
    }
}
