/*
 * Init builds the whole record at once: for each DrawLottery index in the data pool's draw list,
 * it reads that row's item name and count and adds a label, such as "name x3", under the grid.
 */
using UnityEngine;

/// <summary>
/// Record window of the anniversary draw: one label for each prize won (DataPool.mDrawlotteryList,
/// DrawLottery rows); the close button removes it.
/// </summary>
public class LotteryRecord : CMonoBehaviour
{
    private AnniversaryActivityMgr mMgr;

    public void Init(AnniversaryActivityMgr mgr)
    {
        mMgr = mgr;
        GUtil.FindGameObjectInChildren("closeBtn", transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnCloseClick));
        UIGrid grid = GUtil.FindGameObjectInChildren("Grid", transform).GetComponent<UIGrid>();
        foreach (int index in SingletonMgr.GetDataPool().mDrawlotteryList)
        {
            TDStruct.DrawLottery prize = Tuner.Data.TDRoot.getTable("DrawLottery").GetStruct<TDStruct.DrawLottery>(index);
            GameObject record = new GameObject("record" + index);
            // Passing false keeps the label's local position and scale, so it is laid out in the
            // grid's own space.
            record.transform.SetParent(grid.transform, false);
            string name = Tuner.Data.TDRoot.getTable("items").GetStruct<TDStruct.items>(prize.Item_ID).name;
            record.AddComponent<UILabel>().text = name + " x" + prize.Item_num;
        }
        // The grid lays out its children only when told, so this runs once all labels are in.
        grid.Reposition();
    }

    private void OnCloseClick()
    {
        Destroy(gameObject);
    }
}
