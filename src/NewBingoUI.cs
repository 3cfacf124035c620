using UnityEngine;

/// <summary>
/// The novice bingo screen: one label for each BingoTask row, marked once its id is among the
/// collected indices (BinGo.BinGoNoviceIndexSet); the close button removes it.
/// </summary>
public class NewBingoUI : MonoBehaviour
{
    private void Start()
    {
        GUtil.FindGameObjectInChildren("closeBtn", transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnCloseClick));
        UIGrid grid = GUtil.FindGameObjectInChildren("Grid", transform).GetComponent<UIGrid>();
        foreach (TDStruct.BingoTask task in Tuner.Data.TDRoot.getTable("BingoTask").GetAllStruct<TDStruct.BingoTask>())
        {
            GameObject item = new GameObject("task" + task.id);
            item.transform.SetParent(grid.transform, false);
            bool collected = SingletonMgr.GetDataPool().m_Bingo.BinGoNoviceIndexSet.Contains(task.id);
            item.AddComponent<UILabel>().text = task.des + (collected ? " - done" : string.Empty);
        }
        grid.Reposition();
    }

    private void OnCloseClick()
    {
        Destroy(gameObject);
    }
}
