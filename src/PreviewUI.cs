/*
 * Reward preview popup: Init adds one reward item per IconData to the grid and lays it out, while
 * the close button only hides the object, so it stays available for reuse.
 */
using System.Collections.Generic;
using UnityEngine;

public class PreviewUI : CMonoBehaviour
{
    private Transform m_trans;
    private GameObject m_Close_btn;
    private UIGrid m_Gird;

    public void Init(List<IconData> list)
    {
        for(int i=0;i < list.Count; i++)
        {
            // Items are appended without clearing, so calling Init again adds to the ones already
            // shown.
            GameObject go = UITools.InstantiateGameObject(GameConfig.RewardItemPath, this.m_Gird.transform, true, true);
            RewardItemInfo rii = GameObjectExt.AddNoReapeatComponent<RewardItemInfo>(go);
            rii.Init(list[i], true);
        }
        m_Gird.Reposition();
    }

    public override void InitRely()
    {
        // Awake runs this, so PreviewClose and PreviewTable must exist under this object before
        // Init is called.
        this.m_Close_btn = GUtil.FindGameObjectInChildren("PreviewClose", this.m_trans);
        this.m_Gird = GUtil.FindGameObjectInChildren("PreviewTable",this.m_trans).GetComponent<UIGrid>();
        UIEventTrigger trigger1 = this.m_Close_btn.AddComponent<UIEventTrigger>();
        EventDelegate.Callback callback1 = new EventDelegate.Callback(this.ClickClose);
        EventDelegate item = new EventDelegate(callback1);
        trigger1.onClick.Add(item);
    }

    private void Awake()
    {
        this.m_trans = base.transform;
        this.InitRely();
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnDestroy()
    {
    }

    #region Function

    private void ClickClose()
    {
        this.gameObject.SetActive(false);
    }

    #endregion
}
