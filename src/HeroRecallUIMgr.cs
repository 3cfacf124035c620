/*
 * Init must run first: it finds the template row and grid, wires the close button, subscribes to
 * the reward-success event and builds the list. Refresh clears the grid and clones the template
 * for each type 3 or 4 row. A claim sends only that row's id. OnRewardBack then rebuilds the whole
 * list, and OnDestroy removes the listener that Init added.
 */
using System.IO;
using Tuner.Data;
using UnityEngine;

/// <summary>
/// The hero recall screen: one row per points reward of back_hero_reward (type 3 on the total
/// points, type 4 on today's points, as the main city's badge judges them). A row's claim sends
/// its id; the reply's event rebuilds the rows from the new recall data.
/// </summary>
public class HeroRecallUIMgr : MonoBehaviour, IJumper
{
    private GameObject m_Item;
    private UIGrid m_Grid;

    public void Init()
    {
        m_Item = GUtil.FindGameObjectInChildren("Type1Item", transform);
        m_Grid = GUtil.FindGameObjectInChildren("ItemGrid", transform).GetComponent<UIGrid>();
        GUtil.FindGameObjectInChildren("Close", transform).AddNoReapeatComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnClose));
        SingletonMgr.GetEventMgr().addEventCallBack((int)EventIdEnum.HERO_RECALL_GET_FIRST_REWARD_SUCCESS, OnRewardBack);
        Refresh();
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EventIdEnum.HERO_RECALL_GET_FIRST_REWARD_SUCCESS, OnRewardBack);
    }

    void Refresh()
    {
        Msg.RegressionActivity info = SingletonMgr.GetDataPool().m_heroRecallActivity;
        UITools.ClearList(m_Grid.transform);
        // The template is switched on while it is cloned and switched off after the loop, so only
        // the clones show in the grid.
        m_Item.SetActive(true);
        foreach (TDStruct.back_hero_reward row in TDRoot.getTable("back_hero_reward").GetAllStruct<TDStruct.back_hero_reward>())
        {
            if (row.type != 3 && row.type != 4)
            {
                continue;
            }
            int points = row.type == 3 ? info.IntegralCount : info.DayIntegral;
            bool taken = (row.type == 3 ? info.IntegralRewardList : info.DayRewardList).Contains(row.ID);
            GameObject go = UITools.InstantiateGameObject(m_Item, m_Grid.transform);
            // The row id makes each clone's name distinct; row 5 gives "Type1Item5".
            go.name = m_Item.name + row.ID;
            // A taken reward is Received whatever the points. Otherwise 120 points against a
            // value1 of 100 gives CanReceive, and 80 points gives CannotReceive.
            go.AddComponent<HeroRecalltype1Item>().Init(row, points, taken ? HeroRecallRewardStateEnum.Received
                : points >= row.value1 ? HeroRecallRewardStateEnum.CanReceive : HeroRecallRewardStateEnum.CannotReceive, OnGetReward);
        }
        m_Item.SetActive(false);
        m_Grid.Reposition();
    }

    void OnGetReward(HeroRecalltype1Item td)
    {
        Msg.RegressionActivityAward msg = new Msg.RegressionActivityAward();
        msg.Id = td.m_Data.ID;
        MemoryStream stream = new MemoryStream();
        Msg.RegressionActivityAward.Serialize(stream, msg);
        SingletonMgr.GetClient().SendMessage((int)ServerResponseMsgType.MSG_ResponseRecallInfoS2C, stream);
    }

    void OnRewardBack(int id, object value)
    {
        Refresh();
    }

    void OnClose()
    {
        Destroy(gameObject);
    }
}
