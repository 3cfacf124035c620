/*
 * Checks a typed name, then sends it as a rename request. Awake binds the view, listens for
 * RENAME_CALLBACK and pushes the window onto the ESC stack; OnDestroy undoes both. Init must run
 * after the object is made, because it reads the cost that OnSureClick compares against the
 * player's gold.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// The rename window that the overview opens. A new name costs the gold of default_value row 4; the
/// reply comes back as the name refresh, and RENAME_CALLBACK closes the window.
/// </summary>
public class ChangePlayerNameUIManager : MonoBehaviour, IEscHandler
{
    private UIInput m_nameInput;
    private UILabel m_cost;
    /// <summary>
    /// Stays 0 until Init runs, so until then the gold check passes for any balance.
    /// </summary>
    private int m_costMoney;

    void Awake()
    {
        m_nameInput = GUtil.FindGameObjectInChildren("nameInput", transform).GetComponent<UIInput>();
        m_cost = GUtil.FindGameObjectInChildren("cost", transform).GetComponent<UILabel>();
        GUtil.FindGameObjectInChildren("sureBtn", transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnSureClick));
        GUtil.FindGameObjectInChildren("closeBtn", transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnCloseClick));
        SingletonMgr.GetEventMgr().addEventCallBack((int)EventID.RENAME_CALLBACK, ChangeNameCallBack);
        SingletonMgr.GetJumpTo().PushESC(gameObject, this);
    }

    void OnDestroy()
    {
        // Undoes both registrations made in Awake, so the event and the ESC key no longer point at
        // this window once it is gone.
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EventID.RENAME_CALLBACK, ChangeNameCallBack);
        SingletonMgr.GetJumpTo().PopESC(gameObject);
    }

    public void Init()
    {
        TDStruct.default_value row = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(4);
        // A missing row makes the rename free: the cost becomes 0 and the gold check never
        // refuses.
        m_costMoney = row == null ? 0 : row.value;
        m_cost.text = m_costMoney.ToString();
    }

    void OnSureClick()
    {
        // Trimming turns an all-space name into an empty one, which is refused here; the trimmed
        // text is what gets sent.
        string name = m_nameInput.value.Trim();
        if (string.IsNullOrEmpty(name))
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("名字不能为空"));
            return;
        }
        string reason = CheckWords.CheckPlayerName(name);
        if (reason != null)
        {
            SingletonMgr.GetPop().PopPrompt(reason);
            return;
        }
        // For example, 50 gold held against a cost of 100 is refused; this only compares and takes
        // no gold.
        if (SingletonMgr.GetDataPool().PlayerRes.Money < m_costMoney)
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("元宝不足"));
            return;
        }
        Msg.RefreshLeaguePvEName msg = new Msg.RefreshLeaguePvEName();
        msg.UName = name;
        MemoryStream stream = new MemoryStream();
        Msg.RefreshLeaguePvEName.Serialize(stream, msg);
        SingletonMgr.GetHttpClient().SendMessage((int)ServerResponseMsgType.MSG_ResponseRefreshLeaguePvENameS2C, stream);
    }

    void ChangeNameCallBack(int id, object value)
    {
        OnCloseClick();
    }

    void OnCloseClick()
    {
        Destroy(gameObject);
    }

    public void CallWhenEsc()
    {
        OnCloseClick();
    }
}
