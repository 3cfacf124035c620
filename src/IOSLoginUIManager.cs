using UnityEngine;

/// <summary>
/// Stands in for the iOS sign-in service: the iOS channel's login panel takes a typed account and,
/// on sureBtn, signs it in as CommonUseConfig.playAccount (LoginUIManagerNew.ClickStartGame fills
/// the platform from GetPlatformId). No real sign-in runs.
/// </summary>
public class IOSLoginUIManager : MonoBehaviour
{
    UIInput m_accountInput;

    void Awake()
    {
        m_accountInput = FrameUtil.FindGameObjectInChildren("accountInput", transform).GetComponent<UIInput>();
        GameObject sureBtn = FrameUtil.FindGameObjectInChildren("sureBtn", transform);
        sureBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnSureClick));
    }

    public void Init()
    {
    }

    void OnSureClick()
    {
        string account = m_accountInput.value.Trim();
        if (account == string.Empty)
        {
            return;
        }
        CommonUseConfig.playAccount = account;
        Debug.Log("IOSLoginUIManager account " + account);
    }
}
