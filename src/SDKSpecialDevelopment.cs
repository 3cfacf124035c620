/*
 * Lets development builds log in without a platform SDK: LoadLoginPanel shows a test account-entry
 * panel, and CheckUser runs SDKLogin, which fills CommonUseConfig.playAccount and m_playPlatform
 * from values already set, then PlayerPrefs, then a random name or GetPlatformId. ClickUserCenter
 * swaps in a fresh random account.
 */
using UnityEngine;

/// <summary>
/// 用于研发拼装
/// </summary>
class SDKSpecialDevelopment : SDKSpecialBase
{
    public override void LoadLoginPanel(GameObject parent)
    {
        GameObject loginPanel = UITools.InstantiateGameObject("ui/Test/ZhangHaoShuRu", parent.transform);
        ZhangHaoShuRuUI parentComp = loginPanel.AddComponent<ZhangHaoShuRuUI>();
    }

    public override void ClickUserCenter()
    {
        // Random.Range with ints excludes the maximum, so names run from Otaku_1 to Otaku_999998.
        string playAccount = "Otaku_" + Random.Range(1, 999999).ToString();
        CommonUseConfig.playAccount = playAccount;
    }

    void Update()
    {
    }

    private void CheckUserAgreement()
    {
        GameObject uiRootGo = GameObject.Find("UIRoot");
        if (uiRootGo != null)
        {

            GameObject announceUIManagerGo = UITools.InstantiateGameObject("ui/Login/AnnounceUIManager", uiRootGo.transform);
            TDStruct.default_value defaultdata = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(20006) as TDStruct.default_value;

            AnnounceUIManager announceUIManager = announceUIManagerGo.AddComponent<AnnounceUIManager>();
            announceUIManager.Init(defaultdata.value2, MultiLanguageUtil.ConvertLanguage("协     议"), MultiLanguageUtil.ConvertLanguage("同 意"));
        }
    }

    public override void CheckUser()
    {       
        SDKLogin();
    }

    public override void SDKLogin()
    {
        // An account already set is kept as is; only an empty one is filled.
        if (CommonUseConfig.playAccount != string.Empty)
        {
        }
        else
        {
            string playAccount = string.Empty;
            // PlayerPrefs.GetString returns an empty string for a missing key, so the empty check
            // covers the first run; the random name here runs from 1 to 998.
            if (PlayerPrefs.GetString("UserAccount") == null || PlayerPrefs.GetString("UserAccount") == string.Empty)
            {
                playAccount = "Otaku_" + Random.Range(1, 999).ToString();
            }
            else
            {
                playAccount = PlayerPrefs.GetString("UserAccount");
            }
            CommonUseConfig.playAccount = playAccount;

        }

        if (CommonUseConfig.m_playPlatform != string.Empty)
        {
            // Returning here ends only the platform half, since the account was already handled
            // above.
            return;
        }
        else
        {
            string playPlatform = string.Empty;
            if (PlayerPrefs.GetString("UserPlatform") == null || PlayerPrefs.GetString("UserPlatform") == string.Empty)
            {
                playPlatform = FrameUtil.GetSDKSpecialBase().GetPlatformId();
            }
            else
            {
                playPlatform = PlayerPrefs.GetString("UserPlatform");
            }
            CommonUseConfig.m_playPlatform = playPlatform;
        }
    }
}
