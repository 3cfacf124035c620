/*
 * Ruins activity UI pieces. RuinsMineItem shows a mine sprite, reports its index on click until it
 * holds a reward, and then swaps the sprite for a reward item, optionally after playing an effect.
 * RuinsReviewUI builds three RuinsReviewItem rows from default_value entries, each a title plus
 * its reward items. It closes on a mask click or through the ESC stack, which it joins in Awake
 * and leaves in OnDestroy.
 */
using Msg;
using Tuner.Data;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

public class RuinsMineItem : MonoBehaviour
{
    private UISprite m_mine;
    private int m_index;
    private IconData m_item;
    /// <summary>
    /// Called with m_index when a mine that has no item yet is clicked.
    /// </summary>
    private MinngCallBack m_callBack;

    private void Awake()
    {
        m_mine = m_mine = GUtil.FindGameObjectInChildren("Icon", this.transform).GetComponent<UISprite>();
        this.gameObject.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnClickItem));

    }

    private void OnClickItem()
    {
        // Once an item is assigned, clicks are ignored.
        if (m_callBack != null && m_item == null)
        {
            m_callBack(m_index);

        }
    }

    /// <summary>
    /// Passing a null item resets the slot to a clickable mine; isinit chooses the effect-then-item
    /// path instead of showing the item at once.
    /// </summary>
    public void Init(int idx, string mineimg, MinngCallBack call = null, IconData item = null, bool isinit = false)
    {
        //如果已经获取过就不能更改了
        if (m_item != null && item != null)
            return;
        if (this.m_mine == null)
            m_mine = GUtil.FindGameObjectInChildren("icon", this.transform).GetComponent<UISprite>();
        m_mine.spriteName = mineimg;
        m_index = idx;
        m_callBack = call;
        m_item = item;
        if (item != null)
        {
            if (isinit)
            {
                const string url = "/assets/effect/Eff_BaoShiHeChengh_Xiao_01.assetbundle";
                var finalUrl = Tuner.LocationHelper.GetLoadFileURL(url);
                // The effect bundle loads asynchronously, and OnLoadCallBack shows the item only
                // when the load succeeds.
                FrameUtil.GetResRoot().AddRequestCheckCallback(finalUrl, "ab", OnLoadCallBack, gameObject, null);

            }
            else
            {
                AddItem();
            }
        }
        else
        {
            m_mine.gameObject.SetActive(true);
        }
    }
    void OnLoadCallBack(string url, object value, Tuner.Resource.E_Resource_ErrorCode result, string message, object param)
    {
        if (result == Tuner.Resource.E_Resource_ErrorCode.enError_None)
        {
            var go = value as GameObject;

            GameObject go2 = (GameObject)GameObject.Instantiate(go);

            // Layer 9 is set on the root and on every child returned by the recursive search.
            go2.layer = 9;
            var alltran = GUtil.GetAllChildRecursiveNew(go2.transform);
            foreach (var trn in alltran)
            {
                trn.layer = 9;
            }
            go2.transform.parent = this.transform;
            go2.transform.localPosition = new Vector3(0, 0, 0);
            go2.transform.localScale = new Vector3(1, 1, 1);
            // The reward item appears half a second after the effect is attached.
            Invoke("AddItem", 0.5f);
        }
    }

    void AddItem()
    {
        // The mine sprite is hidden and replaced by a reward item scaled to 0.9.
        m_mine.gameObject.SetActive(false);
        GameObject go = UITools.InstantiateGameObject(GameConfig.RewardItemPath, this.transform, true, true);
        RewardItemInfo ri = go.AddComponent<RewardItemInfo>();
        ri.Init(m_item, true);
        go.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
    }

}

public class RuinsReviewItem : CMonoBehaviour
{
    private UILabel m_title;
    private UIGrid m_grid;

    private void Awake()
    {
        InitRely();
    }

    public override void InitRely()
    {
        base.InitRely();
        m_title = GUtil.FindGameObjectInChildren("Title", transform).GetComponent<UILabel>();
        m_grid = GUtil.FindGameObjectInChildren("Grid", transform).GetComponent<UIGrid>();
    }

    public void Init(TDStruct.default_value value)
    {
        m_title.text = value.value2;
        // Old reward items are cleared first, so Init can be called again on the same row.
        UITools.ClearList(m_grid.transform);
        for (int i = 0; i < value.value4.Count; i++)
        {
            GameObject go = UITools.InstantiateGameObject(GameConfig.RewardItemPath, this.m_grid.transform, true, true);
            RewardItemInfo ri = go.AddComponent<RewardItemInfo>();
            // Each id in value4 is looked up in the items table and shown at 0.8 scale.
            ri.Init(new IconData(TDRoot.getTable("items").GetStruct<TDStruct.items>(value.value4[i])), false);
            go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

        }
        m_grid.repositionNow = true;
    }
}
public class RuinsReviewUI : CMonoBehaviour, IEscHandler
{
    private UIGrid m_grid;

    private void Awake()
    {
        m_grid = GUtil.FindGameObjectInChildren("Grid", transform).GetComponent<UIGrid>();
        // Clicking the mask takes the same path as ESC and destroys the window.
        GUtil.FindGameObjectInChildren("Mask", transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(CallWhenEsc));
        // Pushed in Awake and popped in OnDestroy, so the ESC entry lasts exactly as long as this
        // object.
        SingletonMgr.GetJumpTo().PushESC(this.gameObject, this);
        InitRely();
        Init();
    }

    public void CallWhenEsc()
    {
        GameObject.Destroy(this.gameObject);
    }

    private void Init()
    {
        // Three rows are built from fixed default_value ids, in this order, and then the grid is
        // laid out.
        GameObject go = UITools.InstantiateGameObject("ui/OperatingActivity/RuinsReviewItem", this.m_grid.transform, true, true);
        RuinsReviewItem ri = go.AddComponent<RuinsReviewItem>();
        ri.Init(TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(25901));
        go = UITools.InstantiateGameObject("ui/OperatingActivity/RuinsReviewItem", this.m_grid.transform,true,true);
         ri = go.AddComponent<RuinsReviewItem>();
        ri.Init(TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(25902));
        go = UITools.InstantiateGameObject("ui/OperatingActivity/RuinsReviewItem", this.m_grid.transform, true, true);
         ri = go.AddComponent<RuinsReviewItem>();
        ri.Init(TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(25903));
        m_grid.repositionNow = true;
    }

    private void OnDestroy()
    {
        SingletonMgr.GetJumpTo().PopESC(this.gameObject);

    }
}
