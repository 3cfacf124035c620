/*
 * Shows a rename dialog for a branch city or fort and sends the new name to the server. Awake
 * registers the dialog on the ESC stack and looks up its widgets; Init must run afterwards,
 * because it writes into those widgets. OnOkClick trims and validates the input, removes line
 * breaks, stores the result as CityName in the CreateCity message that Init received, and sends
 * that message over HTTP. Cancel and ESC both destroy the dialog, and OnDestroy takes it off the
 * ESC stack.
 */
using System;
using System.IO;
using UnityEngine;

public class FortificationName : CMonoBehaviour, IEscHandler
{
    private UIInput mInput;
    private GameObject mOkBtn;
    private GameObject mCancleBtn;
    /// <summary>
    /// Message passed in by Init; OnOkClick sets its CityName and sends it back as the CreateCity
    /// request.
    /// </summary>
    private Msg.CreateCity mdata;
    private UILabel mInputlbl;
    private UILabel mtit;

    private void Awake()
    {
        SingletonMgr.GetJumpTo().PushESC(gameObject, this);
        InitRely();
    }

    public override void InitRely()
    {
        mInput = GUtil.FindGameObjectInChildren("point", this.transform).GetComponent<UIInput>();
        // Uses the same "point" object as mInput: Init fills in the label text, and OnOkClick
        // reads the input value.
        mInputlbl = GUtil.FindGameObjectInChildren("point", transform).GetComponent<UILabel>();
        mOkBtn = GUtil.FindGameObjectInChildren("okBtn", this.transform);
        mOkBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnOkClick));

        mCancleBtn = GUtil.FindGameObjectInChildren("cancleBtn", this.transform);
        mCancleBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(CancleClick));
        var labels = GUtil.FindGameObjectInChildren("bg", this.transform).GetComponentsInChildren<UILabel>();
        // Takes the fourth UILabel found under "bg" as the title, so that subtree must hold at
        // least four labels.
        mtit = labels[3];
    }

    public void Init(Msg.CreateCity data)
    {
        mdata = data;
        mInputlbl.text = data.CityName;
        // Any other city type keeps the prefab's own title text.
        if (data.CityType == Msg.CountryWarCityTypeEnum.branchCity)
        {
            mtit.text = MultiLanguageUtil.ConvertLanguage("编辑分城标识名");
        }
        if (data.CityType == Msg.CountryWarCityTypeEnum.fort)
        {
            mtit.text = MultiLanguageUtil.ConvertLanguage("编辑要塞标识名");
        }
    }

    void OnDestroy()
    {
        SingletonMgr.GetJumpTo().PopESC(gameObject);
    }

    private void OnOkClick()
    {
        mInput.value = mInput.value.Trim();
        // A non-null result is the message to show, and the name is not sent; null means the name
        // passed the check.
        string returnString = CheckWords.CheckLeagueName(mInput.value);
        if (returnString != null)
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { returnString });
            return;
        }

        string changeString = mInput.value;

        // Line breaks are removed so the name is sent on one line; "a\r\nb" becomes "ab".
        changeString = changeString.Replace("\n", string.Empty);
        changeString = changeString.Replace("\r", string.Empty);
        changeString = changeString.Replace("\r\n", string.Empty);
        mdata.CityName = changeString;

        MemoryStream stream = new MemoryStream();
        Msg.CreateCity.Serialize(stream, mdata);
        SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.CreateCity, stream);

    }

    private void CancleClick()
    {
        Destroy(gameObject);
    }

    public void CallWhenEsc()
    {
        CancleClick();
    }

}
