using UnityEngine;

/// <summary>
/// The cards that a prayer (draw) gave, shown over the summoning screen, one label each; the close
/// button removes it.
/// </summary>
public class SupplicationCardUI : MonoBehaviour
{
    private void Awake()
    {
        GUtil.FindGameObjectInChildren("closeBtn", transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnCloseClick));
    }

    /// <summary>
    /// index is the first card to show.
    /// </summary>
    public void Init2(Msg.SwearHeroSacrificeS2C info, int index)
    {
        UIGrid grid = GUtil.FindGameObjectInChildren("Grid", transform).GetComponent<UIGrid>();
        for (int i = index; i < info.Item.Count; i++)
        {
            Msg.Item item = info.Item[i];
            GameObject card = new GameObject("card" + i);
            card.transform.SetParent(grid.transform, false);
            string name = Tuner.Data.TDRoot.getTable("items").GetStruct<TDStruct.items>(item.ItemId).name;
            card.AddComponent<UILabel>().text = item.Material != null ? name + " x" + item.Material.Num : name;
        }
        grid.Reposition();
    }

    private void OnCloseClick()
    {
        Destroy(gameObject);
    }
}
