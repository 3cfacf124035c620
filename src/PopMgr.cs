using System;
using System.Collections.Generic;
using Tuner.Data;
using UnityEngine;

/// <summary>
/// The pop-ups that SingletonMgr.GetPop() opens. Messages and questions use the frame's views
/// (ui/frame/...) with a PopWindow on them; the others have their own views under ui/common/ and
/// close on "closeBtn" or "okBtn".
/// </summary>
public class PopMgr
{
    /// <summary>
    /// A short notice under UIRoot, one line per string, that closes itself.
    /// </summary>
    public void PopPrompt(params string[] lines)
    {
        FrameUtil.PopPrompt(lines);
    }

    /// <summary>
    /// A yes/no question under parent; the answer hands value to its callback.
    /// </summary>
    public void PopWindow(Transform parent, string text, global::PopWindow.CallYes callYes = null, global::PopWindow.CallNo callNo = null, object value = null)
    {
        OpenWindow("ui/frame/PopWindow", parent, text, callYes, callNo, value, string.Empty, string.Empty);
    }

    public void PopWindowUnderUIRoot(string text, global::PopWindow.CallYes callYes = null, global::PopWindow.CallNo callNo = null, object value = null)
    {
        OpenWindow("ui/frame/PopWindow", FrameUtil.GetUIRoot(), text, callYes, callNo, value, string.Empty, string.Empty);
    }

    /// <summary>
    /// As above with the button labels given; an empty label keeps the view's own.
    /// </summary>
    public void PopWindowUnderUIRoot(string text, global::PopWindow.CallYes callYes, global::PopWindow.CallNo callNo, string yesText, string noText, object value)
    {
        OpenWindow("ui/frame/PopWindow", FrameUtil.GetUIRoot(), text, callYes, callNo, value, yesText, noText);
    }

    /// <summary>
    /// A message with one button under UIRoot; callYes runs when it is confirmed.
    /// </summary>
    public void PopReminderUnderUIRoot(string text, PopReminderBox.CallYes callYes = null)
    {
        OpenWindow("ui/frame/PopReminder", FrameUtil.GetUIRoot(), text, delegate (object value)
        {
            if (callYes != null)
            {
                callYes();
            }
        }, null, null, string.Empty, string.Empty);
    }

    private void OpenWindow(string path, Transform parent, string text, global::PopWindow.CallYes callYes, global::PopWindow.CallNo callNo, object value, string yesText, string noText)
    {
        GameObject go = FrameUtil._InstantiateGameObject(path, parent, true, true);
        go.AddComponent<global::PopWindow>().Init(text, callYes, callNo, value, yesText, noText);
    }

    /// <summary>
    /// The rewards just got, one "name xN" row each under "Grid"; "exp" shows the experience gained
    /// (exp over curExp) and is hidden when there is none. onClose runs when "okBtn" closes it.
    /// </summary>
    public void PopGetAwards(long exp, long curExp, int level, List<IconData> awards, Action onClose = null)
    {
        GameObject go = OpenPop("ui/common/PopGetAwards", "okBtn", onClose);
        UILabel expLabel = GUtil.FindGameObjectInChildren("exp", go.transform).GetComponent<UILabel>();
        expLabel.text = "+" + (exp - curExp);
        expLabel.gameObject.SetActive(exp > curExp);
        UIGrid grid = GUtil.FindGameObjectInChildren("Grid", go.transform).GetComponent<UIGrid>();
        for (int i = 0; i < awards.Count; i++)
        {
            GameObject item = new GameObject("award" + i);
            item.transform.parent = grid.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;
            item.AddComponent<UILabel>().text = awards[i].Name + " x" + awards[i].Num;
        }
        grid.Reposition();
    }

    /// <summary>
    /// The name and icon of an item (items table).
    /// </summary>
    public void PopTips(int itemId)
    {
        ShowItem(OpenPop("ui/common/PopTips", "closeBtn", null), itemId);
    }

    /// <summary>
    /// The item whose ways of getting the player asked for: its name and icon.
    /// </summary>
    public void PopAccess(int itemId)
    {
        ShowItem(OpenPop("ui/common/PopAccess", "closeBtn", null), itemId);
    }

    private void ShowItem(GameObject go, int itemId)
    {
        TDStruct.items item = TDRoot.getTable("items").GetStruct<TDStruct.items>(itemId);
        if (item == null)
        {
            return;
        }
        GUtil.FindGameObjectInChildren("name", go.transform).GetComponent<UILabel>().text = item.name;
        GUtil.FindGameObjectInChildren("icon", go.transform).GetComponent<UISprite>().spriteName = item.icon_name;
    }

    /// <summary>
    /// The help text of Des_Help row id: Priority_1 as the title, Priority_2 as the body.
    /// </summary>
    public void PopHelp(int id)
    {
        GameObject go = OpenPop("ui/common/PopHelp", "closeBtn", null);
        TDStruct.Des_Help help = TDRoot.getTable("Des_Help").GetStruct<TDStruct.Des_Help>(id);
        if (help == null)
        {
            return;
        }
        GUtil.FindGameObjectInChildren("title", go.transform).GetComponent<UILabel>().text = help.Priority_1;
        GUtil.FindGameObjectInChildren("content", go.transform).GetComponent<UILabel>().text = help.Priority_2;
    }

    public void PopHelp(PopHelpEnum help)
    {
        PopHelp((int)help);
    }

    /// <summary>
    /// The free-strength offer of the main city's ad button.
    /// </summary>
    public void PopFreeStrenth()
    {
        OpenPop("ui/common/PopFreeStrenth", "closeBtn", null);
    }

    private GameObject OpenPop(string path, string closeButton, Action onClose)
    {
        GameObject go = FrameUtil._InstantiateGameObject(path, FrameUtil.GetUIRoot(), true, true);
        GameObject button = GUtil.FindGameObjectInChildren(closeButton, go.transform);
        button.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(delegate ()
        {
            UnityEngine.Object.Destroy(go);
            if (onClose != null)
            {
                onClose();
            }
        }));
        return go;
    }
}
