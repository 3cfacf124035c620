using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The league member list. Its rows open the operation popup under it: the manager keeps the
/// popup in obj_LeagueMemberOperation and shows its panel mask, and a click on the mask closes
/// both. selectInfo is the member being appointed to a post.
/// </summary>
public class LeagueMemberUIManager : CMonoBehaviour
{
    public List<Msg.SimplePlayerLeagueInfo> m_data = new List<Msg.SimplePlayerLeagueInfo>();
    public GameObject obj_LeagueMemberOperation;
    public Msg.SimplePlayerLeagueInfo selectInfo;
    private GameObject obj_PanelMask;

    void Awake()
    {
        InitRely();
    }

    public override void InitRely()
    {
        obj_PanelMask = GUtil.FindGameObjectInChildren("PanelMask", transform);
        obj_PanelMask.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(ClickClosePanelMask));
    }

    public void ClickOpenPanelMask()
    {
        obj_PanelMask.SetActive(true);
    }

    void ClickClosePanelMask()
    {
        obj_PanelMask.SetActive(false);
        if (obj_LeagueMemberOperation != null)
        {
            Destroy(obj_LeagueMemberOperation);
            obj_LeagueMemberOperation = null;
        }
    }
}
