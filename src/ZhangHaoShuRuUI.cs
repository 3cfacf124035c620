using UnityEngine;

/// <summary>
/// The development channel's account panel: the typed account becomes CommonUseConfig.playAccount
/// and is saved as UserAccount, which SDKSpecialDevelopment.SDKLogin takes on the next start.
/// </summary>
public class ZhangHaoShuRuUI : MonoBehaviour
{
    UIInput m_accountInput;

    void Awake()
    {
        m_accountInput = FrameUtil.FindGameObjectInChildren("accountInput", transform).GetComponent<UIInput>();
        m_accountInput.value = PlayerPrefs.GetString(PlayerPrefsKey.UserAccount);
        GameObject sureBtn = FrameUtil.FindGameObjectInChildren("sureBtn", transform);
        sureBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnSureClick));
    }

    void OnSureClick()
    {
        string account = m_accountInput.value.Trim();
        if (account == string.Empty)
        {
            return;
        }
        CommonUseConfig.playAccount = account;
        PlayerPrefs.SetString(PlayerPrefsKey.UserAccount, account);
        Debug.Log("ZhangHaoShuRuUI account " + account);
    }
}
