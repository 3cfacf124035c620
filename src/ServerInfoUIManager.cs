/*
 * Builds the server picker from a hidden row template. Init hides the template, clones it once per
 * server into the recent grid and then the all grid, and binds the close button. Each row shows
 * its number, name and state text, and a click hands that row's ServerInfoData to the login
 * screen.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The server picker: the recent servers, then all of them. An entry ("server" + id) selects its
/// server on the login screen and closes the picker.
/// </summary>
public class ServerInfoUIManager : MonoBehaviour
{
    GameObject m_itemTemplate;

    public void Init(List<ServerInfoData> dataList, List<ServerInfoData> recentList)
    {
        // The template has to be found and hidden before FillGrid, which clones it; each clone is
        // switched back on by hand.
        m_itemTemplate = FrameUtil.FindGameObjectInChildren("serverItem", transform);
        m_itemTemplate.SetActive(false);
        FillGrid("RecentGrid", recentList);
        FillGrid("AllGrid", dataList);
        GameObject closeBtn = FrameUtil.FindGameObjectInChildren("closeBtn", transform);
        closeBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(delegate () { Destroy(gameObject); }));
    }

    void FillGrid(string gridName, List<ServerInfoData> list)
    {
        UIGrid grid = FrameUtil.FindGameObjectInChildren(gridName, transform).GetComponent<UIGrid>();
        foreach (ServerInfoData data in list)
        {
            // A fresh local on each pass, so every click delegate keeps its own server and not the
            // loop variable.
            ServerInfoData server = data;
            GameObject item = UITools.InstantiateGameObject(m_itemTemplate, grid.transform);
            item.name = "server" + server.ServerId;
            item.SetActive(true);
            FrameUtil.FindGameObjectInChildren("name", item.transform).GetComponent<UILabel>().text = server.ServerNum + "    " + server.ServerName;
            FrameUtil.FindGameObjectInChildren("state", item.transform).GetComponent<UILabel>().text = server.serverStateStr;
            item.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(delegate () { OnServerClick(server); }));
        }
        // Lays out the new rows; an empty list adds nothing, but the grid still repositions.
        grid.Reposition();
    }

    void OnServerClick(ServerInfoData data)
    {
        LoginUIManagerNew.Instance.SelectServer(data);
        Destroy(gameObject);
    }
}
